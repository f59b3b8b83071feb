/*
 * Edits one HTTP command. HTTPConfig takes an HTTPConfigData and a parent control, then fills the
 * security, method and content type boxes and the four name/command pairs on Load. The user can
 * insert bracket placeholders and backslash escapes into whichever command box has focus. On save,
 * every control is copied into a fresh HTTPConfigData and endEdit validates each command and
 * compares placeholder counts. Only when all checks pass is the new data handed to the parent
 * SerialControl and the dialog closed. The parent also supplies the command validator, so save
 * needs it to be a SerialControl.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using DataBase_Generator;

namespace Database_Generator
{
    public partial class HTTPConfig : Form
    {
        //Drag window around manully, usuing form_mouseMove event
        private bool beginMove = false;
        /// <summary>
        /// Screen cursor position at the last drag step; MouseMove moves the form by the difference
        /// and then stores the new position, so each step applies only the newest movement.
        /// </summary>
        private int currentXPosition;
        private int currentYPosition;
        /// <summary>
        /// Parent window given to the constructor; it is cast to SerialControl both to validate
        /// commands and to receive the saved row.
        /// </summary>
        private Control parant = null;
        /// <summary>
        /// Set only by the content type handler, and true only when the first content type entry is
        /// selected.
        /// </summary>
        private bool bApplyJsonFormat = false;     // Default is not json format

        //For multi-language
        Language lang = new Language();

        //Data object
        HTTPConfigData data = new HTTPConfigData();

        /// <summary>
        /// When data is null, the field keeps the HTTPConfigData created at its declaration. A
        /// passed object is only read by this dialog, because save builds a new object instead.
        /// </summary>
        public HTTPConfig(Control parent, HTTPConfigData data = null)
        {
            InitializeComponent();

            this.parant = parent;
            if (data != null)
            {
                this.data = data;
            }
        }

        //Customized
        private void HTTPConfig_Load(object sender, EventArgs e)
        {
            // Order matters: texts come first, then GetOutMainUI sets sizes, positions and fonts,
            // then the fixed form size. Centering reads this.Size, so it must follow that, and the
            // controls are filled last.
            TranslateUIMultiLanguage();
            GetOutMainUI();
            //Dialog Size
            this.Size = new System.Drawing.Size(627, 503);

            // Centres over the main form: with MainFormX 100 and MainFormWidth 1227, X = 100 +
            // (1227 - 627) / 2 = 400; Y is worked out the same way from the 503 height.
            this.Location = new System.Drawing.Point(
                Convert.ToInt32((Program.MainFormX + (Program.MainFormWidth - this.Size.Width) / 2)),
                Convert.ToInt32((Program.MainFormY + (Program.MainFormHeight - this.Size.Height) / 2))
                );

            FunctionControlInit();
        }

        //Multi-language
        public void TranslateUIMultiLanguage()
        {
            // Every label and button-like label is retranslated here; the combo box items and the
            // checkbox text keep their resource strings.
            labelTitle.Text = lang.GetString(English_Mapping_Table.EDIT_HTTP_CMD);

            labelSecurity.Text = lang.GetString(English_Mapping_Table.TYPE);
            labelMethod.Text = lang.GetString(English_Mapping_Table.METHOD);
            labelUriName.Text = lang.GetString(English_Mapping_Table.URI);
            labelUriCmd.Text = lang.GetString(English_Mapping_Table.COMMAND);
            labelParamName.Text = lang.GetString(English_Mapping_Table.PARAMETER);
            labelParamCmd.Text = lang.GetString(English_Mapping_Table.COMMAND);
            labelHeaderName.Text = lang.GetString(English_Mapping_Table.HEADER);
            labelHeaderCmd.Text = lang.GetString(English_Mapping_Table.COMMAND);
            labelBodyName.Text = lang.GetString(English_Mapping_Table.BODY);
            labelBodyCmd.Text = lang.GetString(English_Mapping_Table.COMMAND);
            btnSave.Text = lang.GetString(English_Mapping_Table.SAVE);
            btnCancel.Text = lang.GetString(English_Mapping_Table.CANCEL);
            btnClearUri.Text = lang.GetString(English_Mapping_Table.CLEAR);
            btnClearParam.Text = lang.GetString(English_Mapping_Table.CLEAR);
            btnClearHeader.Text = lang.GetString(English_Mapping_Table.CLEAR);
            btnClearBody.Text = lang.GetString(English_Mapping_Table.CLEAR);
        }

        //Set main UI
        private void GetOutMainUI()
        {
            string key = string.Empty;
            float size = 0;

            // Walks only the form's direct controls and looks each up in
            // Form_property.EditHTTPCommandFormUI by its Name, so every control added to the form
            // needs an entry there. The context menu items are not in this collection and are left
            // alone.
            foreach (Control c in this.Controls)
            {
                key = c.Name;
                c.Size = Form_property.EditHTTPCommandFormUI[key].m_Size;
                c.Location = Form_property.EditHTTPCommandFormUI[key].m_Point;

                // The stored font size is divided by Program.DPI; for example, 12 with a DPI value
                // of 1.5 gives an 8-point font.
                size = Convert.ToSingle((Form_property.EditHTTPCommandFormUI[key].m_FontSize) / Program.DPI);

                if (Form_property.EditHTTPCommandFormUI[key].m_FontBolder == true)
                {
                    c.Font = new System.Drawing.Font("Microsoft Sans Serif", size, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    c.Font = new System.Drawing.Font("Microsoft Sans Serif", size, System.Drawing.FontStyle.Regular);
                }
            }
        }

        #region CloseButton and title draggable
        private void btnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Title draggable
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; positions come from Cursor.Position in screen
            // coordinates, not from the event's label-relative coordinates.
            if (e.Button == MouseButtons.Left)
            {
                this.beginMove = true;

                //Record pos in x axis, y axis
                currentXPosition = Cursor.Position.X;
                currentYPosition = Cursor.Position.Y;
            }
        }

        private void lblTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.beginMove)
            {
                // Example: the cursor moves from X 500 to 510, so Left grows by 10 and 510 becomes
                // the new reference.
                this.Left += Cursor.Position.X - this.currentXPosition;
                this.Top += Cursor.Position.Y - this.currentYPosition;
                this.currentXPosition = Cursor.Position.X;
                this.currentYPosition = Cursor.Position.Y;
            }
        }

        private void lblTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                currentXPosition = 0;
                currentYPosition = 0;
                this.beginMove = false;
            }
        }
        #endregion

        /// <summary>
        /// Init all control here
        /// </summary>
        public void FunctionControlInit()
        {
            // Fills the controls from data; it runs from Load, after the constructor has chosen
            // which data object to use.
            editUriName.Text = data.action_name.uri;
            editUriCmd.Text = data.action_cmd.command.uri;
            editParamName.Text = data.action_name.param;
            editParamCmd.Text = data.action_cmd.command.param;
            editHeaderName.Text = data.action_name.header;
            editHeaderCmd.Text = data.action_cmd.command.header;
            editBodyName.Text = data.action_name.body;
            editBodyCmd.Text = data.action_cmd.command.body;

            // An empty setting selects the first entry. Otherwise FindString picks the first item
            // that begins with the stored text, and a value with no match gives index -1, which
            // leaves the drop-down list with nothing selected.
            if (data.action_cmd.setting.security.Equals(""))
            {
                comboboxSecurity.SelectedIndex = 0;
            }
            else
            {
                comboboxSecurity.SelectedIndex = comboboxSecurity.FindString(data.action_cmd.setting.security);
            }

            if (data.action_cmd.setting.method.Equals(""))
            {
                comboboxMethod.SelectedIndex = 0;
            }
            else
            {
                comboboxMethod.SelectedIndex = comboboxMethod.FindString(data.action_cmd.setting.method);
            }

            // The content type box is editable, so an empty setting just blanks the text and a
            // value not in the list is kept as free text.
            if (data.action_cmd.setting.contenttype.Equals(""))
            {
                this.comboBoxContentType.Text = "";
            }
            else
            {
                // Selecting an item here fires comboBoxContentType_SelectedIndexChanged, which may
                // tick the JSON checkbox.
                comboBoxContentType.SelectedIndex = comboBoxContentType.FindString(data.action_cmd.setting.contenttype);
                if (comboBoxContentType.SelectedIndex == -1)
                {
                    comboBoxContentType.Text = data.action_cmd.setting.contenttype;
                }
            }

            // Runs after the content type is set, so the stored flag overrides any tick the
            // selection handler made.
            checkBoxApplyJson.Checked = data.action_cmd.setting.applyJsonFormat; ;
        }

        private void btnSaveClick(object sender, EventArgs e)
        {
            // A new object is filled from the controls, so the data passed to the constructor is
            // never changed here and Cancel needs no rollback.
            HTTPConfigData currentData = new HTTPConfigData();

            #region Get Data
            currentData.action_name.uri = editUriName.Text;
            currentData.action_cmd.command.uri = editUriCmd.Text;
            currentData.action_name.param = editParamName.Text;
            currentData.action_cmd.command.param = editParamCmd.Text;
            currentData.action_name.header = editHeaderName.Text;
            currentData.action_cmd.command.header = editHeaderCmd.Text;
            currentData.action_name.body = editBodyName.Text;
            currentData.action_cmd.command.body = editBodyCmd.Text;

            // Security and method are drop-down lists, so Text is the chosen item; content type
            // Text may be anything the user typed.
            currentData.action_cmd.setting.security = comboboxSecurity.Text;
            currentData.action_cmd.setting.method = comboboxMethod.Text;
            currentData.action_cmd.setting.contenttype = comboBoxContentType.Text;
            currentData.action_cmd.setting.applyJsonFormat = checkBoxApplyJson.Checked;
            #endregion

            // On failure the dialog stays open with its warning icons and messages shown, and
            // nothing reaches the parent.
            if (!endEdit(currentData))
                return;

            //Modify with paraent window            
            SerialControl instance = parant as SerialControl;   //May null            

            // The parent replaces its current row with the new data; only after that is the dialog
            // closed.
            instance.SetCurrentRowData(currentData);
            this.Close();
        }

        /// <summary>
        /// Check the validation of the command
        /// </summary>
        /// <param name="pic">a warning icon</param>
        /// <param name="cmd">command to be checked</param>
        /// <param name="errorMsg">error massage</param>
        /// <returns>true: valid</returns>
        public bool checkCommand(PictureBox pic, string cmd, ref string errorMsg, bool bCheckJsonFormat)
        {
            // Only one check runs per command: the parent's isCmdValid in HTTP mode, or
            // GlobalHelper.CheckAndRestoreJson alone when bCheckJsonFormat is set. Either one
            // writes its message into errorMsg. The warning icon is shown exactly when the check
            // fails, so the return value is the icon's hidden state.
            SerialControl ser = parant as SerialControl; // Just reuse the isCmdValid function

            if (!bCheckJsonFormat)
            {
                // Use isCmdValid function to check             
                pic.Visible = !ser.isCmdValid(cmd, ref errorMsg, bIsHTTP: true);
            }
            else
            {
                // Use restore and check json format
                pic.Visible = !GlobalHelper.CheckAndRestoreJson(cmd, ref errorMsg);
            }

            return !pic.Visible;
        }

        // This function is to check command's validation
        // data is passed by reference
        public bool endEdit(HTTPConfigData data)
        {
            // Every check runs even after a failure, so all four warning icons are updated in one
            // pass; only the body uses the JSON check, and only when the checkbox is ticked.
            bool isChecked = true;
            bool isDataFormatCorrect = true;

            // errorMsg is shared by the four checks, and the set keeps each distinct message once,
            // so two commands failing the same way raise only one warning box.
            HashSet<string> cmdErrorMsgSet = new HashSet<string>();

            string errorMsg = "";

            /* Check each command */
            // "uri" command
            if (!checkCommand(picWarningUri, editUriCmd.Text, ref errorMsg, false))
            {
                cmdErrorMsgSet.Add(errorMsg);
                isChecked &= false;
            }

            if (!checkCommand(picWarningParam, editParamCmd.Text, ref errorMsg, false))
            {
                cmdErrorMsgSet.Add(errorMsg);
                isChecked &= false;
            }
            if (!checkCommand(picWarningHeader, editHeaderCmd.Text, ref errorMsg, false))
            {
                cmdErrorMsgSet.Add(errorMsg);
                isChecked &= false;
            }
            if (!checkCommand(picWarningBody, editBodyCmd.Text, ref errorMsg, checkBoxApplyJson.Checked))
            {
                cmdErrorMsgSet.Add(errorMsg);
                isChecked &= false;
            }

            /* Check If format correct */
            if (!checkFormat(picWarningUri, editUriName.Text, editUriCmd.Text, false))
            {
                isDataFormatCorrect = false;
            }

            if (!checkFormat(picWarningParam, editParamName.Text, editParamCmd.Text, false))
            {
                isDataFormatCorrect = false;
            }

            if (!checkFormat(picWarningHeader, editHeaderName.Text, editHeaderCmd.Text, false))
            {
                isDataFormatCorrect = false;
            }

            if (!checkFormat(picWarningBody, editBodyName.Text, editBodyCmd.Text, checkBoxApplyJson.Checked))
            {
                isDataFormatCorrect = false;
            }

            /* Show warning if any error if happened */
            // Show command error
            foreach (var v in cmdErrorMsgSet)
            {
                // Each distinct command error gets its own warning box, shown before the single
                // placeholder-count warning.
                GlobalHelper.ShowWarning(v, "Attention");
            }

            // Show format error
            if (!isDataFormatCorrect)
            {
                // The format warning text depends on the JSON checkbox because checkFormat counts
                // different brackets in that mode.
                if (checkBoxApplyJson.Checked)
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.FORMAT_ERROR_3), "Attention");
                else
                    GlobalHelper.ShowWarning(lang.GetString(English_Mapping_Table.FORMAT_ERROR_2), "Attention");
            }

            // The non-short-circuit & combines both results; the method returns true only when
            // every command is valid and every count matches.
            return (isChecked & isDataFormatCorrect);
        }

        /// <summary>
        /// Compares the '*' marks in a name with the placeholders in its command. Without JSON, '['
        /// and '(' both count: name "Set * to *" and command "a=()&amp;b=[]" give 1 + 1 = 2,
        /// matching the two stars. In JSON mode only '(' counts, so '[' is ignored. An empty name
        /// and command give 0 = 0 and pass.
        /// </summary>
        private bool checkFormat(PictureBox pic, string name, string cmd, bool bCheckJsonFormat)
        {
            bool isChecked = false;

            if (bCheckJsonFormat)
            {
                int nameCounter = GlobalHelper.GetAppearTimes(name, @"[\*]");
                int cmdCounter = GlobalHelper.GetAppearTimes(cmd, @"[\(]");

                isChecked = (nameCounter == cmdCounter);
            }
            else
            {
                int listCounter = GlobalHelper.FindPos(cmd, '[').Count;
                int appearCounter = GlobalHelper.GetAppearTimes(name, @"[\*]");
                int manualCounter = GlobalHelper.FindPos(cmd, '(').Count;

                isChecked = ((listCounter + manualCounter) == appearCounter);
            }
            // The icon is shown exactly when the counts differ.
            pic.Visible = !isChecked;
            return !pic.Visible;
        }

        /// <summary>
        ///  Insert via click function
        /// </summary>
        private void btnInsertEdit_Click(object sender, EventArgs e)
        {
            // Inserts "()" and puts the caret one character in, between the brackets, ready for
            // typing.
            ChangeTextBox("()", true, 1);   // Insert into command data            
        }

        private void btnInsertDropMenu_Click(object sender, EventArgs e)
        {
            ChangeTextBox("[]", true, 1);
        }

        /// <summary>
        /// The verbatim string inserts the four visible characters backslash, r, backslash, n, not
        /// a real line break; the escape menu items below work the same way.
        /// </summary>
        private void btnUnsertEnter_Click(object sender, EventArgs e)
        {
            ChangeTextBox(@"\r\n", false);
        }

        //------------------------------
        // The Escape sequence's inserting button and menu
        //------------------------------
        private void btnEscapesList_Click(object sender, EventArgs e)
        {
            // Opens the escape menu next to the button, offset from its top-left corner.
            this.contextMenuStrip.Show(this.btnEscapesList, new System.Drawing.Point(-47, 30));
        }

        private void MenuNull_Click(object sender, EventArgs e)
        {
            ChangeTextBox(@"\0", false);
        }

        private void MenuBell_Click(object sender, EventArgs e)
        {
            ChangeTextBox(@"\a", false);
        }

        private void MenuBackspace_Click(object sender, EventArgs e)
        {
            ChangeTextBox(@"\b", false);
        }

        private void MenuHorizontal_Click(object sender, EventArgs e)
        {
            ChangeTextBox(@"\t", false);   // Horizontal Tab
        }

        private void MenuLineFeed_Click(object sender, EventArgs e)
        {
            ChangeTextBox(@"\n", false);
        }

        private void MenuVertical_Click(object sender, EventArgs e)
        {
            ChangeTextBox(@"\v", false);
        }

        private void MenuReturn_Click(object sender, EventArgs e)
        {
            ChangeTextBox(@"\r", false);    // Carriage Return
        }

        private void MenuEscapel_Click(object sender, EventArgs e)
        {
            ChangeTextBox(@"\e", false);
        }

        private void MenuBackslash_Click(object sender, EventArgs e)
        {
            ChangeTextBox(@"\\", false);
        }

        /// <summary>
        /// Change the text box
        /// </summary>
        /// <param name="str">inserted string</param>
        /// <param name="isMenu">if is menu item clicked, then the cursor location should correct</param>
        /// <param name="count">correct count</param>
        public void ChangeTextBox(string str, bool isMenu, int count = 0)
        {
            // Offers the text to all four command boxes, and only the one holding focus takes it.
            // The buttons are labels, which cannot take focus, so the box the user was typing in
            // stays focused when one is clicked. Name boxes are not offered, so nothing is
            // inserted while one of them has focus.
            InsertTextFocused(this.editUriCmd, str, isMenu, count);
            InsertTextFocused(this.editParamCmd, str, isMenu, count);
            InsertTextFocused(this.editHeaderCmd, str, isMenu, count);
            InsertTextFocused(this.editBodyCmd, str, isMenu, count);
        }

        /// <summary>
        /// Insert string to the focused TextBox
        /// 
        /// Because the user may click other Textbox before typing next word
        /// that may get confused with which textbox should be inserted.
        /// </summary>
        /// <param name="str">string temp want to insert</param>
        private void InsertTextFocused(TextBox myTextBox, string str, bool isMenu, int count)
        {
            // Unfocused boxes return at once, which keeps ChangeTextBox from writing into every
            // box.
            if (!myTextBox.Focused)
            {
                return;
            }

            try
            {
                // Text goes in at SelectionStart, and any selected text is kept rather than
                // replaced. Example: "abcd" with the caret at 2 and "()" gives "ab()cd", and the
                // caret moves to 2 + 1 = 3. For @"\t" it moves to 2 + 2 = 4, after the insert.
                int cursor = myTextBox.SelectionStart;
                myTextBox.Text = myTextBox.Text.Substring(0, cursor)
                            + str
                            + myTextBox.Text.Substring(cursor, myTextBox.Text.Length - cursor);
                // Set the cursor at the middle of the bracket
                if (isMenu)
                {
                    // Reassigning Text resets the caret, so it is placed again explicitly.
                    myTextBox.Select(cursor + count, 0);
                }
                else
                {
                    myTextBox.Select(cursor + str.Length, 0);    // Set the cursor after inserted word
                }
            }
            catch (Exception ex)
            {
                // Any exception is only written to debug output and is not shown to the user.
                Debug.WriteLine(ex.Message);
            }
        }

        private void btnClearUri_Click(object sender, EventArgs e)
        {
            // Clears name and command together, so their placeholder counts stay equal (0 = 0);
            // the warning icon is left as it is until the next save.
            editUriName.Clear();
            editUriCmd.Clear();
        }

        private void btnClearParam_Click(object sender, EventArgs e)
        {
            editParamName.Clear();
            editParamCmd.Clear();
        }


        private void btnClearHeader_Click(object sender, EventArgs e)
        {
            editHeaderName.Clear();
            editHeaderCmd.Clear();
        }

        private void btnClearBody_Click(object sender, EventArgs e)
        {
            editBodyName.Clear();
            editBodyCmd.Clear();
        }

        private void comboBoxContentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox instance = sender as ComboBox;

            // Only the first content type entry ticks the JSON checkbox; picking any other entry
            // never clears it, so the user must untick it by hand.
            bApplyJsonFormat = (instance.SelectedIndex == 0) ? true : false;

            if (bApplyJsonFormat)
            {
                checkBoxApplyJson.Checked = true;
            }
        }

    }
}
