/*
 * Lays a control-command template out in a scrolling panel as a row of labels, with drop-down
 * lists for "[...]" tokens and text boxes for "(...)" tokens. It then turns the user's choices
 * back into one or more command strings. The constructor parses the template, either plain or
 * split into URI, parameter, header and body sections for HTTP, where the body may be shown as
 * indented JSON. It fills two parallel lists: paramList holds the send values of each token and
 * functionKeyList the names that fill "*" marks in the function name, both in the order their
 * controls were added to paramPanel. On send, GenerateTestCommand builds either the one command
 * from the current selections or every combination of token values. It passes the commands and
 * names to SendTestCommandForm and forwards a save through saveEvent.
 */
using Database_Generator.DataModel;
using Database_Generator.Helper;
using NLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Linq;
using System.Text.RegularExpressions;
using DataBase_Generator;
using System.Windows.Forms.VisualStyles;
using System.Collections;
using System.Drawing.Text;
using Newtonsoft.Json.Linq;
using static Database_Generator.TestCommandSendForm.SendTestCommandForm;

namespace Database_Generator.TestCommandSendForm
{
    /// This version is to combine httpPanel and normal panel
    public class TestCommandForm : Form
    {
        #region Field
        /// <summary>
        /// Signature of saveEvent. sendTestBtn_Click calls it only when the sending dialog returns
        /// OK and reports a save, and it always passes showControl.customFeedback as the mode.
        /// </summary>
        public delegate void SaveFeedback(bool isSave, MessageListObject data, GlobalHelper.showControl showMode);
        /// <summary>
        /// Raised with Invoke directly, so a handler must be attached before the user can save from
        /// the sending dialog.
        /// </summary>
        public event SaveFeedback saveEvent;
        private Language lang = new Language();
        /// <summary>
        /// Function names that GenerateTestCommand builds next to the commands. It holds one name
        /// when sending the current selection and one per key combination when sending all. It is
        /// handed to SendTestCommandForm together with the commands.
        /// </summary>
        private List<string> m_functionList = null;
        /// <summary>
        /// Win32 class style bit that CreateParams ORs in so the borderless window still gets a
        /// drop shadow.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        /// <summary>
        /// Upper bound on the product of all token value counts. Above it "Send to all" is
        /// disabled. For example, three drop-downs of 16 values give 4096 commands, which is over
        /// 2048, so only the chosen command can be sent.
        /// </summary>
        public static int COMMAND_CNT_LIMIT = 2048;
        /// <summary>
        /// A "[...]" token with more options than this is shown as an empty text box instead of a
        /// drop-down, and send-all is turned off.
        /// </summary>
        public static int MAX_COMBOBOX_ITEM_CNT = 256;
        /// <summary>
        /// Top-left start of the layout cursor inside paramPanel. Point is a struct, so assigning
        /// it to currentLoc copies it, and later Offset calls on currentLoc leave this value
        /// untouched.
        /// </summary>
        private static Point FIRST_COMP_LOC = new Point(5, 3);
        private int COMP_X_OFFSET = 5;
        private int COMP_Y_OFFSET = 5;
        /// <summary>
        /// Layout cursor where the next generated control is placed. Each Draw method puts its
        /// control here, then moves the cursor right by the control width plus COMP_X_OFFSET, or
        /// wraps it to a new row at X 5.
        /// </summary>
        private Point currentLoc = FIRST_COMP_LOC;
        private string m_encodeMode = "ASCII";
        private string m_functionName = string.Empty;
        private string m_testCmd = string.Empty;
        private Boolean m_bIsHTTP = false;
        private string m_interface = "Serial";
        private CfgModel m_cfgModel = null;
        /// <summary>
        /// Display keys per token, in control order. A text box gets a one-item list holding its
        /// text. CreateKeyList and the "*" replacement in GenerateTestCommand read from it.
        /// </summary>
        private List<List<string>> functionKeyList = new List<List<string>>();
        /// <summary>
        /// Send values per token, in control order. A drop-down is data-bound to its entry, so its
        /// SelectedIndex indexes the same position in both lists.
        /// </summary>
        private List<List<string>> paramList = new List<List<string>>();
        /// <summary>
        /// Static, so all instances of the form share one list. The plain-template path and the
        /// HTTP constructor clear it, and EnableAllComboBox toggles every drop-down held here.
        /// </summary>
        private static List<ComboBox> m_comboBoxList = new List<ComboBox>();
        private string m_savedFeedbackNameList = string.Empty;
        private string m_savedFeedback = string.Empty;
        /// <summary>
        /// Set to false when a drop-down has too many options or the combination count goes
        /// negative. Nothing in this class sets it back to true.
        /// </summary>
        private bool bShowDropDown = true;
        /// <summary>
        /// Last section title created by DrawTitle. DrawLabel aligns text that starts with a line
        /// break to the right edge of this label.
        /// </summary>
        private Label httpNameLabel;
        private MessageListObject m_msgListObj = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label sendCommandLabel;
        private System.Windows.Forms.Label commandContent;
        private System.Windows.Forms.RadioButton sendAllRadioBtn;
        private System.Windows.Forms.RadioButton sendSpecificRadioBtn;
        private System.Windows.Forms.Panel paramPanel;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button sendTestBtn;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Adds the drop-shadow class style to the window class before the handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams c = base.CreateParams;
                c.ClassStyle |= CS_DROPSHADOW;
                return c;
            }
        }
        /// <summary>
        /// GDI call that returns a rounded-rectangle region handle. The constructor uses it to clip
        /// the form to corners with a 10-pixel ellipse.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // height of ellipse
            int nHeightEllipse // width of ellipse
        );
        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        #endregion

        /// <summary>
        /// Designer-only constructor. It leaves paramPanel empty and the parse state at its
        /// defaults.
        /// </summary>
        public TestCommandForm()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="functionName"></param>
        /// <param name="testCmd"></param>
        /// <param name="mode"></param>
        /// <param name="bIsHTTP"></param>
        public TestCommandForm(string functionName, string testCmd, string mode, bool bIsHTTP, CfgModel cfgModel, string controlInterface, string savedFeedbackNameList, string savedFeedback, MessageListObject msgList)
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.None;

            // Step 1 Label
            commandContent.Text = functionName;
            m_functionName = functionName;
            m_encodeMode = mode;
            m_bIsHTTP = bIsHTTP;
            m_testCmd = testCmd;
            m_cfgModel = cfgModel;
            m_interface = controlInterface;
            m_savedFeedbackNameList = savedFeedbackNameList;
            m_savedFeedback = savedFeedback;
            m_msgListObj = msgList;
            // HTTP templates are drawn as four titled sections in the fixed order URI, parameter,
            // header, body. GenerateTestCommand assumes this order when it counts tokens per
            // section to find where each section's values start.
            if (bIsHTTP)
            {

                m_comboBoxList.Clear();
                HTTPConfigData httpConfig = HTTPConfigData.create(testCmd);
                GenerateHttpCmdPanel("URI:" + httpConfig.action_name.uri, httpConfig.action_name.uri, httpConfig.action_cmd.command.uri, false); 
                GenerateHttpCmdPanel("Parameter:" + httpConfig.action_name.param, httpConfig.action_name.param, httpConfig.action_cmd.command.param, false);
                GenerateHttpCmdPanel("Header:" + httpConfig.action_name.header, httpConfig.action_name.header, httpConfig.action_cmd.command.header, false);
                // Stored in the field before the body is drawn. CalculateSendCommand and
                // CreateValueList also read it. When all commands are built, GenerateTestCommand
                // clears it for the URI, parameter and header sections, so only in the body are
                // "[" characters neither counted nor replaced while it is true.
                bJsonFormat = httpConfig.action_cmd.setting.applyJsonFormat;
                GenerateHttpCmdPanel("Body:" + httpConfig.action_name.body, httpConfig.action_name.body, httpConfig.action_cmd.command.body, bJsonFormat);
            }
            else
            {
                GenerateTestCommandPanel(testCmd);
            }
            // Runs after all generated controls have been added, so they are scaled together with
            // the designer controls.
            DpiScaleUtils.AdjustDpi(this, true);
            DpiScaleUtils.AdjustChildCompDpi(this);
            // Widens the function-name badge to its measured text plus 20 pixels of padding.
            int tempWidth = GetTextWidth(commandContent.Text, commandContent.Font)+20;
            commandContent.Width = tempWidth;
            // The region is built from the size after the DPI adjustment and layout above.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, Width, Height, 10, 10);
            this.Region = Region.FromHrgn(hRgn);
            DeleteObject(hRgn);
        }

        /// <summary>
        /// Draws one HTTP section: a title label followed by the section's tokens. It then moves
        /// the cursor down by the height of the last control added. DrawTitle always adds a
        /// control, so the panel is never empty at that point, and the next title resets X.
        /// </summary>
        private void GenerateHttpCmdPanel(string title, string actionName, string content, bool bJsonFormat)
        {
            DrawTitle(title);
            if (bJsonFormat)
            {
                GenerateTestJsonPanel(content);
            }
            else
            {
                GenerateTestCommandPanel(content);
            }
            currentLoc.Offset(0, COMP_Y_OFFSET + paramPanel.Controls[paramPanel.Controls.Count - 1].Size.Height);
        }

        /// <summary>
        /// Draw Http Label
        /// </summary>
        /// <param name="labelTxt"></param>
        private void DrawTitle(string labelTxt)
        {
            // httpNameLabel
            Label newLabel = new Label();
            newLabel.Text = labelTxt;
            newLabel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // Height is 16 pixels per line of text. For example, "URI:\n/a" has two lines and gets
            // 32 pixels.
            int newLine = newLabel.Text.Split('\n').Length;
            newLabel.Height = newLine * 16;
            newLabel.Width = GetTextWidth(newLabel.Text, newLabel.Font);
            // The first control in the panel keeps the current Y. Later titles start at the left
            // margin, COMP_Y_OFFSET below the cursor left by the previous section.
            if (paramPanel.Controls.Count == 0)
            {
                currentLoc = new Point(FIRST_COMP_LOC.X, currentLoc.Y);
            }
            else
            {
                currentLoc = new Point(FIRST_COMP_LOC.X, currentLoc.Y + COMP_Y_OFFSET);
            }
            newLabel.Location = currentLoc;
            // Moves the cursor right of the title so the section's tokens start on the same row.
            currentLoc.Offset(newLabel.Width + COMP_X_OFFSET, 0);
            httpNameLabel = newLabel;
            paramPanel.Controls.Add(newLabel);
        }

        /// <summary>
        /// Rebuilds the panel for a new template. It clears the controls and both lists and resets
        /// the cursor, then always uses the plain-template path, even when bIsHTTP is true.
        /// m_msgListObj is left as it was.
        /// </summary>
        public void RefreshTestCommandPanel(string functionName, string testCmd, string mode, bool bIsHTTP, Database_Generator.DataModel.CfgModel cfgModel, string controlInterface, string savedFeedbackNameList, string savedFeedback)
        {
            // Step 1 Label
            commandContent.Text = functionName;
            m_functionName = functionName;
            m_encodeMode = mode;
            m_bIsHTTP = bIsHTTP;
            m_testCmd = testCmd;
            m_cfgModel = cfgModel;
            m_interface = controlInterface;
            m_savedFeedbackNameList = savedFeedbackNameList;
            m_savedFeedback = savedFeedback;
            paramPanel.Controls.Clear();
            functionKeyList.Clear();
            paramList.Clear();
            currentLoc = FIRST_COMP_LOC;
            GenerateTestCommandPanel(testCmd);
            // GenerateTestCommandPanel may just have forced "Send to specific", so drop-down
            // enablement is applied again from the radio state that holds now.
            if (sendAllRadioBtn.Checked)
            {
                EnableAllComboBox(false);
            }
            else
            {
                EnableAllComboBox(true);
            }

            paramPanel.Refresh();
        }

        /// <summary>
        /// Renders a JSON body. Each "(...)" token is swapped for a quoted placeholder so the text
        /// parses as JSON, and the result is pretty-printed and drawn as one label. Positions of
        /// the tokens are then computed in the text with the tokens put back, and a text box is
        /// laid over the label at each of them. For example, {"a":(x)} parses as
        /// {"a":"__PLACEHOLDER0__"}, and a box showing x covers that spot.
        /// </summary>
        private void GenerateTestJsonPanel(string testCmd)
        {
            Dictionary<string, string> replacements = new Dictionary<string, string>();
            // Captures the text between "(" and the first ")" after it, so tokens cannot contain
            // ")".
            string pattern = @"\(([^)]*)\)";
            string newString = testCmd;

            int placeholderIndex = 0;
            newString = Regex.Replace(testCmd, pattern, match =>
            {
                string original = match.Groups[1].Value;
                string placeholder = string.Format("\"__PLACEHOLDER{0}__\"", placeholderIndex++);
                replacements[placeholder] = original;
                return placeholder;
            });

            // JObject.Parse throws if the substituted text is not a JSON object.
            JObject jsonObject = JObject.Parse(newString);
            newString = jsonObject.ToString(Formatting.Indented);

            // The label shows the placeholder text. The boxes added below cover those places.
            DrawLabel(newString, true);

            foreach (var replacement in replacements)
            {
                newString = newString.Replace(replacement.Key, "(" + replacement.Value + ")");
            }

            // Get the end point of previous control for next cell's location
            Point loc = paramPanel.Controls[paramPanel.Controls.Count - 1].Location;
            Label prevControl = (Label)(paramPanel.Controls[paramPanel.Controls.Count - 1]);

            // The k-th "(" is paired with the k-th ")", which holds only for flat, non-nested
            // tokens.
            List<int> leftCirclePos = GlobalHelper.FindPos(newString, '(');
            List<int> rightCirclePos = GlobalHelper.FindPos(newString, ')');

            Font currentFont = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            int startIdx = 0;
            int newlineCnt = 0;
            for (int i = 0; i < leftCirclePos.Count; i++)
            {
                string prefixString = newString.Substring(startIdx, leftCirclePos[i] - startIdx);
                string[] allLine = prefixString.Split('\n');
                newlineCnt += allLine.Length;

                // Number of pieces when the last line is split on tab, which is one more than its
                // tab count. Each piece adds one space width to the X position.
                int tabCntInLastLine = allLine[allLine.Length - 1].Split('\t').Length;

                startIdx = rightCirclePos[i] + 1;
                // X is the label X plus the width of the text before the token on its line, plus
                // one space width per tab piece, minus 20.
                int xPos = loc.X + GetTextWidth(allLine[allLine.Length - 1], currentFont) + tabCntInLastLine * TextRenderer.MeasureText(" ".ToString(), currentFont).Width - 20;

                string textBeforeToken = newString.Substring(0, leftCirclePos[i]);
                // Height of everything before the token minus one line height gives the top of the
                // token's own line. For example, a token on the third line gets the label Y plus
                // about two line heights.
                int added = loc.Y + GetTextHeight(textBeforeToken, currentFont) - TextRenderer.MeasureText("Test", currentFont).Height;

                // Token text with its brackets removed becomes the box's initial value.
                string textBoxToken = newString.Substring(leftCirclePos[i], rightCirclePos[i] - leftCirclePos[i] + 1);
                List<int> deleteIdx = GlobalHelper.FindPos(textBoxToken, '(');
                foreach (var idx in deleteIdx)
                {
                    textBoxToken = textBoxToken.Remove(idx, 1);
                }
                List<int> deleteIdexRight = GlobalHelper.FindPos(textBoxToken, ')');
                foreach (var idx in deleteIdexRight)
                {
                    textBoxToken = textBoxToken.Remove(idx, 1);
                }

                Point newLoc = new Point(xPos, added);
                var newTextBox = new TextBox();
                newTextBox.Width = 148;
                newTextBox.Location = newLoc;
                newTextBox.Text = textBoxToken;
                List<string> tempStrList = new List<string>();
                tempStrList.Add(textBoxToken);
                // The same one-item list goes into both lists, so the token counts as a single
                // value in both products.
                paramList.Add(tempStrList);
                functionKeyList.Add(tempStrList);
                paramPanel.Controls.Add(newTextBox);
                // Keeps the large label behind the boxes so they stay visible and clickable.
                prevControl.SendToBack();
            }

        }

        /// <summary>
        /// Generate Test Command Panel
        /// </summary>
        /// <param name="testCmd"></param>
        private void GenerateTestCommandPanel(string testCmd)
        {
            // Scans the template one character at a time. A "[" at the next recorded "[" position
            // draws a drop-down for the whole "[...]" token, and a "(" at the next recorded "("
            // position draws a text box. Any other character collects into pending label text,
            // which is flushed before each control and at the end. Brackets are paired by order:
            // the k-th opener goes with the k-th closer.
            int commandIndex = 0, leftIndex = 0, rightIndex = 0;
            string labelString = string.Empty;
            long commandCnt = 1;
            SendFormParsingUtils sendFormUtil = new SendFormParsingUtils();
            List<int> leftIndexes = GlobalHelper.FindPos(testCmd, '[');
            int leftIndexCount = 0;
            List<int> rightIndexes = GlobalHelper.FindPos(testCmd, ']');
            int rightIndexCount = 0;
            List<int> leftCircleFindPos = GlobalHelper.FindPos(testCmd, '(');
            int leftCircleCnt = 0;
            List<int> rightCircleFindPos = GlobalHelper.FindPos(testCmd, ')');
            int rightCircleCnt = 0;

            if (!m_bIsHTTP)
            {
                // In HTTP mode the four section calls keep adding to the same drop-down list, so
                // only the plain path starts it fresh.
                m_comboBoxList.Clear();
            }
            while (commandIndex < testCmd.Length)
            {
                if (testCmd[commandIndex] == '[' && leftIndexCount < leftIndexes.Count &&
                    leftIndexes[leftIndexCount] == commandIndex)
                {
                    if (!string.IsNullOrEmpty(labelString))
                    {
                        DrawLabel(labelString, false);
                        labelString = string.Empty;
                    }
                    rightIndex = rightIndexes[rightIndexCount];
                    leftIndex = leftIndexes[leftIndexCount];
                    string comboToken = testCmd.Substring(leftIndex, rightIndex - leftIndex + 1);
                    DrawComboBox(comboToken);
                    // Jumps to the closing bracket. The increment at the end of the loop then
                    // moves past it.
                    commandIndex = rightIndex;
                    leftIndexCount++;
                    rightIndexCount++;
                }
                else if (testCmd[commandIndex] == '(' && leftCircleCnt < leftCircleFindPos.Count &&
                    leftCircleFindPos[leftCircleCnt] == commandIndex)
                {
                    if (!string.IsNullOrEmpty(labelString))
                    {
                        DrawLabel(labelString, false);
                        labelString = string.Empty;
                    }
                    rightIndex = rightCircleFindPos[rightCircleCnt];
                    leftIndex = leftCircleFindPos[leftCircleCnt];
                    string editBoxToken = testCmd.Substring(leftIndex, rightIndex - leftIndex + 1);
                    DrawTextBox(editBoxToken);
                    commandIndex = rightIndex;
                    leftCircleCnt++;
                    rightCircleCnt++;
                }
                else
                {
                    labelString += testCmd[commandIndex].ToString();
                }
                commandIndex++;
            }
            if (!string.IsNullOrEmpty(labelString))
            {
                DrawLabel(labelString, false);
                labelString = string.Empty;
            }

            // Product of the value counts of every entry in paramList. In HTTP mode this includes
            // sections drawn earlier. For example, drop-downs with 3 and 4 values plus one text
            // box give 3*4*1 = 12 commands, and a negative product is treated as overflow.
            foreach (var currentParamList in paramList)
            {
                commandCnt *= currentParamList.Count;
                if (commandCnt > COMMAND_CNT_LIMIT)
                {
                    break;
                }
                if (commandCnt < 0)
                {
                    bShowDropDown = false;
                    break;
                }
            }

            // If the calculated count is larger than the limit, then let user can only select one by one
            if (commandCnt > COMMAND_CNT_LIMIT || !bShowDropDown)
            {
                // Too many combinations: send-all is greyed out, the specific option is selected
                // and the drop-downs are made usable.
                sendAllRadioBtn.Enabled = false;
                sendSpecificRadioBtn.Checked = true;
                EnableAllComboBox(true);
                return;
            }

            // Re-enables send-all but leaves the radio selection unchanged.
            sendAllRadioBtn.Enabled = true;

        }

        /// <summary>
        /// Draw Label
        /// </summary>
        /// <param name="labelTxt"></param>
        /// <param name="bJsonFormat"></param>
        private void DrawLabel(string labelTxt, bool bJsonFormat)
        {
            // Adds one text label at the cursor. For JSON, tabs become four spaces and
            // Regex.Unescape turns escape sequences such as \n into real characters.
            Label newLabel = new Label();
            if (bJsonFormat)
            {
                labelTxt = labelTxt.Replace("\t", "    ");
                newLabel.Text = Regex.Unescape(labelTxt);
            }
            else
            {
                newLabel.Text = labelTxt;
            }
            newLabel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            newLabel.Width = GetTextWidth(newLabel.Text, newLabel.Font);
            newLabel.Width += 20;
            int newLine = newLabel.Text.Split('\n').Length;
            newLabel.Height = newLine * 16;
            newLabel.Location = currentLoc;
            // The panel's right edge is taken as its form X plus its width. The label itself stays
            // where it was placed, and only the cursor wraps. For example, the panel at X 81 with
            // width 545 gives a limit of 626.
            if (paramPanel.Location.X + paramPanel.Width < currentLoc.X + newLabel.Width)
            {
                currentLoc.Offset(0, newLabel.Height + COMP_Y_OFFSET);
                currentLoc.X = FIRST_COMP_LOC.X;
            }
            else if (labelTxt.StartsWith("\r\n"))
            {
                currentLoc.Offset(0, newLabel.Height + COMP_Y_OFFSET);
                currentLoc.X = FIRST_COMP_LOC.X;
                if (httpNameLabel != null)
                {
                    Point loc = new Point(httpNameLabel.Location.X + httpNameLabel.Width, newLabel.Location.Y);
                    newLabel.Location = loc;
                }
            }
            else
            {
                currentLoc.Offset(newLabel.Width + COMP_X_OFFSET, 0);
            }
            paramPanel.Controls.Add(newLabel);
        }

        /// <summary>
        /// Get Text Width
        /// </summary>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        private int GetTextWidth(string text, Font font)
        {
            // TextRenderer measures every line, so multi-line text returns the width of its widest
            // line.
            return TextRenderer.MeasureText(text, font).Width;
        }

        /// <summary>
        /// Get Text Height
        /// </summary>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        private int GetTextHeight(string text, Font font)
        {
            // Multi-line text returns the height of all its lines, which the JSON overlay uses to
            // find a token's row.
            return TextRenderer.MeasureText(text, font).Height;
        }

        /// <summary>
        /// Draw Test Command
        /// </summary>
        /// <param name="comboToken"></param>
        private void DrawComboBox(string comboToken)
        {
            // SendFormParsingUtils counts the token's options. GetDropMenuRange returns the send
            // values and fills functionCombo with the matching display keys through ref. The lists
            // are appended before the control is created so that their index matches the control
            // order.
            SendFormParsingUtils sendFormUtil = new SendFormParsingUtils();
            List<string> functionCombo = new List<string>();
            List<string> comboCommand = null;
            if (sendFormUtil.GetDropdownOptionCnt(comboToken, m_encodeMode) > MAX_COMBOBOX_ITEM_CNT)
            {
                // An empty text box takes the oversized drop-down's place and adds a one-item
                // blank entry to both lists.
                DrawTextBox("");
                bShowDropDown = false;
                return;
            }
            comboCommand = sendFormUtil.GetDropMenuRange(comboToken, m_encodeMode, ref functionCombo, false);

            paramList.Add(comboCommand);
            functionKeyList.Add(functionCombo);
            ComboBox comboBox = new ComboBox();
            comboBox.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // Lists only the parsed values, with no free text. The DataSource is the paramList
            // entry itself, so the selected index maps straight onto both lists.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.DataSource = paramList[paramList.Count - 1];
            // DropDownWidth reads the DataSource, so it must be set first.
            comboBox.Width = DropDownWidth(comboBox) + 20;
            comboBox.Location = currentLoc;

            // use width of paramPanel instead of window width
            if (paramPanel.Location.X + paramPanel.Width < currentLoc.X + comboBox.Width)
            {
                currentLoc.Offset(0, comboBox.Height + COMP_Y_OFFSET);
                currentLoc.X = FIRST_COMP_LOC.X;
            }
            else
            {
                currentLoc.Offset(comboBox.Width + COMP_X_OFFSET, 0);
            }
            // Registered so the radio buttons can enable and disable it. Text boxes are never
            // added here.
            m_comboBoxList.Add(comboBox);
            paramPanel.Controls.Add(comboBox);
        }

        /// <summary>
        /// Draw Edit Box for setting parameter
        /// </summary>
        /// <param name="editBoxToken"></param>
        private void DrawTextBox(string editBoxToken)
        {
            // Strips the brackets from the token. The remaining text becomes the box's initial
            // value and the single value in both lists.
            TextBox textBox = new TextBox();
            string deleteBrace = editBoxToken;
            List<int> deleteIdx = GlobalHelper.FindPos(deleteBrace, '(');
            foreach (var idx in deleteIdx)
            {
                deleteBrace = deleteBrace.Remove(idx, 1);
            }
            List<int> deleteIdexRight = GlobalHelper.FindPos(deleteBrace, ')');
            foreach (var idx in deleteIdexRight)
            {
                deleteBrace = deleteBrace.Remove(idx, 1);
            }

            // An empty token, as used for oversized drop-downs, gets a blank box 100 pixels wide.
            if (deleteBrace.Length == 0)
            {
                textBox.Width = 100;
            }
            else
            {
                textBox.Text = deleteBrace;
                textBox.Width = GetTextWidth(textBox.Text, textBox.Font) + 20; ;
            }

            textBox.Location = currentLoc;

            // Same wrap rule as DrawLabel. The box stays on the current row, and only the cursor
            // moves down.
            if (paramPanel.Location.X + paramPanel.Width < currentLoc.X + textBox.Width)
            {
                currentLoc.Offset(0, textBox.Height + COMP_Y_OFFSET);
                currentLoc.X = FIRST_COMP_LOC.X;
            }
            else
            {
                currentLoc.Offset(textBox.Width + COMP_X_OFFSET, 0);
            }

            List<string> tempStrList = new List<string>();
            tempStrList.Add(deleteBrace);
            paramList.Add(tempStrList);
            functionKeyList.Add(tempStrList);
            paramPanel.Controls.Add(textBox);
        }

        /// <summary>
        /// Caluate the proper width of Combo Box
        /// </summary>
        /// <param name="myCombo"></param>
        /// <returns></returns>
        private int DropDownWidth(System.Windows.Forms.ComboBox myCombo)
        {
            int maxWidth = 0, temp = 0;
            // Casts the bound source to List<string>, which DrawComboBox always provides.
            foreach (string obj in (List<string>)myCombo.DataSource)
            {
                temp = TextRenderer.MeasureText(obj.ToString(), myCombo.Font).Width;
                if (temp > maxWidth)
                {
                    maxWidth = temp;
                }
            }
            // Adds the scroll-bar width so the longest item is not covered when the list scrolls.
            int vertScrollBarWidth = SystemInformation.VerticalScrollBarWidth; // calculate the width of scroll bar
            return maxWidth + vertScrollBarWidth; // add the width of scroll bar 
        }

        /// <summary>
        /// Vent Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Disposing closes the form without setting a DialogResult.
            Dispose();
        }

        /// <summary>
        /// Once select ok, fill textbox with program's given value
        /// </summary>
        /// <param name="input"></param>
        public void FillTextbox(string input)
        {
            // Copies what the user typed in each text box into that token's one-item entry in both
            // lists, so that send-all combinations use the typed value. matchCnt advances on every
            // non-Label control, which keeps it aligned with the list order. For example, with a
            // Label, a ComboBox, a Label and a TextBox, the text box writes index 1.
            int matchCnt = 0;
            foreach (Control control in paramPanel.Controls)
            {
                if (control.GetType() == typeof(TextBox))
                {
                    paramList[matchCnt][0] = control.Text;
                    functionKeyList[matchCnt][0] = control.Text;
                }
                if (control.GetType() != typeof(Label))
                {
                    matchCnt++;
                }
            }
        }

        #region Calculate Command
        /// <summary>
        /// Lazily yields the product of four lists as HTTPConfigData, each one freshly parsed from
        /// m_testCmd. At each level, the field chosen by index (0 uri, 1 param, 2 header, 3 body)
        /// takes this level's item, and the other fields come from the deeper result. An empty list
        /// sets its field to "" and still recurses, so it does not zero the product. For example,
        /// uri ["a","b"], param [], header ["h"] and body ["x","y"] give 4 configs, each with param
        /// "".
        /// </summary>
        private IEnumerable<HTTPConfigData> GetCombinationsRecursive(List<List<string>> lists, int index)
        {
            if (index == lists.Count)
            {
                // The deepest level yields the template unchanged, and each outer level overwrites
                // its own field.
                HTTPConfigData tempHttpConfig = HTTPConfigData.create(m_testCmd);
                yield return tempHttpConfig;
            }
            else if (lists[index].Count == 0)
            {
                foreach (var restCombination in GetCombinationsRecursive(lists, index + 1))
                {
                    HTTPConfigData tempHttpConfig = HTTPConfigData.create(m_testCmd);
                    tempHttpConfig.action_cmd.command.uri = index == 0 ? "" : restCombination.action_cmd.command.uri;
                    tempHttpConfig.action_cmd.command.param = index == 1 ? "" : restCombination.action_cmd.command.param;
                    tempHttpConfig.action_cmd.command.header = index == 2 ? "" : restCombination.action_cmd.command.header;
                    tempHttpConfig.action_cmd.command.body = index == 3 ? "" : restCombination.action_cmd.command.body;
                    yield return tempHttpConfig;
                }
            }
            else
            {
                foreach (var item in lists[index])
                {
                    foreach (var restCombination in GetCombinationsRecursive(lists, index + 1))
                    {
                        HTTPConfigData tempHttpConfig = HTTPConfigData.create(m_testCmd);
                        tempHttpConfig.action_cmd.command.uri = index == 0 ? item : restCombination.action_cmd.command.uri;
                        tempHttpConfig.action_cmd.command.param = index == 1 ? item : restCombination.action_cmd.command.param;
                        tempHttpConfig.action_cmd.command.header = index == 2 ? item : restCombination.action_cmd.command.header;
                        tempHttpConfig.action_cmd.command.body = index == 3 ? item : restCombination.action_cmd.command.body;
                        yield return tempHttpConfig;
                    }
                }
            }
        }
        /// <summary>
        /// Puts the four section lists in the fixed uri, param, header, body order that the index
        /// tests in GetCombinationsRecursive expect.
        /// </summary>
        private IEnumerable<HTTPConfigData> GetCombinations(List<string> list1, List<string> list2, List<string> list3, List<string> list4)
        {
            List<List<string>> lists = new List<List<string>>
                {
                    list1, list2, list3, list4
                };

            return GetCombinationsRecursive(lists, 0);
        }
        #endregion

        /// <summary>
        /// Generate Test Command
        /// </summary>
        /// <returns></returns>
        private List<string> GenerateTestCommand()
        {
            // Builds the commands for the sending dialog and sets m_functionList. Plain and HTTP
            // templates each have two branches: the one current selection, or all combinations.
            List<string> result = new List<string>();
            if (m_bIsHTTP)
            {

                HTTPConfigData httpConfig = HTTPConfigData.create(m_testCmd);
                string httpFunctionName = "URI : " + httpConfig.action_cmd.command.uri + "\n" +
                        "Parameter : " + httpConfig.action_cmd.command.param + "\n" +
                        "Header : " + httpConfig.action_cmd.command.header + "\n" +
                        "Body : " + httpConfig.action_cmd.command.body;
                // All four section names are joined to the function name so that one "*"
                // replacement pass covers every section.
                string tempFunctionName = m_functionName + httpConfig.action_name.uri + httpConfig.action_name.param + httpConfig.action_name.header + httpConfig.action_name.body;
                if (!sendAllRadioBtn.Checked)
                {
                    int skipCount = 0;
                    // Reads the URI's values from the panel controls. skipCount then grows by the
                    // URI's token count, "(" plus "[", so the next section reads
                    // from further on. For example, "/a/(id)/[x]" adds 2.
                    string strCmd = GetSendCommand(httpConfig.action_cmd.command.uri, ref skipCount, false);
                    // skip count not count in tabRefText
                    int count = 0;
                    count = GlobalHelper.FindPos(httpConfig.action_cmd.command.uri, '(').Count;
                    count += GlobalHelper.FindPos(httpConfig.action_cmd.command.uri, '[').Count;
                    skipCount += count;
                    string paramCmd = GetSendCommand(httpConfig.action_cmd.command.param, ref skipCount, false);
                    count = GlobalHelper.FindPos(httpConfig.action_cmd.command.param, '(').Count;
                    count += GlobalHelper.FindPos(httpConfig.action_cmd.command.param, '[').Count;
                    skipCount += count;
                    string headerCmd = GetSendCommand(httpConfig.action_cmd.command.header, ref skipCount, false);
                    count = GlobalHelper.FindPos(httpConfig.action_cmd.command.header, '(').Count;
                    count += GlobalHelper.FindPos(httpConfig.action_cmd.command.header, '[').Count;
                    skipCount += count;
                    string bodyCmd = GetSendCommand(httpConfig.action_cmd.command.body, ref skipCount, httpConfig.action_cmd.setting.applyJsonFormat);

                    httpConfig.action_cmd.command.uri = strCmd;
                    httpConfig.action_cmd.command.param = paramCmd;
                    httpConfig.action_cmd.command.header = headerCmd;
                    httpConfig.action_cmd.command.body = bodyCmd;

                    // Only the one serialized config is sent in this branch.
                    result.Add(httpConfig.toJsonString("$http"));


                    string replaceTxt = string.Empty;
                    // Matches a literal "*". Each Replace with count 1 fills the first "*" still
                    // left, so marks are filled in control order.
                    Regex regexReplace = new Regex(Regex.Escape("*"));
                    int keyIdx = 0;
                    // ("*1","*2","*3")
                    foreach (Control control in paramPanel.Controls)
                    {
                        int dropSel = 0;
                        if (control.GetType() == typeof(ComboBox) || control.GetType() == typeof(TextBox))
                        {
                            if (control.GetType() == typeof(ComboBox))
                            {
                                // A drop-down contributes the display key at its selected index,
                                // and a text box contributes its typed text.
                                dropSel = ((ComboBox)control).SelectedIndex;
                                replaceTxt = functionKeyList[keyIdx][dropSel];
                            }
                            else
                            {
                                replaceTxt = control.Text;
                            }

                            tempFunctionName = regexReplace.Replace(tempFunctionName, replaceTxt, 1);
                            keyIdx++;
                        }
                    }
                    m_functionList = new List<string>();
                    m_functionList.Add(tempFunctionName);
                }
                else
                {
                    // Typed text must be copied into the lists before the combinations are built.
                    FillTextbox(httpFunctionName);
                    int comboFilledIndex = 0;
                    // The JSON setting applies to the body only, so it is off for the other sections.
                    bJsonFormat = false;
                    // normal
                    List<string> tempUriList = CalculateCommandList(httpConfig.action_cmd.command.uri, ref comboFilledIndex);

                    // skip count not count in tabRefText
                    int count = 0;
                    count = GlobalHelper.FindPos(httpConfig.action_cmd.command.uri, '(').Count;
                    count += GlobalHelper.FindPos(httpConfig.action_cmd.command.uri, '[').Count;
                    comboFilledIndex += count;
                    List<string> tempParamList = CalculateCommandList(httpConfig.action_cmd.command.param, ref comboFilledIndex);
                    // skip count not count in tabRefText
                    count = GlobalHelper.FindPos(httpConfig.action_cmd.command.param, '(').Count;
                    count += GlobalHelper.FindPos(httpConfig.action_cmd.command.param, '[').Count;
                    comboFilledIndex += count;
                    List<string> tempHeaderList = CalculateCommandList(httpConfig.action_cmd.command.header, ref comboFilledIndex);
                    // skip count not count in tabRefText
                    count = GlobalHelper.FindPos(httpConfig.action_cmd.command.header, '(').Count;
                    count += GlobalHelper.FindPos(httpConfig.action_cmd.command.header, '[').Count;
                    comboFilledIndex += count;
                    bJsonFormat = httpConfig.action_cmd.setting.applyJsonFormat;
                    List<string> tempBodyList = CalculateCommandList(httpConfig.action_cmd.command.body, ref comboFilledIndex);
                    

                    // A section with no tokens returns its template as its single value, or an
                    // empty list when it is blank, and the combiner then uses "".
                    var combinations = GetCombinations(tempUriList, tempParamList, tempHeaderList,  tempBodyList);

                    foreach (var combination in combinations)
                    {
                        Console.WriteLine(combination.toJsonString("$http"));
                        result.Add(combination.toJsonString("$http"));
                    }
                    // The names come from the product of every key list, built over the joined
                    // section names.
                    m_functionList = CalculateFunctionList(tempFunctionName);
                }
            }
            else
            {
                if (!sendAllRadioBtn.Checked)
                {
                    // Walks the panel in order. Label text is unescaped and appended, while a
                    // control's text is appended as is. For a drop-down that text is the bound
                    // send value, but its "*" replacement uses the display key. For example, a
                    // label "PWR " followed by a drop-down showing "ON" gives "PWR ON".
                    string functionName = m_functionName;
                    string strCmd = string.Empty;
                    string replaceTxt = string.Empty;
                    Regex regexReplace = new Regex(Regex.Escape("*"));
                    int keyIdx = 0;
                    int dropSel = 0;
                    // ("*1","*2","*3")
                    foreach (Control control in paramPanel.Controls)
                    {
                        if (control.GetType() == typeof(ComboBox) || control.GetType() == typeof(TextBox))
                        {
                            if (control.GetType() == typeof(ComboBox))
                            {
                                dropSel = ((ComboBox)control).SelectedIndex;
                                replaceTxt = functionKeyList[keyIdx][dropSel];
                            }
                            else
                            {
                                replaceTxt = control.Text;
                            }

                            functionName = regexReplace.Replace(functionName, System.Text.RegularExpressions.Regex.Unescape(replaceTxt), 1);
                            strCmd += control.Text;
                            keyIdx++;
                        }
                        else
                        {
                            strCmd += System.Text.RegularExpressions.Regex.Unescape(control.Text);
                        }
                    }
                    m_functionList = new List<string>();
                    m_functionList.Add(functionName);
                    result.Add(strCmd);
                }
                else
                {
                    // Typed text is copied into the lists first. Then every value combination
                    // becomes a command, and every key combination becomes a name.
                    FillTextbox(m_testCmd);
                    int comboFilledIndex = 0;
                    result = CalculateCommandList(m_testCmd, ref comboFilledIndex);
                    m_functionList = CalculateFunctionList(m_functionName);
                }
            }

            return result;
        }
        /// <summary>
        ///  Calculate the proper arrangement command from command string and value ranges
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns> command string array </returns>
        public List<string> CalculateCommandList(string cmd, ref int comboFilledIdx)
        {
            // With no tokens at all the template is returned as the only command. Otherwise
            // CreateValueList fills the list, starting at the given list index.
            List<string> commandList = new List<string>();
            if (paramList.Count <= 0)
            {
                commandList.Add(cmd);
                return commandList;
            }

            List<string> tempParameter = new List<string>();
            CreateValueList(tempParameter, comboFilledIdx, cmd, commandList, ref comboFilledIdx);
            return commandList;
        }

        /// <summary>
        ///  Calculate the keys of function Name
        /// </summary>
        /// <param name="functionName"></param>
        /// <returns> function name string array </returns>
        public List<string> CalculateFunctionList(string actionName)
        {
            // Builds every function name from the product of all key lists. For example, key lists
            // [["A","B"],["1"]] and the name "X*_*" give "XA_1" and "XB_1".
            List<string> functionList = new List<string>();
            if (functionKeyList.Count <= 0)
            {
                functionList.Add(actionName);
                return functionList;
            }

            List<string> tempKeyArr = new List<string>();
            CreateKeyList(tempKeyArr, 0, actionName, functionList);

            return functionList;
        }

        private void sendTestBtn_Click(object sender, EventArgs e)
        {
            // Generation also sets m_functionList, which is passed with the commands just below.
            List<string> formatted = GenerateTestCommand();

            // The sending dialog is disposed when the using block ends, so its save flag and
            // message list are read inside the block.
            using (var form = new SendTestCommandForm(m_functionList, formatted, m_encodeMode, m_bIsHTTP, m_cfgModel, m_interface, m_savedFeedbackNameList, m_savedFeedback, m_msgListObj))
            {
                var result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    bool isSave = form.isSave;
                    MessageListObject controlCommandList = form.m_msgListObj;
                    if (isSave)
                    {
                        saveEvent.Invoke(isSave, controlCommandList, GlobalHelper.showControl.customFeedback);
                    }
                }
            }
        }

        /// <summary>
        /// Gtenerate Key Name
        /// </summary>
        /// <param name="input"></param>
        /// <param name="skipCount"></param>
        /// <returns></returns>
        public string GetSendCommand(string input, ref int skipCount, bool bJsonformat)
        {
            // Collects the texts of the visible drop-downs and text boxes, starting at the
            // skipCount-th of them in panel order. A control is taken only once combineFilledCount
            // has reached skipCount. The caller's skipCount is not changed here, and
            // GlobalHelper.CalculateSendCommand puts the collected values into the template.
            List<string> parameter = new List<string>();
            int combineFilledCount = 0;
            for (int i = 0; i < paramPanel.Controls.Count; i++)
            {
                Control control = paramPanel.Controls[i];
                if (control.GetType() == typeof(ComboBox))
                {
                    if (control.Visible && combineFilledCount >= skipCount)
                    {
                        parameter.Add(control.Text);
                    }
                    combineFilledCount++;
                }
                if (control.GetType() == typeof(TextBox))
                {
                    if (control.Visible && combineFilledCount >= skipCount)
                    {
                        parameter.Add(control.Text);
                    }
                    combineFilledCount++;
                }
            }
            return GlobalHelper.CalculateSendCommand(input, parameter,bJsonformat);
        }

        /// <summary>
        /// Generate Key Name
        /// </summary>
        /// <param name="input"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public string CalculateFunction(string input, List<string> parameter)
        {
            // Fills each "*" in turn with the next parameter, trimmed and unescaped, always
            // replacing the first "*" still left. It needs at least as many parameters as marks,
            // or the list index throws. For example, "Vol*" with ["\"10\""] gives "Vol10".
            string output = input;

            List<int> leftCircleFindPos = GlobalHelper.FindPos(input, '*');
            if (leftCircleFindPos.Count != 0)
            {
                for (int i = 0; i < leftCircleFindPos.Count; i++)
                {
                    string oldValue = input.Substring(leftCircleFindPos[i], 1);
                    Regex regexReplace = new Regex(Regex.Escape(oldValue));
                    string value = parameter[i].Trim();
                    // if there has "
                    if (value.IndexOf('"') == 0)
                    {
                        value = value.Remove(value.IndexOf('"'), 1);
                        value = value.Remove(value.LastIndexOf('"'), 1);
                    }
                    output = regexReplace.Replace(output, System.Text.RegularExpressions.Regex.Unescape(value), 1);
                }
            }
            return output;
        }

        /// <summary>
        /// Walks the template and replaces each "(...)" token, and each "[...]" token when JSON is
        /// off, with the next parameter from paramIdx onward. Each replacement hits the first
        /// remaining copy of the literal token text, so identical tokens are filled in order, and
        /// paramIdx is left advanced for the caller. For example, "SET (v) [a,b]" with ["5","a"]
        /// gives "SET 5 a".
        /// </summary>
        public string CalculateSendCommand(string input, List<string> parameter, ref int paramIdx)
        {
            string newString = input;
            int i = 0, k = 0;
            List<int> leftSquareFindPos = GlobalHelper.FindPos(input, '[');
            int leftSquareCount = 0;
            List<int> rightSquareFindPos = GlobalHelper.FindPos(input, ']');
            int rightSquareCount = 0;
            List<int> leftCircleFindPos = GlobalHelper.FindPos(input, '(');
            int leftCircleCount = 0;
            List<int> rightCircleFindPos = GlobalHelper.FindPos(input, ')');
            int rightCircleCount = 0;
            while (i < input.Length)
            {
               if (input[i] == '[' && leftSquareCount < leftSquareFindPos.Count && !bJsonFormat && i == leftSquareFindPos[leftSquareCount])
                {
                    k = rightSquareFindPos[rightSquareCount];
                    string oldValue = input.Substring(i, k - i + 1);
                    Regex regexReplace = new Regex(Regex.Escape(oldValue));
                    newString = regexReplace.Replace(newString, parameter[paramIdx], 1);
                    i = k;
                    paramIdx++;
                    leftSquareCount++;
                    rightSquareCount++;
                }
                else if (input[i] == '(' && leftCircleCount < leftCircleFindPos.Count && i == leftCircleFindPos[leftCircleCount])
                {
                    k = rightCircleFindPos[rightCircleCount];
                    string oldValue = input.Substring(i, k - i + 1);
                    Regex regexReplace = new Regex(Regex.Escape(oldValue));
                    newString = regexReplace.Replace(newString, parameter[paramIdx], 1);
                    i = k;
                    paramIdx++;
                    leftCircleCount++;
                    rightCircleCount++;
                }
                else
                {
                    i++;
                }
            }
            // Unescaping last turns sequences such as \r\n in the template into real control
            // characters.
            return System.Text.RegularExpressions.Regex.Unescape(newString);
        }

        /// <summary>
        /// Replaces each "(...)" token with parameter[paramIdx]. paramIdx is not advanced inside
        /// the loop, so every token receives that same value.
        /// </summary>
        public string GenerateTextBoxCommand(string input, List<string> parameter, ref int paramIdx)
        {
            string newString = input;
            List<int> leftCircleFindPos = GlobalHelper.FindPos(input, '(');
            List<int> rightCircleFindPos = GlobalHelper.FindPos(input, ')');
            if (leftCircleFindPos.Count != 0)
            {
                for (int i = 0; i < leftCircleFindPos.Count; i++)
                {
                    string oldValue = input.Substring(leftCircleFindPos[i], rightCircleFindPos[i] - leftCircleFindPos[i] + 1);
                    Regex regexReplace = new Regex(Regex.Escape(oldValue));
                    newString = regexReplace.Replace(newString, parameter[paramIdx], 1);
                }
            }
            return newString;
        }

        /// <summary>
        /// Create an Arrangement of key name from the string key List
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="i"> Combo box index</param>
        /// <param name="customFeedback"></param>
        public void CreateKeyList(List<string> arr, int i, string functionName, List<string> functionList)
        {
            // Depth-first over functionKeyList from list i. Each key is appended to a copy of the
            // prefix, and a name is produced at the last list. RemoveAt restores the prefix for
            // the next key, and the copy keeps the caller's list unchanged. An empty list at any
            // depth yields no names for that branch.
            List<String> tempArr = new List<string>(arr);
            for (int j = 0; j < functionKeyList[i].Count; j++)
            {
                tempArr.Add(functionKeyList[i][j]);
                if (i == functionKeyList.Count - 1)
                {
                    functionList.Add(CalculateFunction(functionName, tempArr));
                }
                else
                {
                    CreateKeyList(tempArr, i + 1, functionName, functionList);
                }
                tempArr.RemoveAt(tempArr.Count - 1);
            }

        }

        /// <summary>
        /// Create an Arrangement of value list
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="i"> Combo box index</param>
        /// <param name="cmd"></param>
        /// <param name="commandList"></param>
        public void CreateValueList(List<string> arr, int i, string cmd, List<string> commandList, ref int comboFilledIdx)
        {
            // Counts the tokens in cmd first. With none, the template itself is the only command,
            // or no command when it is blank, and paramList is never touched. That is why a
            // tokenless section at the end is safe even when i has reached paramList.Count.
            int itemCnt = 0;
            itemCnt = GlobalHelper.FindPos(cmd, '(').Count;
            if (!bJsonFormat)
            {
                itemCnt+= GlobalHelper.FindPos(cmd, '[').Count;
            }
            if (itemCnt == 0)
            {
                if (!string.IsNullOrEmpty(cmd))
                {
                    commandList.Add(cmd);
                }
                return;
            }
            List<String> tempArr = new List<string>(arr);
            // Depth-first over paramList from list i. At the last list the accumulated values fill
            // cmd from value 0, and a result already present is skipped.
            for (int j = 0; j < paramList[i].Count; j++)
            {
                tempArr.Add(paramList[i][j]);
                if (i == paramList.Count - 1)
                {
                    int skipCount = 0;
                    string tempStr = CalculateSendCommand(cmd, tempArr, ref skipCount);
                    if (commandList.Contains(tempStr) == false)
                    {
                        commandList.Add(tempStr);
                    }
                }
                else
                {
                    CreateValueList(tempArr, i + 1, cmd, commandList, ref comboFilledIdx);
                }
                tempArr.RemoveAt(tempArr.Count - 1);
            }

        }

        /// <summary>
        /// Fires when this button is checked or unchecked, and disables the drop-downs either way.
        /// </summary>
        private void sendAllRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            EnableAllComboBox(false);
        }

        private void sendSpecificRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            EnableAllComboBox(true);
        }
        /// <summary>
        /// Only drop-downs are toggled. Text boxes stay editable in both modes.
        /// </summary>
        private void EnableAllComboBox(bool enable)
        {
            foreach (ComboBox comboBox in m_comboBoxList)
            {
                comboBox.Enabled = enable;
            }

        }

        /// <summary>
        /// Drag state for moving the borderless form by its title label. Positions are in screen
        /// coordinates from MousePosition.
        /// </summary>
        private bool beginMove = false;
        private int currentXPosition;
        private int currentYPosition;
        private bool bJsonFormat = false;

        private void labelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                beginMove = true;
                currentXPosition = MousePosition.X;//鼠标的x坐标为当前窗体左上角x坐标
                currentYPosition = MousePosition.Y;//鼠标的y坐标为当前窗体左上角y坐标
            }
        }

        private void labelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (beginMove)
            {
                // Moves the form by the mouse movement since the last event, then stores the new
                // position as the base for the next one.
                Left += MousePosition.X - currentXPosition;//根据鼠标x坐标确定窗体的左边坐标x
                Top += MousePosition.Y - currentYPosition;//根据鼠标的y坐标点确定窗体左上角的y坐标值
                currentXPosition = MousePosition.X;//重置鼠标x坐标
                currentYPosition = MousePosition.Y;//重置鼠标y坐标
            }
        }

        private void labelTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                currentXPosition = 0;
                currentYPosition = 0;
                beginMove = false;
            }
        }

        private void TestCommandForm_Load(object sender, EventArgs e)
        {
            // Runs before the form is first shown, so the designer texts are replaced by
            // translated ones.
            TranslateUIMultiLanguage();
        }

        /// <summary>
        /// Translate UI Text Item via Multi Language purpose
        /// </summary>
        public void TranslateUIMultiLanguage()
        {
            // The label and the send button use the same translation key.
            sendCommandLabel.Text = (lang.GetString(English_Mapping_Table.SEND_CMD));
            sendAllRadioBtn.Text = (lang.GetString(English_Mapping_Table.SEND_TO_ALL));
            sendTestBtn.Text = (lang.GetString(English_Mapping_Table.SEND_CMD));
            cancelBtn.Text = (lang.GetString(English_Mapping_Table.CANCEL));
            // Window setting
            labelTitle.Text = (lang.GetString(English_Mapping_Table.TEST_DIALOG_TITLE));
            sendSpecificRadioBtn.Text = (lang.GetString(English_Mapping_Table.SEND_TO_SPECIFIC));
        }

        /// <summary>
        /// Disposes the designer container. The generated panel controls are disposed with the form
        /// as its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. paramPanel scrolls automatically with a 1000-pixel vertical scroll
        /// margin and stretches between top and bottom, and scaling follows the screen DPI.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCommandForm));
            this.labelTitle = new System.Windows.Forms.Label();
            this.sendCommandLabel = new System.Windows.Forms.Label();
            this.commandContent = new System.Windows.Forms.Label();
            this.sendAllRadioBtn = new System.Windows.Forms.RadioButton();
            this.sendSpecificRadioBtn = new System.Windows.Forms.RadioButton();
            this.paramPanel = new System.Windows.Forms.Panel();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.sendTestBtn = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(660, 30);
            this.labelTitle.TabIndex = 2;
            this.labelTitle.Text = "Test Command";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelTitle_MouseDown);
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labelTitle_MouseMove);
            this.labelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelTitle_MouseUp);
            // 
            // sendCommandLabel
            // 
            this.sendCommandLabel.AutoSize = true;
            this.sendCommandLabel.Location = new System.Drawing.Point(83, 49);
            this.sendCommandLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sendCommandLabel.Name = "sendCommandLabel";
            this.sendCommandLabel.Size = new System.Drawing.Size(105, 16);
            this.sendCommandLabel.TabIndex = 3;
            this.sendCommandLabel.Text = "Send Command";
            // 
            // commandContent
            // 
            this.commandContent.BackColor = System.Drawing.Color.Gray;
            this.commandContent.ForeColor = System.Drawing.Color.White;
            this.commandContent.Location = new System.Drawing.Point(78, 87);
            this.commandContent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.commandContent.MinimumSize = new System.Drawing.Size(2, 26);
            this.commandContent.Name = "commandContent";
            this.commandContent.Size = new System.Drawing.Size(71, 26);
            this.commandContent.TabIndex = 4;
            this.commandContent.Text = "Command";
            this.commandContent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sendAllRadioBtn
            // 
            this.sendAllRadioBtn.AutoSize = true;
            this.sendAllRadioBtn.Location = new System.Drawing.Point(81, 151);
            this.sendAllRadioBtn.Margin = new System.Windows.Forms.Padding(4);
            this.sendAllRadioBtn.Name = "sendAllRadioBtn";
            this.sendAllRadioBtn.Size = new System.Drawing.Size(89, 20);
            this.sendAllRadioBtn.TabIndex = 5;
            this.sendAllRadioBtn.TabStop = true;
            this.sendAllRadioBtn.Text = "Send to all";
            this.sendAllRadioBtn.UseVisualStyleBackColor = true;
            this.sendAllRadioBtn.CheckedChanged += new System.EventHandler(this.sendAllRadioBtn_CheckedChanged);
            // 
            // sendSpecificRadioBtn
            // 
            this.sendSpecificRadioBtn.AutoSize = true;
            this.sendSpecificRadioBtn.Location = new System.Drawing.Point(200, 151);
            this.sendSpecificRadioBtn.Margin = new System.Windows.Forms.Padding(4);
            this.sendSpecificRadioBtn.Name = "sendSpecificRadioBtn";
            this.sendSpecificRadioBtn.Size = new System.Drawing.Size(121, 20);
            this.sendSpecificRadioBtn.TabIndex = 6;
            this.sendSpecificRadioBtn.TabStop = true;
            this.sendSpecificRadioBtn.Text = "Send to specific";
            this.sendSpecificRadioBtn.UseVisualStyleBackColor = true;
            this.sendSpecificRadioBtn.CheckedChanged += new System.EventHandler(this.sendSpecificRadioBtn_CheckedChanged);
            // 
            // paramPanel
            // 
            this.paramPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.paramPanel.AutoScroll = true;
            this.paramPanel.AutoScrollMargin = new System.Drawing.Size(0, 1000);
            this.paramPanel.BackColor = System.Drawing.Color.Transparent;
            this.paramPanel.Location = new System.Drawing.Point(81, 187);
            this.paramPanel.Margin = new System.Windows.Forms.Padding(4);
            this.paramPanel.Name = "paramPanel";
            this.paramPanel.Size = new System.Drawing.Size(545, 154);
            this.paramPanel.TabIndex = 59;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelBtn.ForeColor = System.Drawing.Color.White;
            this.cancelBtn.Location = new System.Drawing.Point(518, 360);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(110, 32);
            this.cancelBtn.TabIndex = 60;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // sendTestBtn
            // 
            this.sendTestBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sendTestBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(190)))), ((int)(((byte)(47)))));
            this.sendTestBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sendTestBtn.ForeColor = System.Drawing.Color.White;
            this.sendTestBtn.Location = new System.Drawing.Point(187, 360);
            this.sendTestBtn.Margin = new System.Windows.Forms.Padding(4);
            this.sendTestBtn.Name = "sendTestBtn";
            this.sendTestBtn.Size = new System.Drawing.Size(323, 32);
            this.sendTestBtn.TabIndex = 61;
            this.sendTestBtn.Text = "Send Test Command";
            this.sendTestBtn.UseVisualStyleBackColor = false;
            this.sendTestBtn.Click += new System.EventHandler(this.sendTestBtn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Database_Generator.Properties.Resources.Step_1;
            this.pictureBox1.Location = new System.Drawing.Point(46, 41);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 63;
            this.pictureBox1.TabStop = false;
            // 
            // TestCommandForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(660, 412);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.sendTestBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.paramPanel);
            this.Controls.Add(this.sendSpecificRadioBtn);
            this.Controls.Add(this.sendAllRadioBtn);
            this.Controls.Add(this.commandContent);
            this.Controls.Add(this.sendCommandLabel);
            this.Controls.Add(this.labelTitle);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TestCommandForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TestCommandForm";
            this.Load += new System.EventHandler(this.TestCommandForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
