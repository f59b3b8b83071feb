/*
 * Tab control of the message editors. Each tab pairs a TabPanelControl, the list of feedback or
 * script entries, with the edit area of its tab type: FeedbackEditArea for the feedback tab and
 * ScriptEditArea for the script and Listen tabs. Entry i of tabPanelCtrlList and of
 * editAreaCtrlList belong to tab i. The headers are labels in the strip above the pages and only
 * the selected page is visible. A list's RowClicked and RowAdded events load the entry into the
 * selected tab's edit area through ShowDataContent, and an edit area shows its tab's current entry
 * when it is first created, because ScriptEditArea fills its drop-downs only in its Load handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Database_Generator.DataModel;
using Database_Generator.TestCommandSendForm;

namespace Database_Generator.EditMessages
{
    public partial class TabControlX : UserControl
    {
        private const int HEADER_WIDTH = 120;
        private Color selectedBackColor = Color.White;
        private Color normalBackColor = Color.FromArgb(228, 228, 228);

        public List<Control> editAreaCtrlList = new List<Control>();
        public List<TabPanelControl> tabPanelCtrlList = new List<TabPanelControl>();
        private List<Label> headerList = new List<Label>();
        private List<Panel> pageList = new List<Panel>();
        private int m_selectedIndex = -1;

        public TabControlX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a page holding the list on the left, in a container as wide as the list so the
        /// list's own Dock setting is kept, and the edit area for type in the rest. All pages take
        /// the size of the largest one. The first tab added becomes the selected one.
        /// </summary>
        public void AddTab(string title, TabPanelControl panel, int type)
        {
            int index = pageList.Count;
            UserControl editArea;
            if (type == (int)TabType.FEEDBACK_TAB)
            {
                editArea = new FeedbackEditArea();
            }
            else
            {
                editArea = new ScriptEditArea();
            }

            Panel listContainer = new Panel();
            listContainer.Dock = DockStyle.Left;
            listContainer.Width = panel.Width;
            listContainer.Controls.Add(panel);
            editArea.Dock = DockStyle.Fill;

            Panel page = new Panel();
            page.Location = new Point(0, headerPanel.Height);
            page.Size = new Size(panel.Width + editArea.Width, Math.Max(panel.Height, editArea.Height));
            page.Visible = false;
            // The edit area is added first so it is docked last and fills what the list leaves.
            page.Controls.Add(editArea);
            page.Controls.Add(listContainer);

            Label header = new Label();
            header.Text = title;
            header.Location = new Point(index * HEADER_WIDTH, 0);
            header.Size = new Size(HEADER_WIDTH, headerPanel.Height);
            header.TextAlign = ContentAlignment.MiddleCenter;
            header.Cursor = Cursors.Hand;
            header.Click += (sender, e) => SelectTab(index);
            headerPanel.Controls.Add(header);

            tabPanelCtrlList.Add(panel);
            editAreaCtrlList.Add(editArea);
            headerList.Add(header);
            pageList.Add(page);
            Controls.Add(page);

            panel.RowClicked += ShowDataContent;
            panel.RowAdded += ShowDataContent;
            editArea.Load += (sender, e) => LoadEditArea(index, panel.GetCurrentEditObject());

            Size pageSize = page.Size;
            foreach (Panel p in pageList)
            {
                pageSize = new Size(Math.Max(pageSize.Width, p.Width), Math.Max(pageSize.Height, p.Height));
            }
            foreach (Panel p in pageList)
            {
                p.Size = pageSize;
            }
            headerPanel.Width = pageSize.Width;
            Size = new Size(pageSize.Width, headerPanel.Height + pageSize.Height);

            if (m_selectedIndex < 0)
            {
                SelectTab(0);
            }
            else
            {
                SetHeaderColor(index, false);
            }
        }

        public int GetSelectedIndex()
        {
            return m_selectedIndex;
        }

        /// <summary>
        /// Shows the page of the tab and hides the others; the edits in each edit area stay as
        /// they are.
        /// </summary>
        private void SelectTab(int index)
        {
            m_selectedIndex = index;
            for (int i = 0; i < pageList.Count; i++)
            {
                pageList[i].Visible = (i == index);
                SetHeaderColor(i, i == index);
            }
        }

        /// <summary>
        /// Loads the model carried by e into the selected tab's edit area.
        /// </summary>
        public void ShowDataContent(object sender, DataContentEventArgs e)
        {
            if (m_selectedIndex < 0)
            {
                return;
            }
            LoadEditArea(m_selectedIndex, e == null ? null : e.content);
        }

        /// <summary>
        /// A null model clears the area instead, and the area can be edited only while it holds a
        /// model.
        /// </summary>
        private void LoadEditArea(int index, MessageModel content)
        {
            IEditMessageAction editArea = (IEditMessageAction)editAreaCtrlList[index];
            if (content == null)
            {
                editArea.ClearContent();
            }
            else
            {
                editArea.LoadContent(content);
            }
            editArea.SetEnable(content != null);
        }

        private void SetHeaderColor(int index, bool isSelected)
        {
            headerList[index].BackColor = isSelected ? selectedBackColor : normalBackColor;
            headerList[index].ForeColor = isSelected ? Color.FromArgb(51, 51, 51) : Color.FromArgb(153, 153, 153);
        }
    }
}
