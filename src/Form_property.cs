/*
 * Holds one layout table per form, each mapping a control's Name to a fixed size, location, font
 * size and bold flag, and applies a table to a live form. Each get...FormUI method fills one
 * static dictionary with Add calls. ApplyTo then walks that dictionary, finds the control with
 * each name anywhere under the given control, and overwrites its Size, Location and Font. The
 * tables are process-wide static state, so a fill method must run before ApplyTo sees any entries,
 * and running the same fill method twice throws because Add rejects a key already present. Only
 * the font size is scaled, by dividing it by Program.DPI; sizes and points are written exactly as
 * listed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Database_Generator
{
    /// <summary>
    /// Static holder with no instance state. Every table and method is reached through the class
    /// name, and a table, once filled, keeps its entries for the life of the process.
    /// </summary>
    static class Form_property
    {
        /// <summary>
        /// There is one table per form, keyed by control Name. Each starts empty and gets entries
        /// only from its matching get...FormUI method. Until that method runs, ApplyTo with the
        /// table changes nothing.
        /// </summary>
        public static Dictionary<string, SetFormProperty> MainFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> ImportFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> EditFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> PreferenceFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> SerialFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> RelayFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> QuickFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> SummaryFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> WelcomeFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> ReplaceFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> SendFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> CustomFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> FeedBackFormUI = new Dictionary<string, SetFormProperty>();
        /// <summary>
        /// Filled by getfrmAboutFormUI. The field keeps the lower-case frm prefix, so callers must
        /// use this exact spelling.
        /// </summary>
        public static Dictionary<string, SetFormProperty> frmAboutFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> ScanFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> ScanAdveFormUI = new Dictionary<string, SetFormProperty>();
        /// <summary>
        /// Filled by getMessageFormUI, although the field itself is spelled MesageFormUI.
        /// </summary>
        public static Dictionary<string, SetFormProperty> MesageFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> WaitFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> IRTipFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> IRMessageFormUI = new Dictionary<string, SetFormProperty>();
        public static Dictionary<string, SetFormProperty> EditHTTPCommandFormUI = new Dictionary<string, SetFormProperty>();
        /// <summary>
        /// Gives each control of the form named in the table its size, location and font, with the
        /// font sizes divided by Program.DPI.
        /// </summary>
        public static void ApplyTo(Control form, Dictionary<string, SetFormProperty> table)
        {
            // Walks the table in the dictionary's enumeration order. Each entry is handled on its
            // own, so a key that matches nothing does not stop the rest. An empty table leaves the
            // form untouched.
            foreach (KeyValuePair<string, SetFormProperty> item in table)
            {
                // The second argument true makes Find search the whole control tree below form,
                // not just its direct children. That is why a table can list controls nested
                // inside panels. Their points are then read in that parent's coordinates, not the
                // form's.
                Control[] found = form.Controls.Find(item.Key, true);
                // A name with no match is skipped without error, so a table can hold names that a
                // given form lacks. When several nested controls share a name, only the first one
                // Find returns is changed.
                if (found.Length > 0)
                {
                    // Size is copied as given, with no DPI scaling. For example, the 800 by 361
                    // grid entry gets exactly 800 by 361 whatever Program.DPI is; only the font
                    // below is divided.
                    found[0].Size = item.Value.m_Size;
                    // Location is in the coordinates of the control's own parent. A point of (0,
                    // 0) therefore puts a nested control at its container's top-left corner, not
                    // the form's.
                    found[0].Location = item.Value.m_Point;
                    // Builds a fresh Font for every match, always in Microsoft Sans Serif, so any
                    // family set in the designer is replaced. The size is the table value divided
                    // by Program.DPI and narrowed to float: with 9.75 and a divisor of 1.25 the
                    // control would get 7.8 points. The bold flag picks Bold or Regular only, so
                    // any italic or underline style is dropped. A zero or negative divisor yields
                    // an infinite or non-positive size, which the Font constructor rejects.
                    found[0].Font = new Font("Microsoft Sans Serif", System.Convert.ToSingle(item.Value.m_FontSize / Program.DPI), item.Value.m_FontBolder ? FontStyle.Bold : FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Plain value holder for one control's layout. ApplyTo reads its four public fields and
        /// nothing else. Because it is nested, outside code names it Form_property.SetFormProperty.
        /// </summary>
        public class SetFormProperty
        {
            /// <summary>
            /// Width and height in pixels, assigned to the control's Size unscaled.
            /// </summary>
            public Size m_Size;
            /// <summary>
            /// Top-left corner relative to the control's parent. Negative values, used by several
            /// container entries below, push the control partly outside the parent's client area.
            /// </summary>
            public Point m_Point;
            /// <summary>
            /// Size in points before division by Program.DPI. It is kept as a double and converted
            /// to float only when the Font is built.
            /// </summary>
            public double m_FontSize;
            /// <summary>
            /// True selects FontStyle.Bold and false selects FontStyle.Regular; no other style can
            /// be expressed.
            /// </summary>
            public bool m_FontBolder;
            /// <summary>
            /// Stores the four arguments unchanged. Nothing is checked, so a zero size or negative
            /// point is accepted here and only takes effect when ApplyTo assigns it.
            /// </summary>
            public SetFormProperty(Size size, Point point, double FontSize, bool FontBolder)
            {
                m_Size = size;
                m_Point = point;
                m_FontSize = FontSize;
                m_FontBolder = FontBolder;
            }
        }
        #region MainForm
        /// <summary>
        /// Like every fill method here, it uses Add. Calling it a second time throws
        /// ArgumentException at the first entry and leaves the table as it was.
        /// </summary>
        public static void getMainFormUI()
        {
            // The menuStrip entry, 800 by 24 at the same origin, covers the top 24 pixels of this
            // 800 by 600 area.
            MainFormUI.Add("pictureBox", new SetFormProperty(new Size(800, 600), new Point(0, 0), 9, false));
            MainFormUI.Add("menuStrip", new SetFormProperty(new Size(800, 24), new Point(0, 0), 9, false));
        }
        #endregion MainForm
        #region ImportForm
        /// <summary>
        /// Describes an 800-pixel-wide layout stacked top to bottom. It has two 49-pixel panels at
        /// y = 0 and 49, a row of tabs at 100, column labels at 135, a 3-pixel strip at 161, the
        /// grid from 175 to 536 and a 40-pixel panel from 536 to 576.
        /// </summary>
        public static void getImportFormUI()
        {
            // The strip is 3 pixels tall and 780 wide at x = 10, so it ends at 790 and leaves 10
            // pixels on each side of the 800 width.
            ImportFormUI.Add("pictureBox6", new SetFormProperty(new Size(780, 3), new Point(10, 161), 9, false));
            ImportFormUI.Add("labelBrand", new SetFormProperty(new Size(63, 24), new Point(24, 135), 9.75, true));
            ImportFormUI.Add("editbtn", new SetFormProperty(new Size(64, 23), new Point(640, 232), 8.25, false));
            ImportFormUI.Add("labelString2", new SetFormProperty(new Size(179, 65), new Point(311, 343), 9.75, false));
            ImportFormUI.Add("labelString1", new SetFormProperty(new Size(250, 24), new Point(310, 320), 14.25, false));
            // The tab row at y = 100 tiles the full width in 86-pixel steps: allPanel at 0,
            // labelRs232 at 86, labelIR at 172, labelDO at 258 and relayPanel at 344. The
            // 456-pixel width of relayPanel ends exactly at 800.
            ImportFormUI.Add("labelIR", new SetFormProperty(new Size(86, 31), new Point(172, 100), 9.75, false));
            ImportFormUI.Add("labelDO", new SetFormProperty(new Size(86, 31), new Point(258, 100), 9.75, false));
            ImportFormUI.Add("labelRs232", new SetFormProperty(new Size(86, 31), new Point(86, 100), 9.75, false));
            // Starts at y = 175 and is 361 tall, so it ends at 536, where panelButton begins.
            // Changing one of these numbers without the others opens a gap or an overlap.
            ImportFormUI.Add("dataGridView", new SetFormProperty(new Size(800, 361), new Point(1, 175), 9, false));
            ImportFormUI.Add("labelType", new SetFormProperty(new Size(56, 24), new Point(431, 135), 9.75, true));
            ImportFormUI.Add("labelVersion", new SetFormProperty(new Size(73, 24), new Point(574, 135), 9.75, true));
            ImportFormUI.Add("labelModel", new SetFormProperty(new Size(64, 24), new Point(302, 135), 9.75, true));
            ImportFormUI.Add("labelCategories", new SetFormProperty(new Size(83, 24), new Point(147, 135), 9.75, true));
            // The 40-pixel height runs from 536 to 576, the bottom of this layout.
            ImportFormUI.Add("panelButton", new SetFormProperty(new Size(800, 40), new Point(0, 536), 9, false));
            ImportFormUI.Add("relayPanel", new SetFormProperty(new Size(456, 31), new Point(344, 100), 9, false));
            ImportFormUI.Add("allPanel", new SetFormProperty(new Size(86, 31), new Point(0, 100), 9, false));
            ImportFormUI.Add("panelTitle", new SetFormProperty(new Size(800, 49), new Point(0, 0), 9, false));
            ImportFormUI.Add("panelSearch", new SetFormProperty(new Size(800, 49), new Point(0, 49), 9, false));
            // The four 30-pixel boxes at x = 27, 73, 119 and 165 are 46 pixels apart, leaving
            // 16-pixel gaps. closeBox sits alone at 756, so its right edge is 786.
            ImportFormUI.Add("copyBox", new SetFormProperty(new Size(30, 30), new Point(73, 9), 9, false));
            ImportFormUI.Add("quatatoBox", new SetFormProperty(new Size(30, 30), new Point(119, 9), 9, false));
            ImportFormUI.Add("otherDbBox", new SetFormProperty(new Size(30, 30), new Point(165, 9), 9, false));
            ImportFormUI.Add("createBox", new SetFormProperty(new Size(30, 30), new Point(27, 9), 9, false));
            ImportFormUI.Add("closeBox", new SetFormProperty(new Size(30, 30), new Point(756, 9), 9, false));
            // Uses 14.25-point bold before DPI division, the largest font in this table.
            ImportFormUI.Add("labelTitle", new SetFormProperty(new Size(612, 24), new Point(94, 15), 14.25, true));
            ImportFormUI.Add("panel1", new SetFormProperty(new Size(700, 24), new Point(11, 13), 9, false));
            ImportFormUI.Add("btnSearch", new SetFormProperty(new Size(75, 25), new Point(719, 12), 9.75, false));
            // The horizontal ranges of these four buttons overlap: btnExport spans 171 to 416,
            // btnImport 209 to 388, btnCancel 422 to 570 and btnDelete 430 to 610.
            ImportFormUI.Add("btnCancel", new SetFormProperty(new Size(148, 25), new Point(422, 10), 9.75, false));
            ImportFormUI.Add("btnDelete", new SetFormProperty(new Size(180, 25), new Point(430, 10), 9.75, false));
            ImportFormUI.Add("btnExport", new SetFormProperty(new Size(245, 25), new Point(171, 10), 9.75, false));
            ImportFormUI.Add("btnImport", new SetFormProperty(new Size(179, 25), new Point(209, 10), 9.75, false));
            // The entries from here on use small coordinates such as (32, 0) and (3, 3). Because
            // Find matched them at any depth, these points are read relative to each control's own
            // container.
            ImportFormUI.Add("labelAll", new SetFormProperty(new Size(50, 31), new Point(32, 0), 9.75, false));
            ImportFormUI.Add("checkBox", new SetFormProperty(new Size(15, 14), new Point(9, 8), 9.75, false));
            ImportFormUI.Add("labelLan", new SetFormProperty(new Size(86, 31), new Point(87, 0), 9.75, false));
            ImportFormUI.Add("labelRelay", new SetFormProperty(new Size(86, 31), new Point(0, 0), 9.75, false));
            // 697 wide at x = 3, so its right edge is at 700, the width of the panel1 entry.
            ImportFormUI.Add("textBox", new SetFormProperty(new Size(697, 21), new Point(3, 3), 9.75, false));
        }
        #endregion ImportForm
        #region EditForm
        /// <summary>
        /// Lays out two columns under a 50-pixel panelTitle. A 1-pixel-wide strip at x = 293
        /// separates left from right, and a 1-pixel-tall strip under each column sits at y = 91.
        /// </summary>
        public static void getEditFormUI()
        {
            EditFormUI.Add("pictureBox4", new SetFormProperty(new Size(278, 1), new Point(14, 91), 9.75, false));
            EditFormUI.Add("btnSummary", new SetFormProperty(new Size(85, 25), new Point(194, 177), 9.75, false));
            EditFormUI.Add("pictureBox2", new SetFormProperty(new Size(500, 1), new Point(295, 91), 9.75, false));
            // 1 wide and 526 tall at (293, 50), so it ends at y = 576. That is the same bottom
            // panelCombo reaches.
            EditFormUI.Add("pictureBox1", new SetFormProperty(new Size(1, 526), new Point(293, 50), 9.75, false));
            // The five 70-wide labels at y = 67 step by 74 pixels: labelSerial at 426, labelIR
            // 500, labelDO 574, labelRelay 648 and labelEthernet 722. The right edge of
            // labelEthernet is 792.
            EditFormUI.Add("labelEthernet", new SetFormProperty(new Size(70, 25), new Point(722, 67), 9.75, false));
            EditFormUI.Add("labelRelay", new SetFormProperty(new Size(70, 25), new Point(648, 67), 9.75, false));
            EditFormUI.Add("labelDO", new SetFormProperty(new Size(70, 25), new Point(574, 67), 9.75, false));
            EditFormUI.Add("labelIR", new SetFormProperty(new Size(70, 25), new Point(500, 67), 9.75, false));
            EditFormUI.Add("labelSerial", new SetFormProperty(new Size(70, 25), new Point(426, 67), 9.75, false));
            // The five check boxes share x = 105 and are 19 pixels apart: checkSerial at 204,
            // checkIR 223, checkDO 242, checkRelay 261 and checkEthernet 280.
            EditFormUI.Add("checkEthernet", new SetFormProperty(new Size(76, 20), new Point(105, 280), 9.75, false));
            EditFormUI.Add("checkRelay", new SetFormProperty(new Size(63, 20), new Point(105, 261), 9.75, false));
            EditFormUI.Add("checkDO", new SetFormProperty(new Size(106, 20), new Point(105, 242), 9.75, false));
            EditFormUI.Add("checkIR", new SetFormProperty(new Size(40, 20), new Point(105, 223), 9.75, false));
            EditFormUI.Add("checkSerial", new SetFormProperty(new Size(62, 20), new Point(105, 204), 9.75, false));
            // 291 by 277 at (1, 299), so its bottom edge is 299 + 277 = 576.
            EditFormUI.Add("panelCombo", new SetFormProperty(new Size(291, 277), new Point(1, 299), 9.75, false));
            // label11 and label10 use 14.25 points without bold, unlike the bold headings in
            // ImportFormUI.
            EditFormUI.Add("label11", new SetFormProperty(new Size(77, 24), new Point(10, 65), 14.25, false));
            EditFormUI.Add("label10", new SetFormProperty(new Size(116, 24), new Point(303, 65), 14.25, false));
            // The two combo boxes and two text fields all start at x = 98. The rows at y = 96,
            // 124, 152 and 178 line up with the labels at x = 10 or 11.
            EditFormUI.Add("comboCategory", new SetFormProperty(new Size(181, 24), new Point(98, 124), 9.75, false));
            EditFormUI.Add("comboBrand", new SetFormProperty(new Size(181, 24), new Point(98, 96), 9.75, false));
            EditFormUI.Add("textModel", new SetFormProperty(new Size(181, 23), new Point(98, 152), 9.75, false));
            EditFormUI.Add("textVersion", new SetFormProperty(new Size(90, 23), new Point(98, 178), 9.75, false));
            EditFormUI.Add("label5", new SetFormProperty(new Size(54, 16), new Point(10, 180), 9.75, false));
            EditFormUI.Add("label4", new SetFormProperty(new Size(46, 16), new Point(11, 155), 9.75, false));
            EditFormUI.Add("label15", new SetFormProperty(new Size(40, 16), new Point(10, 205), 9.75, false));
            EditFormUI.Add("label3", new SetFormProperty(new Size(63, 16), new Point(10, 127), 9.75, false));
            EditFormUI.Add("label2", new SetFormProperty(new Size(44, 16), new Point(10, 99), 9.75, false));
            // The three 143-wide buttons inside it sit at x = 354, 503 and 651, leaving gaps of 6
            // and 5 pixels. The right edge of btnCancel is 794.
            EditFormUI.Add("panelTitle", new SetFormProperty(new Size(800, 50), new Point(0, 0), 9.75, false));
            EditFormUI.Add("btnCancel", new SetFormProperty(new Size(143, 25), new Point(651, 11), 9.75, false));
            EditFormUI.Add("btnSaveAs", new SetFormProperty(new Size(143, 25), new Point(503, 11), 9.75, false));
            EditFormUI.Add("btnSave", new SetFormProperty(new Size(143, 25), new Point(354, 11), 9.75, false));
            EditFormUI.Add("labelTitle", new SetFormProperty(new Size(152, 24), new Point(8, 15), 14.25, false));
            EditFormUI.Add("labelRepeat", new SetFormProperty(new Size(53, 16), new Point(10, 40), 9.75, false));
            EditFormUI.Add("pictureBox3", new SetFormProperty(new Size(278, 1), new Point(11, 30), 9.75, false));
            EditFormUI.Add("label12", new SetFormProperty(new Size(76, 24), new Point(9, 4), 14.25, false));
            EditFormUI.Add("settingsPanel", new SetFormProperty(new Size(280, 230), new Point(8, 40), 9.75, false));
        }
        #endregion EditForm
        #region VersionPreferenceForm
        /// <summary>
        /// The bold labels label2 and label3 sit at x = 263, while cboLanguage and cboIRTimeout sit
        /// at x = 388, giving a 125-pixel label column.
        /// </summary>
        public static void getPreferenceFormUI()
        {
            PreferenceFormUI.Add("label", new SetFormProperty(new Size(101, 23), new Point(52, 16), 9.75, false));
            // 34 by 37 at (7, 7) with 12-point bold, the only 12-point entry in this table.
            PreferenceFormUI.Add("lblBack", new SetFormProperty(new Size(34, 37), new Point(7, 7), 12, true));
            // The two buttons share y = 544 and are 101 wide at x = 291 and 409. btnDone ends at
            // 392, leaving a 17-pixel gap.
            PreferenceFormUI.Add("btnCancel", new SetFormProperty(new Size(101, 25), new Point(409, 544), 9.75, false));
            PreferenceFormUI.Add("btnDone", new SetFormProperty(new Size(101, 25), new Point(291, 544), 9.75, false));
            PreferenceFormUI.Add("cboIRTimeout", new SetFormProperty(new Size(140, 24), new Point(388, 230), 9.75, false));
            PreferenceFormUI.Add("label3", new SetFormProperty(new Size(129, 44), new Point(263, 233), 9.75, true));
            PreferenceFormUI.Add("cboLanguage", new SetFormProperty(new Size(140, 24), new Point(388, 106), 9.75, false));
            PreferenceFormUI.Add("chkShowIR", new SetFormProperty(new Size(148, 20), new Point(266, 188), 9.75, false));
            PreferenceFormUI.Add("chkShowAddPaeg", new SetFormProperty(new Size(236, 20), new Point(266, 154), 9.75, false));
            PreferenceFormUI.Add("label2", new SetFormProperty(new Size(77, 16), new Point(263, 109), 9.75, true));
            // 801 wide from x = 0 at y = 49, with a 13-point font.
            PreferenceFormUI.Add("label1", new SetFormProperty(new Size(801, 25), new Point(0, 49), 13, false));
        }
        #endregion VersionPreferenceForm
        #region SerialPortForm 
        /// <summary>
        /// Both panel entries sit at (0, 0) and are 507 wide. panel2 is a 70-pixel band.
        /// dataGridView runs from y = 75 to 475, which is 10 pixels above the 485 bottom of panel1.
        /// </summary>
        public static void getSerialFormUI()
        {
            SerialFormUI.Add("panel1", new SetFormProperty(new Size(507, 485), new Point(0, 0), 9.75, false));
            SerialFormUI.Add("dataGridView", new SetFormProperty(new Size(480, 400), new Point(10, 75), 9.75, false));
            SerialFormUI.Add("pictureBox1", new SetFormProperty(new Size(480, 3), new Point(12, 121), 9.75, false));
            SerialFormUI.Add("panel2", new SetFormProperty(new Size(507, 70), new Point(0, 0), 9.75, false));
            // labelHEX and labelASCII use 9 points, while the other entries in this table use
            // 9.75.
            SerialFormUI.Add("labelHEX", new SetFormProperty(new Size(71, 21), new Point(30, 40), 9, false));
            SerialFormUI.Add("labelASCII", new SetFormProperty(new Size(71, 21), new Point(125, 40), 9, false));
            SerialFormUI.Add("label", new SetFormProperty(new Size(87, 16), new Point(30, 13), 9.75, false));
            SerialFormUI.Add("labelQuickMode", new SetFormProperty(new Size(120, 30), new Point(14, 9), 9.75, false));
            // The 16-pixel icon labels at y = 40 go leftward from labelEnter at 476, whose right
            // edge is 492. labelMenu is at 454 and labelText at 432, 22 apart, followed by
            // labelDelete at 400, labelCopy at 378 and labelAdd at 365.
            SerialFormUI.Add("labelEnter", new SetFormProperty(new Size(16, 16), new Point(476, 40), 9.75, false));
            SerialFormUI.Add("labelMenu", new SetFormProperty(new Size(16, 16), new Point(454, 40), 9.75, false));
            SerialFormUI.Add("labelText", new SetFormProperty(new Size(16, 16), new Point(432, 40), 9.75, false));
            SerialFormUI.Add("labelDelete", new SetFormProperty(new Size(16, 16), new Point(400, 40), 9.75, false));
            SerialFormUI.Add("labelCopy", new SetFormProperty(new Size(16, 16), new Point(378, 40), 9.75, false));
            SerialFormUI.Add("labelAdd", new SetFormProperty(new Size(16, 16), new Point(365, 40), 9.75, false));
        }
        #endregion SerialPortForm
        #region RelayLevelForm
        /// <summary>
        /// The 480 by 412 dataGridView at (10, 50) starts 10 pixels below the 40-pixel panel1 band.
        /// </summary>
        public static void getRelayFormUI()
        {
            // textBoxPulse at x = 38 is 80 wide and ends at 118. labelSec starts 29 pixels later
            // at 147.
            RelayFormUI.Add("textBoxPulse", new SetFormProperty(new Size(80, 24), new Point(38, 137), 9.75, false));
            RelayFormUI.Add("labelSec", new SetFormProperty(new Size(32, 16), new Point(147, 137), 9.75, false));
            RelayFormUI.Add("combox", new SetFormProperty(new Size(85, 24), new Point(246, 159), 9.75, false));
            RelayFormUI.Add("panel1", new SetFormProperty(new Size(507, 40), new Point(0, 0), 9.75, false));
            RelayFormUI.Add("dataGridView", new SetFormProperty(new Size(480, 412), new Point(10, 50), 9.75, false));
            // The three 16-pixel icon labels share y = 9 at x = 405, 448 and 483. labelDelete's
            // right edge at 499 stays inside the 507 width of panel1.
            RelayFormUI.Add("labelAdd", new SetFormProperty(new Size(16, 16), new Point(405, 9), 9.75, false));
            RelayFormUI.Add("labelCopy", new SetFormProperty(new Size(16, 16), new Point(448, 9), 9.75, false));
            RelayFormUI.Add("labelDelete", new SetFormProperty(new Size(16, 16), new Point(483, 9), 9.75, false));
        }
        #endregion RelayLevel
        #region QuickForm
        /// <summary>
        /// The title and panel rows here are 1024 pixels wide, wider than the 800 used by most
        /// other tables. The grid runs from y = 201 to 523 below two bold column labels at 185.
        /// </summary>
        public static void getQuickFormUI()
        {
            QuickFormUI.Add("dataGridView", new SetFormProperty(new Size(755, 322), new Point(40, 201), 9.75, false));
            QuickFormUI.Add("labelStatus", new SetFormProperty(new Size(51, 16), new Point(591, 185), 9.75, true));
            QuickFormUI.Add("labelName", new SetFormProperty(new Size(49, 16), new Point(40, 185), 9.75, true));
            QuickFormUI.Add("btnQuit", new SetFormProperty(new Size(100, 25), new Point(416, 544), 9.75, false));
            // btnStop and btnStart are given identical bounds, 100 by 25 at (285, 544). They end
            // at 385, and btnQuit starts 31 pixels later at 416.
            QuickFormUI.Add("btnStop", new SetFormProperty(new Size(100, 25), new Point(285, 544), 9.75, false));
            QuickFormUI.Add("btnStart", new SetFormProperty(new Size(100, 25), new Point(285, 544), 9.75, false));
            // panel1 starts at y = 50, directly under the 50-pixel panelTitle, and is 126 tall,
            // ending at 176.
            QuickFormUI.Add("panel1", new SetFormProperty(new Size(1024, 126), new Point(0, 50), 9.75, false));
            QuickFormUI.Add("panelTitle", new SetFormProperty(new Size(1024, 50), new Point(0, 0), 9.75, false));
            QuickFormUI.Add("labelText", new SetFormProperty(new Size(157, 16), new Point(37, 14), 9.75, false));
            // 26.25 points before DPI division, the largest font size in any table here, in an
            // area 770 by 89.
            QuickFormUI.Add("signText", new SetFormProperty(new Size(770, 89), new Point(30, 35), 26.25, false));
            QuickFormUI.Add("labelTitle", new SetFormProperty(new Size(120, 21), new Point(33, 15), 12, false));
        }
        #endregion QuickForm
        #region SummaryForm
        /// <summary>
        /// Three bands at full 800 width are stacked from the top: panelTitle from 0 to 50, panel1
        /// from 50 to 90, and richTextBox1 from 90 to 576 (90 + 486).
        /// </summary>
        public static void getSummaryFormUI()
        {
            SummaryFormUI.Add("richTextBox1", new SetFormProperty(new Size(800, 486), new Point(0, 90), 9.75, false));
            SummaryFormUI.Add("panel1", new SetFormProperty(new Size(800, 40), new Point(0, 50), 9.75, false));
            SummaryFormUI.Add("panelTitle", new SetFormProperty(new Size(800, 50), new Point(0, 0), 9.75, false));
            // btnCancel at 715 ends at 790. btnSave, 85 wide at 625, ends at 710, leaving a
            // 5-pixel gap.
            SummaryFormUI.Add("btnCancel", new SetFormProperty(new Size(75, 25), new Point(715, 15), 9.75, false));
            SummaryFormUI.Add("btnSave", new SetFormProperty(new Size(85, 25), new Point(625, 15), 9.75, false));
            SummaryFormUI.Add("labelTitle", new SetFormProperty(new Size(38, 24), new Point(8, 15), 14.25, false));
            SummaryFormUI.Add("label1", new SetFormProperty(new Size(200, 21), new Point(8, 10), 14.25, false));
        }
        #endregion SummaryForm
        #region WelcomeForm
        /// <summary>
        /// Three 120-pixel square boxes sit on y = 49 at x = 24, 169 and 313. Under each is a 120
        /// by 49 label at y = 172, at x = 25, 170 and 315.
        /// </summary>
        public static void getWelcomeFormUI()
        {
            // Starts at x = -3, so its left 3 pixels fall outside the parent. Several other
            // container entries below use the same kind of offset.
            WelcomeFormUI.Add("panelContainer", new SetFormProperty(new Size(456, 271), new Point(-3, 0), 9, false));
            WelcomeFormUI.Add("label", new SetFormProperty(new Size(451, 31), new Point(3, 1), 9.75, true));
            WelcomeFormUI.Add("AddOtherBox", new SetFormProperty(new Size(120, 120), new Point(313, 49), 9, false));
            WelcomeFormUI.Add("label1", new SetFormProperty(new Size(120, 49), new Point(25, 172), 9.75, false));
            WelcomeFormUI.Add("AddQuatatoBox", new SetFormProperty(new Size(120, 120), new Point(169, 49), 9, false));
            // A 409 by 3 strip at (21, 225), between the labels ending at 221 (172 + 49) and
            // btnClose at 236.
            WelcomeFormUI.Add("pictureBox", new SetFormProperty(new Size(409, 3), new Point(21, 225), 9, false));
            WelcomeFormUI.Add("AddNewBox", new SetFormProperty(new Size(120, 120), new Point(24, 49), 9, false));
            WelcomeFormUI.Add("label2", new SetFormProperty(new Size(120, 49), new Point(170, 172), 9.75, false));
            WelcomeFormUI.Add("label3", new SetFormProperty(new Size(120, 49), new Point(315, 172), 9.75, false));
            WelcomeFormUI.Add("btnClose", new SetFormProperty(new Size(75, 23), new Point(357, 236), 9.75, false));
            // 8.25 points, the smallest font size in this table.
            WelcomeFormUI.Add("checkBox", new SetFormProperty(new Size(168, 17), new Point(14, 240), 8.25, false));
        }
        #endregion WelcomeForm
        #region ReplaceForm
        /// <summary>
        /// Most of the 76 by 30 bold labels lie along y = 165, and several share nearly the same
        /// slot. labelYes at 110 pairs with labelKeep at 116, and labelCan at 201 with labelSkip at
        /// 203. labelReplace is at 30, lableCancel at 286, and labelOk at (161, 164).
        /// </summary>
        public static void getReplaceFormUI()
        {
            // 386 by 206 starting at x = -3. MesageFormUI and WaitFormUI use the same container
            // size but start at (-3, -3).
            ReplaceFormUI.Add("panelContainer", new SetFormProperty(new Size(386, 206), new Point(-3, 0), 9.75, false));
            ReplaceFormUI.Add("labelImportCount", new SetFormProperty(new Size(15, 16), new Point(180, 140), 9.75, false));
            ReplaceFormUI.Add("labelCount", new SetFormProperty(new Size(66, 16), new Point(117, 140), 9.75, false));
            ReplaceFormUI.Add("labelTitle", new SetFormProperty(new Size(381, 34), new Point(3, 0), 12, true));
            ReplaceFormUI.Add("labelOk", new SetFormProperty(new Size(76, 30), new Point(161, 164), 9, true));
            // checkBox at (164, 137) shares the row at y = 140 with labelCount and
            // labelImportCount.
            ReplaceFormUI.Add("checkBox", new SetFormProperty(new Size(94, 20), new Point(164, 137), 9.75, false));
            ReplaceFormUI.Add("pictureBox", new SetFormProperty(new Size(48, 48), new Point(205, 52), 9.75, false));
            ReplaceFormUI.Add("labelWait", new SetFormProperty(new Size(369, 35), new Point(9, 100), 9.75, false));
            ReplaceFormUI.Add("labelText", new SetFormProperty(new Size(266, 86), new Point(110, 48), 9.75, false));
            ReplaceFormUI.Add("pictureBox1", new SetFormProperty(new Size(90, 90), new Point(14, 48), 9.75, false));
            ReplaceFormUI.Add("labelCan", new SetFormProperty(new Size(76, 30), new Point(201, 165), 9, true));
            ReplaceFormUI.Add("labelReplace", new SetFormProperty(new Size(76, 30), new Point(30, 165), 9, true));
            // The key is spelled lableCancel. ApplyTo matches only a control whose Name is spelled
            // the same way.
            ReplaceFormUI.Add("lableCancel", new SetFormProperty(new Size(76, 30), new Point(286, 165), 9, true));
            ReplaceFormUI.Add("labelKeep", new SetFormProperty(new Size(76, 30), new Point(116, 165), 9, true));
            ReplaceFormUI.Add("labelSkip", new SetFormProperty(new Size(76, 30), new Point(203, 165), 9, true));
            ReplaceFormUI.Add("labelYes", new SetFormProperty(new Size(76, 30), new Point(110, 165), 9, true));
        }
        #endregion ReplaceForm
        #region SendForm
        /// <summary>
        /// Most entries use 9 points; radioAll is the one at 9.75. The buttons sit on two rows:
        /// btnPause and btnExit at y = 427, and btnSend and btnCancel at y = 418.
        /// </summary>
        public static void getSendFormUI()
        {
            SendFormUI.Add("btnExit", new SetFormProperty(new Size(87, 26), new Point(183, 427), 9, false));
            SendFormUI.Add("btnCancel", new SetFormProperty(new Size(75, 26), new Point(252, 418), 9, false));
            SendFormUI.Add("btnPause", new SetFormProperty(new Size(87, 26), new Point(101, 427), 9, false));
            SendFormUI.Add("btnSend", new SetFormProperty(new Size(75, 26), new Point(113, 418), 9, false));
            SendFormUI.Add("dataGridView2", new SetFormProperty(new Size(396, 48), new Point(22, 375), 9, false));
            // 14 by 13, far smaller than the 106 by 20 of radioAll, and placed at y = 91 on the
            // first combo-box row.
            SendFormUI.Add("radioSpecific", new SetFormProperty(new Size(14, 13), new Point(81, 91), 9, false));
            SendFormUI.Add("radioAll", new SetFormProperty(new Size(106, 20), new Point(81, 54), 9.75, false));
            // 396 wide at x = 22, the same width and x as dataGridView2 and richTextBox1.
            SendFormUI.Add("dataGridView1", new SetFormProperty(new Size(396, 312), new Point(22, 55), 9, false));
            SendFormUI.Add("label1", new SetFormProperty(new Size(193, 15), new Point(22, 35), 9, false));
            SendFormUI.Add("richTextBox1", new SetFormProperty(new Size(396, 93), new Point(22, 319), 9, false));
            SendFormUI.Add("labelTitle", new SetFormProperty(new Size(440, 24), new Point(0, 0), 9, true));
            // The 32 combo boxes form 8 rows by 4 columns, each 70 by 20. For comboBoxN with k = N
            // - 1, x = 101 + 74 * (k % 4) and y = 86 + 25 * (k / 4). For comboBox10, k = 9 gives x
            // = 175 and y = 136. The steps leave 4-pixel gaps between columns and 5-pixel gaps
            // between rows.
            SendFormUI.Add("comboBox1", new SetFormProperty(new Size(70, 20), new Point(101, 86), 9, false));
            SendFormUI.Add("comboBox2", new SetFormProperty(new Size(70, 20), new Point(175, 86), 9, false));
            SendFormUI.Add("comboBox3", new SetFormProperty(new Size(70, 20), new Point(249, 86), 9, false));
            SendFormUI.Add("comboBox4", new SetFormProperty(new Size(70, 20), new Point(323, 86), 9, false));
            SendFormUI.Add("comboBox5", new SetFormProperty(new Size(70, 20), new Point(101, 111), 9, false));
            SendFormUI.Add("comboBox6", new SetFormProperty(new Size(70, 20), new Point(175, 111), 9, false));
            SendFormUI.Add("comboBox7", new SetFormProperty(new Size(70, 20), new Point(249, 111), 9, false));
            SendFormUI.Add("comboBox8", new SetFormProperty(new Size(70, 20), new Point(323, 111), 9, false));
            SendFormUI.Add("comboBox9", new SetFormProperty(new Size(70, 20), new Point(101, 136), 9, false));
            SendFormUI.Add("comboBox10", new SetFormProperty(new Size(70, 20), new Point(175, 136), 9, false));
            SendFormUI.Add("comboBox11", new SetFormProperty(new Size(70, 20), new Point(249, 136), 9, false));
            SendFormUI.Add("comboBox12", new SetFormProperty(new Size(70, 20), new Point(323, 136), 9, false));
            SendFormUI.Add("comboBox13", new SetFormProperty(new Size(70, 20), new Point(101, 161), 9, false));
            SendFormUI.Add("comboBox14", new SetFormProperty(new Size(70, 20), new Point(175, 161), 9, false));
            SendFormUI.Add("comboBox15", new SetFormProperty(new Size(70, 20), new Point(249, 161), 9, false));
            SendFormUI.Add("comboBox16", new SetFormProperty(new Size(70, 20), new Point(323, 161), 9, false));
            SendFormUI.Add("comboBox17", new SetFormProperty(new Size(70, 20), new Point(101, 186), 9, false));
            SendFormUI.Add("comboBox18", new SetFormProperty(new Size(70, 20), new Point(175, 186), 9, false));
            SendFormUI.Add("comboBox19", new SetFormProperty(new Size(70, 20), new Point(249, 186), 9, false));
            SendFormUI.Add("comboBox20", new SetFormProperty(new Size(70, 20), new Point(323, 186), 9, false));
            SendFormUI.Add("comboBox21", new SetFormProperty(new Size(70, 20), new Point(101, 211), 9, false));
            SendFormUI.Add("comboBox22", new SetFormProperty(new Size(70, 20), new Point(175, 211), 9, false));
            SendFormUI.Add("comboBox23", new SetFormProperty(new Size(70, 20), new Point(249, 211), 9, false));
            SendFormUI.Add("comboBox24", new SetFormProperty(new Size(70, 20), new Point(323, 211), 9, false));
            SendFormUI.Add("comboBox25", new SetFormProperty(new Size(70, 20), new Point(101, 236), 9, false));
            SendFormUI.Add("comboBox26", new SetFormProperty(new Size(70, 20), new Point(175, 236), 9, false));
            SendFormUI.Add("comboBox27", new SetFormProperty(new Size(70, 20), new Point(249, 236), 9, false));
            SendFormUI.Add("comboBox28", new SetFormProperty(new Size(70, 20), new Point(323, 236), 9, false));
            SendFormUI.Add("comboBox29", new SetFormProperty(new Size(70, 20), new Point(101, 261), 9, false));
            SendFormUI.Add("comboBox30", new SetFormProperty(new Size(70, 20), new Point(175, 261), 9, false));
            SendFormUI.Add("comboBox31", new SetFormProperty(new Size(70, 20), new Point(249, 261), 9, false));
            // comboBox32 has k = 31, which gives x = 323 and y = 261, the last cell. Its bottom
            // edge is at 281.
            SendFormUI.Add("comboBox32", new SetFormProperty(new Size(70, 20), new Point(323, 261), 9, false));
        }
        #endregion SendForm
        #region CustomForm
        /// <summary>
        /// Five entries for a 330-wide layout: a bold 330 by 24 label at the top, a 286 by 120 grid
        /// at (22, 62), and two 108-wide buttons at y = 197.
        /// </summary>
        public static void getCustomFormUI()
        {
            CustomFormUI.Add("btnCancel", new SetFormProperty(new Size(108, 26), new Point(173, 197), 9.75, false));
            // btnSave at 49 ends at 157 and btnCancel starts at 173, a 16-pixel gap.
            CustomFormUI.Add("btnSave", new SetFormProperty(new Size(108, 26), new Point(49, 197), 9.75, false));
            CustomFormUI.Add("dataGridView1", new SetFormProperty(new Size(286, 120), new Point(22, 62), 9.75, false));
            CustomFormUI.Add("label1", new SetFormProperty(new Size(256, 16), new Point(37, 38), 9.75, false));
            CustomFormUI.Add("label", new SetFormProperty(new Size(330, 24), new Point(0, 0), 9.75, true));
        }
        #endregion CustomForm
        #region FeedBackForm
        /// <summary>
        /// splitContainer1 covers 438 by 509 from (1, 1). The other entries use small coordinates
        /// and, having been found at any depth, are placed relative to their own containers.
        /// </summary>
        public static void getFeedBackFormUI()
        {
            FeedBackFormUI.Add("splitContainer1", new SetFormProperty(new Size(438, 509), new Point(1, 1), 9.75, false));
            FeedBackFormUI.Add("label3", new SetFormProperty(new Size(212, 16), new Point(121, 268), 9.75, false));
            // 15 by 15 at (105, 268). Its right edge at 120 is one pixel left of label3, which
            // starts at 121.
            FeedBackFormUI.Add("pictureBox1", new SetFormProperty(new Size(15, 15), new Point(105, 268), 9.75, false));
            // btnAdd and btnPause use the same x positions, 122 and 224, and the same 95 width as
            // btnSave and btnCancel, but sit at y = 239 instead of 170.
            FeedBackFormUI.Add("btnPause", new SetFormProperty(new Size(95, 26), new Point(224, 239), 9.75, false));
            FeedBackFormUI.Add("btnAdd", new SetFormProperty(new Size(95, 26), new Point(122, 239), 9.75, false));
            // dataGridView3, 48 tall at y = 177, starts 5 pixels below the bottom of dataGridView2
            // at 172 (52 + 120).
            FeedBackFormUI.Add("dataGridView3", new SetFormProperty(new Size(398, 48), new Point(20, 177), 9.75, false));
            FeedBackFormUI.Add("dataGridView2", new SetFormProperty(new Size(398, 120), new Point(20, 52), 9.75, false));
            FeedBackFormUI.Add("label1", new SetFormProperty(new Size(213, 16), new Point(20, 30), 9.75, false));
            FeedBackFormUI.Add("label", new SetFormProperty(new Size(438, 24), new Point(0, 0), 9.75, true));
            FeedBackFormUI.Add("btnCancel", new SetFormProperty(new Size(95, 26), new Point(224, 170), 9.75, false));
            FeedBackFormUI.Add("btnSave", new SetFormProperty(new Size(95, 26), new Point(122, 170), 9.75, false));
            FeedBackFormUI.Add("dataGridView1", new SetFormProperty(new Size(398, 120), new Point(20, 32), 9.75, false));
            FeedBackFormUI.Add("label2", new SetFormProperty(new Size(256, 16), new Point(20, 10), 9.75, false));
        }
        #endregion FeedBackForm
        #region AboutForm
        /// <summary>
        /// The container starts at (-3, -3). Most fonts are 10 or 9.75 points, with 11.25-point
        /// bold for lblClose and labelTitle.
        /// </summary>
        public static void getfrmAboutFormUI()
        {
            frmAboutFormUI.Add("pnlContainer", new SetFormProperty(new Size(326, 240), new Point(-3, -3), 10, false));
            // 15 wide and 134 tall, a narrow vertical band at x = 125. It lies between
            // pictureBox1, which ends at 118, and the labels at x = 144.
            frmAboutFormUI.Add("label7", new SetFormProperty(new Size(15, 134), new Point(125, 52), 10, false));
            frmAboutFormUI.Add("label6", new SetFormProperty(new Size(108, 16), new Point(144, 153), 9.75, false));
            // label2, label5 and label6 share x = 144 and step down by 21 pixels: 111, 132 and
            // 153.
            frmAboutFormUI.Add("label5", new SetFormProperty(new Size(139, 16), new Point(144, 132), 9.75, false));
            frmAboutFormUI.Add("label3", new SetFormProperty(new Size(293, 16), new Point(15, 203), 9.75, false));
            frmAboutFormUI.Add("label2", new SetFormProperty(new Size(73, 16), new Point(144, 111), 9.75, false));
            frmAboutFormUI.Add("label1", new SetFormProperty(new Size(175, 30), new Point(142, 67), 9, true));
            frmAboutFormUI.Add("pictureBox1", new SetFormProperty(new Size(100, 45), new Point(18, 67), 10, false));
            // lblClose, 18 square at x = 301, ends at 319, inside the 321-wide labelTitle, which
            // starts at x = 3.
            frmAboutFormUI.Add("lblClose", new SetFormProperty(new Size(18, 18), new Point(301, 10), 11.25, true));
            frmAboutFormUI.Add("labelTitle", new SetFormProperty(new Size(321, 34), new Point(3, 3), 11.25, true));
        }
        #endregion AboutForm
        #region ScanForm
        /// <summary>
        /// The 606 by 574 container is offset to (-5, -5). The upper part holds two 267 by 113
        /// panels side by side at y = 55 and a 560 by 160 grid at y = 184. The lower part holds
        /// fields at x = 127 from y = 422 to 515, plus two 102 by 32 labels at y = 526.
        /// </summary>
        public static void getScanFormUI()
        {
            ScanFormUI.Add("pnlContainer", new SetFormProperty(new Size(606, 574), new Point(-5, -5), 10, false));
            ScanFormUI.Add("lblType", new SetFormProperty(new Size(200, 16), new Point(26, 390), 9, false));
            ScanFormUI.Add("lblCan", new SetFormProperty(new Size(102, 32), new Point(473, 526), 10, false));
            // lblOK at 362 ends at 464, and lblCan starts at 473.
            ScanFormUI.Add("lblOK", new SetFormProperty(new Size(102, 32), new Point(362, 526), 10, false));
            ScanFormUI.Add("panelIP", new SetFormProperty(new Size(267, 113), new Point(316, 55), 10, false));
            ScanFormUI.Add("panelSmart", new SetFormProperty(new Size(267, 113), new Point(25, 55), 10, false));
            // textIP, textName and textPassword share x = 127 and width 159, at y = 422, 457 and
            // 486.
            ScanFormUI.Add("textPassword", new SetFormProperty(new Size(159, 22), new Point(127, 486), 9.75, false));
            ScanFormUI.Add("textName", new SetFormProperty(new Size(159, 22), new Point(127, 457), 9.75, false));
            ScanFormUI.Add("textIP", new SetFormProperty(new Size(159, 22), new Point(127, 422), 9.75, false));
            ScanFormUI.Add("labelPassword", new SetFormProperty(new Size(75, 16), new Point(42, 490), 9.75, false));
            ScanFormUI.Add("labelName", new SetFormProperty(new Size(75, 16), new Point(42, 458), 9.75, false));
            ScanFormUI.Add("labelIP", new SetFormProperty(new Size(77, 16), new Point(41, 426), 9.75, false));
            // comboPort is given the same location, (127, 422), as textIP. labelPort, from 74 to
            // 106, lies inside the 41 to 118 range of labelIP.
            ScanFormUI.Add("comboPort", new SetFormProperty(new Size(65, 24), new Point(127, 422), 9.75, false));
            ScanFormUI.Add("labelPort", new SetFormProperty(new Size(32, 16), new Point(74, 427), 9.75, false));
            ScanFormUI.Add("lblClose", new SetFormProperty(new Size(20, 20), new Point(580, 11), 11.25, true));
            ScanFormUI.Add("pictureBox", new SetFormProperty(new Size(48, 48), new Point(281, 224), 10, false));
            ScanFormUI.Add("lblRefresh", new SetFormProperty(new Size(102, 32), new Point(25, 323), 9.75, true));
            ScanFormUI.Add("lblNoDevice", new SetFormProperty(new Size(125, 48), new Point(242, 224), 9.75, false));
            ScanFormUI.Add("labelTitle", new SetFormProperty(new Size(606, 36), new Point(3, 2), 11.25, true));
            // 559 by 3 at y = 371, between the grid's bottom edge at 344 and lblType at 390.
            ScanFormUI.Add("label1", new SetFormProperty(new Size(559, 3), new Point(23, 371), 11.25, true));
            ScanFormUI.Add("dataGridView1", new SetFormProperty(new Size(560, 160), new Point(25, 184), 10, false));
            ScanFormUI.Add("lblLan", new SetFormProperty(new Size(217, 15), new Point(51, 82), 9, false));
            ScanFormUI.Add("lblIntSe", new SetFormProperty(new Size(117, 16), new Point(49, 21), 10, false));
            ScanFormUI.Add("lblSmart", new SetFormProperty(new Size(33, 26), new Point(5, 12), 10, false));
            ScanFormUI.Add("lblSelect", new SetFormProperty(new Size(208, 32), new Point(50, 44), 9.75, false));
            ScanFormUI.Add("panel1", new SetFormProperty(new Size(181, 32), new Point(30, 45), 10, false));
            ScanFormUI.Add("lblIPSearch", new SetFormProperty(new Size(41, 32), new Point(218, 45), 10, false));
            ScanFormUI.Add("lblIPSe", new SetFormProperty(new Size(143, 16), new Point(30, 21), 10, false));
            ScanFormUI.Add("lblIP", new SetFormProperty(new Size(18, 31), new Point(7, 7), 10, false));
            // 181 wide at x = 0, the same width as the panel1 entry.
            ScanFormUI.Add("txtIPAdd", new SetFormProperty(new Size(181, 16), new Point(0, 8), 10, false));
            ScanFormUI.Add("labelEncryption", new SetFormProperty(new Size(77, 16), new Point(41, 519), 9.75, false));
            ScanFormUI.Add("comboBoxType", new SetFormProperty(new Size(82, 24), new Point(127, 515), 9, false));
            // On the port row, labelReceiveTime spans 290 to 440, comboReceiveTime 447 to 507, and
            // labelSeconds starts at 510.
            ScanFormUI.Add("labelReceiveTime", new SetFormProperty(new Size(150, 16), new Point(290, 427), 9.75, false));
            ScanFormUI.Add("comboReceiveTime", new SetFormProperty(new Size(60, 24), new Point(447, 422), 9.75, false));
            ScanFormUI.Add("labelSeconds", new SetFormProperty(new Size(60, 16), new Point(510, 427), 9.75, false));
        }
        #endregion ScanForm
        #region ScanAdveForm
        /// <summary>
        /// Entries run top to bottom: a 606 by 36 lblTitle at the origin, then a command row near y
        /// = 60 and a delay row near 108. Below are two 411-wide text boxes at 176 and 216, a
        /// keep-alive group from 255 to 323, a 2-pixel panel at 356, a 552-wide check box at 376,
        /// and three buttons at 422.
        /// </summary>
        public static void getScanAdveFormUI()
        {
            ScanAdveFormUI.Add("cekSystem", new SetFormProperty(new Size(552, 20), new Point(33, 376), 9.75, false));
            // lblNo, btnSave and btnUse use 14.25 points, like lblTitle. At x = 154, 350 and 466
            // they leave gaps of 16 and 14 pixels.
            ScanAdveFormUI.Add("lblNo", new SetFormProperty(new Size(102, 32), new Point(466, 422), 14.25, false));
            ScanAdveFormUI.Add("btnSave", new SetFormProperty(new Size(102, 32), new Point(350, 422), 14.25, false));
            ScanAdveFormUI.Add("btnUse", new SetFormProperty(new Size(180, 32), new Point(154, 422), 14.25, false));
            ScanAdveFormUI.Add("panel1", new SetFormProperty(new Size(546, 2), new Point(33, 356), 9, false));
            // txt1st and txt2nd share x = 148 and width 411 and sit 40 pixels apart vertically.
            // Their labels are at x = 38.
            ScanAdveFormUI.Add("txt2nd", new SetFormProperty(new Size(411, 21), new Point(148, 216), 9, false));
            ScanAdveFormUI.Add("txt1st", new SetFormProperty(new Size(411, 21), new Point(148, 176), 9, false));
            ScanAdveFormUI.Add("lbl2nd", new SetFormProperty(new Size(102, 16), new Point(38, 220), 9.75, false));
            ScanAdveFormUI.Add("lbl1st", new SetFormProperty(new Size(102, 16), new Point(38, 179), 9.75, false));
            ScanAdveFormUI.Add("lblSend", new SetFormProperty(new Size(351, 16), new Point(38, 151), 9.75, true));
            ScanAdveFormUI.Add("txtDelay", new SetFormProperty(new Size(66, 21), new Point(146, 108), 9, false));
            ScanAdveFormUI.Add("lblDelayS", new SetFormProperty(new Size(180, 15), new Point(224, 111), 9, false));
            ScanAdveFormUI.Add("lblDelay", new SetFormProperty(new Size(102, 32), new Point(28, 103), 9.75, false));
            // lblCmdS and lblDelayS both start at x = 224, after the 66-wide inputs at 146 that
            // end at 212.
            ScanAdveFormUI.Add("lblCmdS", new SetFormProperty(new Size(55, 15), new Point(224, 63), 9, false));
            ScanAdveFormUI.Add("comCmd", new SetFormProperty(new Size(66, 20), new Point(146, 60), 9, false));
            ScanAdveFormUI.Add("lblCmd", new SetFormProperty(new Size(102, 32), new Point(28, 55), 9.75, false));
            ScanAdveFormUI.Add("lblClose", new SetFormProperty(new Size(16, 16), new Point(580, 10), 9, false));
            ScanAdveFormUI.Add("lblTitle", new SetFormProperty(new Size(606, 36), new Point(0, 0), 14.25, false));
            ScanAdveFormUI.Add("lblKeepAlive", new SetFormProperty(new Size(351, 16), new Point(38, 255), 9.75, true));
            ScanAdveFormUI.Add("lblKeepAliveCmd", new SetFormProperty(new Size(102, 16), new Point(40, 287), 9.75, false));
            // The keep-alive inputs sit at x = 148 with labels at x = 40, two pixels right of the
            // 146 and 38 pair above. lblIntervalS starts at 217, right after txtInterval ends at
            // 214.
            ScanAdveFormUI.Add("txtKeepAliveCmd", new SetFormProperty(new Size(411, 21), new Point(148, 287), 9, false));
            ScanAdveFormUI.Add("lblKeepAliveInv", new SetFormProperty(new Size(102, 16), new Point(40, 321), 9.75, false));
            ScanAdveFormUI.Add("txtInterval", new SetFormProperty(new Size(66, 21), new Point(148, 319), 9, false));
            ScanAdveFormUI.Add("lblIntervalS", new SetFormProperty(new Size(180, 15), new Point(217, 323), 9, false));
        }
        #endregion ScanAdveForm
        #region MessageForm
        /// <summary>
        /// The three 72 by 26 bold labels on y = 164 are lblConfirm at 94, lblOK at 157 and
        /// lblCancel at 221.
        /// </summary>
        public static void getMessageFormUI()
        {
            MesageFormUI.Add("pnlContainer", new SetFormProperty(new Size(386, 206), new Point(-3, -3), 10, false));
            MesageFormUI.Add("lblLink", new SetFormProperty(new Size(149, 16), new Point(118, 137), 9.75, false));
            MesageFormUI.Add("lblCancel", new SetFormProperty(new Size(72, 26), new Point(221, 164), 9.75, true));
            MesageFormUI.Add("pictureBox1", new SetFormProperty(new Size(90, 90), new Point(36, 61), 10, false));
            MesageFormUI.Add("lblConfirm", new SetFormProperty(new Size(72, 26), new Point(94, 164), 9.75, true));
            // 233 by 95 at (140, 58), to the right of the 90-pixel pictureBox1, which ends at 126.
            MesageFormUI.Add("lblMessageInfo", new SetFormProperty(new Size(233, 95), new Point(140, 58), 9.75, false));
            MesageFormUI.Add("lblTitle", new SetFormProperty(new Size(381, 34), new Point(3, 3), 12, true));
            MesageFormUI.Add("lblOK", new SetFormProperty(new Size(72, 26), new Point(157, 164), 9.75, true));
        }
        #endregion MessageForm
        #region WaitForm
        /// <summary>
        /// pnlContainer matches the 386 by 206 at (-3, -3) of MesageFormUI. Here even the container
        /// and picture entries carry a 12-point font.
        /// </summary>
        public static void getWaitFormUI()
        {
            WaitFormUI.Add("lblMessageInfo", new SetFormProperty(new Size(295, 60), new Point(48, 135), 9.75, false));
            WaitFormUI.Add("lblTitle", new SetFormProperty(new Size(381, 34), new Point(3, 3), 12, true));
            // A 48 by 48 picture at (169, 72), inside the 386-wide container.
            WaitFormUI.Add("pictureBox", new SetFormProperty(new Size(48, 48), new Point(169, 72), 12, false));
            WaitFormUI.Add("pictureBox1", new SetFormProperty(new Size(90, 90), new Point(15, 35), 12, false));
            WaitFormUI.Add("pnlContainer", new SetFormProperty(new Size(386, 206), new Point(-3, -3), 12, false));
        }
        #endregion WaitForm
        #region IRTipForm
        /// <summary>
        /// The container entry, named panel, is 264 by 412 and starts at x = -3. labelText covers
        /// its top 34 pixels in 11.25-point bold.
        /// </summary>
        public static void getIRTipFormUI()
        {
            // 168 by 17 at 8.25 points, the same size and font as the checkBox entry in
            // WelcomeFormUI, but at a different location.
            IRTipFormUI.Add("checkBox", new SetFormProperty(new Size(168, 17), new Point(30, 365), 8.25, false));
            IRTipFormUI.Add("label", new SetFormProperty(new Size(247, 53), new Point(14, 248), 9.75, false));
            IRTipFormUI.Add("labelOk", new SetFormProperty(new Size(76, 30), new Point(91, 312), 9.75, true));
            IRTipFormUI.Add("labelText", new SetFormProperty(new Size(259, 34), new Point(3, 0), 11.25, true));
            IRTipFormUI.Add("panel", new SetFormProperty(new Size(264, 412), new Point(-3, 0), 10, false));
            IRTipFormUI.Add("pictureBox", new SetFormProperty(new Size(200, 166), new Point(30, 56), 10, false));
        }
        #endregion IRTipForm
        #region IRMessageForm
        /// <summary>
        /// Five 72 by 26 bold labels share y = 163 at x = 26, 67, 120, 171 and 216. Neighbouring
        /// ranges overlap, for example labelRetry from 26 to 98 and labelOverwrite from 67 to 139.
        /// </summary>
        public static void getIRMessageFormUI()
        {
            IRMessageFormUI.Add("checkBox", new SetFormProperty(new Size(94, 20), new Point(13, 206), 9.75, false));
            IRMessageFormUI.Add("labelCancel", new SetFormProperty(new Size(72, 26), new Point(216, 163), 9, true));
            IRMessageFormUI.Add("labelOverwrite", new SetFormProperty(new Size(72, 26), new Point(67, 163), 9, true));
            IRMessageFormUI.Add("labelRetry", new SetFormProperty(new Size(72, 26), new Point(26, 163), 9, true));
            IRMessageFormUI.Add("labelSkip", new SetFormProperty(new Size(72, 26), new Point(120, 163), 9, true));
            // labelText, 36 tall at y = 63, is followed by lblMessageInfo at y = 102 in the same x
            // = 132 column, both 138 wide.
            IRMessageFormUI.Add("labelText", new SetFormProperty(new Size(138, 36), new Point(132, 63), 9.75, true));
            IRMessageFormUI.Add("lblCancel", new SetFormProperty(new Size(72, 26), new Point(171, 163), 9, true));
            IRMessageFormUI.Add("lblMessageInfo", new SetFormProperty(new Size(138, 51), new Point(132, 102), 9.75, false));
            // 307 by 30 at (1, 1), narrower than the 381-wide titles in the other message-style
            // tables.
            IRMessageFormUI.Add("lblTitle", new SetFormProperty(new Size(307, 30), new Point(1, 1), 12, true));
            IRMessageFormUI.Add("pictureBox1", new SetFormProperty(new Size(90, 90), new Point(26, 63), 12, false));
        }
        #endregion IRMessageForm
        #region EditHTTPCommandForm
        /// <summary>
        /// Four stacked sections (Uri, Param, Header, Body) each have a label pair, a 24-pixel
        /// picture, a clear button and two 300-wide edit entries at x = 11 and 315. The edit
        /// heights are 21, 42, 84 and 84, starting at y = 107, 165, 244 and 365.
        /// </summary>
        public static void getEditHTTPCommandFormUI()
        {
            // labelTitle and pictureBox3 both start at (1, 1) and are 625 wide.
            EditHTTPCommandFormUI.Add("labelTitle", new SetFormProperty(new Size(625, 36), new Point(1, 1), 14, false));
            EditHTTPCommandFormUI.Add("labelSecurity", new SetFormProperty(new Size(52, 15), new Point(8, 49), 9.75, false));
            EditHTTPCommandFormUI.Add("comboboxSecurity", new SetFormProperty(new Size(67, 23), new Point(66, 44), 9, false));
            EditHTTPCommandFormUI.Add("labelMethod", new SetFormProperty(new Size(59, 15), new Point(139, 48), 9.75, false));
            EditHTTPCommandFormUI.Add("comboboxMethod", new SetFormProperty(new Size(82, 23), new Point(204, 44), 9, false));
            // Four 16-pixel entries on y = 48 at x = 533, 555, 577 and 599, 22 apart. btnClose
            // reuses x = 599 at y = 12. btnUnsertEnter is the only bold one.
            EditHTTPCommandFormUI.Add("btnInsertEdit", new SetFormProperty(new Size(16, 16), new Point(533, 48), 9.75, false));
            EditHTTPCommandFormUI.Add("btnInsertDropMenu", new SetFormProperty(new Size(16, 16), new Point(555, 48), 9.75, false));
            EditHTTPCommandFormUI.Add("btnUnsertEnter", new SetFormProperty(new Size(16, 16), new Point(577, 48), 9.75, true));
            EditHTTPCommandFormUI.Add("btnEscapesList", new SetFormProperty(new Size(16, 16), new Point(599, 48), 9.75, false));
            EditHTTPCommandFormUI.Add("btnClose", new SetFormProperty(new Size(16, 16), new Point(599, 12), 9.75, false));
            EditHTTPCommandFormUI.Add("labelUriName", new SetFormProperty(new Size(102, 16), new Point(8, 87), 9.75, false));
            // Each picWarning entry sits at x = 287, so its 24-pixel width ends at 311, where the
            // matching Cmd label starts.
            EditHTTPCommandFormUI.Add("picWarningUri", new SetFormProperty(new Size(24, 24), new Point(287, 83), 9.75, false));
            EditHTTPCommandFormUI.Add("labelUriCmd", new SetFormProperty(new Size(80, 16), new Point(311, 87), 9.75, false));
            // The clear buttons are 75 wide at x = 539 or 540, ending at 614 or 615. The edit
            // entries on the right end at 615 (315 + 300).
            EditHTTPCommandFormUI.Add("btnClearUri", new SetFormProperty(new Size(75, 16), new Point(539, 87), 9.75, false));
            EditHTTPCommandFormUI.Add("editUriName", new SetFormProperty(new Size(300, 21), new Point(11, 107), 9.75, false));
            EditHTTPCommandFormUI.Add("editUriCmd", new SetFormProperty(new Size(300, 21), new Point(315, 107), 9.75, false));
            EditHTTPCommandFormUI.Add("labelParamName", new SetFormProperty(new Size(102, 16), new Point(8, 146), 9.75, false));
            EditHTTPCommandFormUI.Add("picWarningParam", new SetFormProperty(new Size(24, 24), new Point(287, 141), 9.75, false));
            EditHTTPCommandFormUI.Add("labelParamCmd", new SetFormProperty(new Size(80, 16), new Point(311, 146), 9.75, false));
            EditHTTPCommandFormUI.Add("btnClearParam", new SetFormProperty(new Size(75, 16), new Point(540, 146), 9.75, false));
            // The Param edits are 42 tall from y = 165, ending at 207. The Header label row
            // follows at 225.
            EditHTTPCommandFormUI.Add("editParamName", new SetFormProperty(new Size(300, 42), new Point(11, 165), 9.75, false));
            EditHTTPCommandFormUI.Add("editParamCmd", new SetFormProperty(new Size(300, 42), new Point(315, 165), 9.75, false));
            EditHTTPCommandFormUI.Add("labelHeaderName", new SetFormProperty(new Size(102, 16), new Point(8, 225), 9.75, false));
            EditHTTPCommandFormUI.Add("picWarningHeader", new SetFormProperty(new Size(24, 24), new Point(287, 220), 9.75, false));
            EditHTTPCommandFormUI.Add("labelHeaderCmd", new SetFormProperty(new Size(80, 16), new Point(311, 225), 9.75, false));
            // 143 wide from x = 397, so it ends at 540, where btnClearHeader begins.
            EditHTTPCommandFormUI.Add("comboBoxContentType", new SetFormProperty(new Size(143, 23), new Point(397, 219), 9, false));
            EditHTTPCommandFormUI.Add("btnClearHeader", new SetFormProperty(new Size(75, 16), new Point(540, 222), 9.75, false));
            EditHTTPCommandFormUI.Add("editHeaderName", new SetFormProperty(new Size(300, 84), new Point(11, 244), 9.75, false));
            EditHTTPCommandFormUI.Add("editHeaderCmd", new SetFormProperty(new Size(300, 84), new Point(315, 244), 9.75, false));
            EditHTTPCommandFormUI.Add("labelBodyName", new SetFormProperty(new Size(102, 16), new Point(8, 346), 9.75, false));
            EditHTTPCommandFormUI.Add("picWarningBody", new SetFormProperty(new Size(24, 24), new Point(287, 341), 9.75, false));
            EditHTTPCommandFormUI.Add("labelBodyCmd", new SetFormProperty(new Size(80, 16), new Point(311, 346), 9.75, false));
            EditHTTPCommandFormUI.Add("btnClearBody", new SetFormProperty(new Size(75, 16), new Point(539, 346), 9.75, false));
            EditHTTPCommandFormUI.Add("editBodyName", new SetFormProperty(new Size(300, 84), new Point(11, 365), 9.75, false));
            EditHTTPCommandFormUI.Add("editBodyCmd", new SetFormProperty(new Size(300, 84), new Point(315, 365), 9.75, false));
            // btnSave and btnCancel use 14.25 points at y = 462. The last edit entries end above
            // them at 449 (365 + 84).
            EditHTTPCommandFormUI.Add("btnSave", new SetFormProperty(new Size(102, 32), new Point(404, 462), 14.25, false));
            EditHTTPCommandFormUI.Add("btnCancel", new SetFormProperty(new Size(102, 32), new Point(512, 462), 14.25, false));
            // pictureBox1 and pictureBox2 share location (5, 40) and width 617. pictureBox2 is 416
            // tall and ends at 456, six pixels above the buttons at 462.
            EditHTTPCommandFormUI.Add("pictureBox1", new SetFormProperty(new Size(617, 31), new Point(5, 40), 9, false));
            EditHTTPCommandFormUI.Add("pictureBox2", new SetFormProperty(new Size(617, 416), new Point(5, 40), 9, false));
            EditHTTPCommandFormUI.Add("pictureBox3", new SetFormProperty(new Size(625, 501), new Point(1, 1), 9, false));
            // At (397, 343), on the same row as labelBodyCmd at 346. It ends at 493, before
            // btnClearBody at 539.
            EditHTTPCommandFormUI.Add("checkBoxApplyJson", new SetFormProperty(new Size(96, 19), new Point(397, 343), 9, false));
        }
        #endregion EditHTTPCommandForm
    }
}
