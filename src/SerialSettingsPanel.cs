/*
 * Links the serial settings in a SerialCfgModel to six drop-down lists and writes the user's picks
 * back into that model. The constructor stores the model and advanced settings, builds code lists
 * whose positions match the combo item order, then selects each combo's entry from the model. Each
 * SelectionChangeCommitted handler turns the selected index into a code string and compares it
 * with the model. Only when they differ does it raise notifyCfgChangeEvent(true) and store the
 * code. The Advanced and Listen buttons open modal dialogs, and Listen keeps its result only when
 * the dialog returns OK and reports a save.
 */
using Database_Generator;
using Database_Generator.DataModel;
using Database_Generator.EditMessages;
using Database_Generator.Helper;
using DataBase_Generator;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Database_Generator
{
    public class SerialSettingsPanel : System.Windows.Forms.UserControl
    {
        #region Struct Definiton
        /// <summary>
        /// The settings object that the selection handlers write into directly; it may be replaced
        /// by the advanced dialog through the ref argument.
        /// </summary>
        private SerialCfgModel m_serialCfg;
        private AdvancedCfg m_advancedCfg;

        /// <summary>
        /// These lists run parallel to the combo items: index i of a list is the stored code for
        /// item i, e.g. comboParity item 1 "Even" maps to parity_List[1] "e". type_List holds only
        /// the digits, and "rs" is prepended when writing.
        /// </summary>
        private String[] baud_List;
        private String[] stopBitList;
        private String[] dataBitList;
        private String[] parity_List;
        private String[] flow_List;
        private String[] type_List;
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnAdv;
        private System.Windows.Forms.Label labelBaud;
        private System.Windows.Forms.Label labelDataBit;
        private System.Windows.Forms.Label labelStopBit;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelFlowControl;
        private System.Windows.Forms.Label labelParity;
        private System.Windows.Forms.ComboBox comboBaud;
        private System.Windows.Forms.ComboBox comboType;
        private System.Windows.Forms.ComboBox comboFlowControl;
        private System.Windows.Forms.ComboBox comboParity;
        private System.Windows.Forms.ComboBox comboStopBit;
        private System.Windows.Forms.ComboBox comboDataBit;
        private System.Windows.Forms.Button btnListen;


        #region Delegate Event Declaration
        /// <summary>
        /// Raised with true by every combo handler that changes a value, and with the advanced
        /// dialog's own flag when that dialog reports back.
        /// </summary>
        public event ChangeCfgDelegate notifyCfgChangeEvent;
        #endregion
        #region Control Handling
        public void SettingInit()
        {
            // This runs before the lists exist and picks the designer item "9600" as a starting
            // value. FunctionControlInit later overrides it from the model.
            comboBaud.SelectedIndex = 5;


            baud_List = new String[10] { "300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
            stopBitList = new String[2] { "1", "2" };
            comboStopBit.SelectedIndex = 0;
            dataBitList = new String[2] { "7", "8" };
            comboDataBit.SelectedIndex = 0;

            comboParity.SelectedIndex = 0;
            parity_List = new String[3] { "n", "e", "o" };

            comboFlowControl.SelectedIndex = 0;
            flow_List = new String[2] { "n", "h" };

            //Type
            type_List = new String[3] { "232", "422", "485" };
        }

        public AdvancedCfg GetAdvancedCfg()
        {
            return m_advancedCfg;
        }
        #endregion
        #region Multi Language
        

        Language lang = new Language();
        #endregion
        /// <summary>
        /// Builds only the controls; the lists and the model stay null, so the selection handlers
        /// rely on the two-argument constructor.
        /// </summary>
        public SerialSettingsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Add for adjust DPI
        /// </summary>
        public SerialSettingsPanel(ref SerialCfgModel serialCfg, ref AdvancedCfg advCfg)
        {
            InitializeComponent();
            DpiScaleUtils.AdjustFontSizeDpi(this);

            m_serialCfg = serialCfg;
            m_advancedCfg = advCfg;
            // SettingInit must come first, because FunctionControlInit looks values up in the
            // lists it creates.
            SettingInit();
            FunctionControlInit();
        }


        private void btnAdv_Click(object sender, EventArgs e)
        {
            // Passing the field by ref lets the dialog replace m_serialCfg itself, not just edit
            // it.
            using(SerialAdvanced serialAdv = new SerialAdvanced(ref m_serialCfg))
            {
                serialAdv.notifyAdvancedChangeEvent += setAdvancedChanged;
                serialAdv.ShowDialog();
            }
        }

        /// <summary>
        /// Forwards the dialog's flag unchanged, so false can reach the parent here, unlike the
        /// combo handlers.
        /// </summary>
        private void setAdvancedChanged(bool bChanged)
        {
            notifyCfgChangeEvent.Invoke(bChanged);
        }

        void _child_NotifyParentEvent(CfgModel cfgModel)
        {
            Console.WriteLine("\n");
            Console.WriteLine("Parent : Key Pressed In Child");
            // Throws InvalidCastException if the model passed in is not a SerialCfgModel.
            m_serialCfg = (SerialCfgModel)cfgModel;
        }

        private void FunctionControlInit()
        {
            comboBaud.SelectedValue = m_serialCfg.defaultBaudRate;
            comboDataBit.SelectedValue = m_serialCfg.dataBit;
            comboParity.SelectedValue = m_serialCfg.parityBit;
            comboStopBit.SelectedValue = m_serialCfg.stopBit;
            comboFlowControl.SelectedValue = m_serialCfg.flowControl;
            comboType.SelectedValue = m_serialCfg.duplexMode;
            //set serial comobox
            int index = 0;
            // The index lookups do the actual selection. A model value not in the list falls back
            // to index 0, e.g. a baud rate of "14400" shows as 300.
            index = GetComboIndex(baud_List, m_serialCfg.defaultBaudRate);
            comboBaud.SelectedIndex = index;
            index = GetComboIndex(dataBitList, m_serialCfg.dataBit);
            comboDataBit.SelectedIndex = index;
            index = GetComboIndex(parity_List, m_serialCfg.parityBit);
            comboParity.SelectedIndex = index;
            index = GetComboIndex(stopBitList, m_serialCfg.stopBit);
            comboStopBit.SelectedIndex = index;
            index = GetComboIndex(flow_List, m_serialCfg.flowControl);
            comboFlowControl.SelectedIndex = index;
            index = GetComboTypeIndex(type_List, m_serialCfg.duplexMode);
            comboType.SelectedIndex = index;
        }
        #region Get Combox Index
        /// <summary>
        /// Uses exact, case-sensitive string equality and returns the first match. A null or
        /// unknown value also yields 0, which cannot be told apart from a real match on the first
        /// entry.
        /// </summary>
        public int GetComboIndex(String[] list, String value)
        {
            for (int i = 0; i < list.Length; ++i)
            {
                if (list[i] == value)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses a substring match, so a stored "rs485" finds "485" at index 2. The first contained
        /// entry wins, and a null value throws from Contains.
        /// </summary>
        public int GetComboTypeIndex(String[] list, String value)
        {
            for (int i = 0; i < list.Length; ++i)
            {
                if (value.Contains(list[i]))
                {
                    return i;
                }
            }

            return 0;
        }
        #endregion

        private void comboBaud_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // For example, picking the last item gives index 9 and code "115200". The event fires
            // before the model is updated, so subscribers still see the old value while they run.
            string cBox = baud_List[comboBaud.SelectedIndex];
            if (cBox.Equals(m_serialCfg.defaultBaudRate) == false)
            {
                notifyCfgChangeEvent(true);
                m_serialCfg.defaultBaudRate = cBox;
            }
        }

        private void comboDataBit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string cBox = dataBitList[comboDataBit.SelectedIndex];
            if (cBox.Equals(m_serialCfg.dataBit) == false)
            {
                notifyCfgChangeEvent(true);
                m_serialCfg.dataBit = cBox;
            }
        }

        private void comboStopBit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string cBox = stopBitList[comboStopBit.SelectedIndex];
            if (cBox.Equals(m_serialCfg.stopBit) == false)
            {
                notifyCfgChangeEvent(true);
                m_serialCfg.stopBit = cBox;
            }
        }

        private void comboParity_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string cBox = parity_List[comboParity.SelectedIndex];
            if (cBox.Equals(m_serialCfg.parityBit) == false)
            {
                notifyCfgChangeEvent(true);
                m_serialCfg.parityBit = cBox;
            }
        }

        private void comboFlowControl_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The global is cleared on every commit, even when the selection matches the stored
            // value.
            GlobalHelper.SERIAL_VK2100IP = string.Empty; // clear VK2100 IP ; prepare update new VK2100 IP
            string cBox = flow_List[comboFlowControl.SelectedIndex];
            if (cBox.Equals(m_serialCfg.flowControl) == false)
            {
                notifyCfgChangeEvent(true);
                m_serialCfg.flowControl = cBox;
            }
        }

        private void comboType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            GlobalHelper.SERIAL_VK2100IP = string.Empty; // clear VK2100 IP ; prepare update new VK2100 IP
            // For example, index 1 builds "rs422", the form that GetComboTypeIndex matches again
            // when the panel is reloaded.
            string cBox = "rs" + type_List[comboType.SelectedIndex];
            if (cBox.Equals(m_serialCfg.duplexMode) == false)
            {
                notifyCfgChangeEvent(true);
                m_serialCfg.duplexMode = cBox;
            }
        }


        /// <summary>
        /// Replaces the designer's English captions with text from the language table. It runs on
        /// Load and can be called again after the language changes.
        /// </summary>
        public void TranslateUIMultiLanguage()
        {
            labelBaud.Text = lang.GetString(English_Mapping_Table.BAUD_RATE);
            btnAdv.Text = lang.GetString(English_Mapping_Table.ADVANCED);
            labelDataBit.Text = lang.GetString(English_Mapping_Table.DATA_BIT);
            labelStopBit.Text = lang.GetString(English_Mapping_Table.STOP_BIT);
            labelParity.Text = lang.GetString(English_Mapping_Table.PARITY);
            labelFlowControl.Text = lang.GetString(English_Mapping_Table.FLOW_CONTROL);
            labelType.Text = lang.GetString(English_Mapping_Table.MODE);
            btnListen.Text = lang.GetString(English_Mapping_Table.LISTEN);
        }
        private void SerialSettingsPanel_Load(object sender, EventArgs e)
        {

            TranslateUIMultiLanguage();
        }

        #region Action for Listen
        private void btnListen_Click(object sender, EventArgs e)
        {
            using (EditListenForm editMessagesForm = new EditListenForm(ref m_advancedCfg))
            {
                var result = editMessagesForm.ShowDialog();
                // On cancel or close, neither the field nor the parent is touched.
                if (result != System.Windows.Forms.DialogResult.OK) return;

                var isSave = editMessagesForm.isSave;
                var cfg = editMessagesForm.m_advancedCfg;
                // The dialog's m_advancedCfg is adopted only when it reports a save. After that,
                // GetAdvancedCfg returns the new object and the parent is told of the change.
                if (isSave)
                {
                    m_advancedCfg = cfg;
                    notifyCfgChangeEvent(true);
                }

            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Items order of each combo set here must match the index order of the code lists in
        /// SettingInit, or selections will map to the wrong codes.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAdv = new System.Windows.Forms.Button();
            this.labelBaud = new System.Windows.Forms.Label();
            this.labelDataBit = new System.Windows.Forms.Label();
            this.labelStopBit = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelFlowControl = new System.Windows.Forms.Label();
            this.labelParity = new System.Windows.Forms.Label();
            this.comboBaud = new System.Windows.Forms.ComboBox();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.comboFlowControl = new System.Windows.Forms.ComboBox();
            this.comboParity = new System.Windows.Forms.ComboBox();
            this.comboStopBit = new System.Windows.Forms.ComboBox();
            this.comboDataBit = new System.Windows.Forms.ComboBox();
            this.btnListen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnAdv
            // 
            this.btnAdv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnAdv.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAdv.Location = new System.Drawing.Point(141, 184);
            this.btnAdv.Name = "btnAdv";
            this.btnAdv.Size = new System.Drawing.Size(96, 26);
            this.btnAdv.TabIndex = 41;
            this.btnAdv.Text = "Advanced";
            this.btnAdv.UseVisualStyleBackColor = true;
            this.btnAdv.Click += new System.EventHandler(this.btnAdv_Click);
            // 
            // labelBaud
            // 
            this.labelBaud.AutoSize = true;
            this.labelBaud.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelBaud.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelBaud.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBaud.Location = new System.Drawing.Point(3, 5);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Size = new System.Drawing.Size(72, 16);
            this.labelBaud.TabIndex = 34;
            this.labelBaud.Text = "Baud Rate";
            this.labelBaud.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDataBit
            // 
            this.labelDataBit.AutoSize = true;
            this.labelDataBit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelDataBit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelDataBit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDataBit.Location = new System.Drawing.Point(3, 36);
            this.labelDataBit.Name = "labelDataBit";
            this.labelDataBit.Size = new System.Drawing.Size(55, 16);
            this.labelDataBit.TabIndex = 37;
            this.labelDataBit.Text = "Data Bit";
            this.labelDataBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStopBit
            // 
            this.labelStopBit.AutoSize = true;
            this.labelStopBit.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelStopBit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelStopBit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelStopBit.Location = new System.Drawing.Point(3, 66);
            this.labelStopBit.Name = "labelStopBit";
            this.labelStopBit.Size = new System.Drawing.Size(55, 16);
            this.labelStopBit.TabIndex = 25;
            this.labelStopBit.Text = "Stop Bit";
            this.labelStopBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelType.Location = new System.Drawing.Point(3, 157);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(43, 16);
            this.labelType.TabIndex = 26;
            this.labelType.Text = "Mode";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFlowControl
            // 
            this.labelFlowControl.AutoSize = true;
            this.labelFlowControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelFlowControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelFlowControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFlowControl.Location = new System.Drawing.Point(3, 127);
            this.labelFlowControl.Name = "labelFlowControl";
            this.labelFlowControl.Size = new System.Drawing.Size(81, 16);
            this.labelFlowControl.TabIndex = 31;
            this.labelFlowControl.Text = "Flow Control";
            this.labelFlowControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelParity
            // 
            this.labelParity.AutoSize = true;
            this.labelParity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelParity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelParity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelParity.Location = new System.Drawing.Point(3, 96);
            this.labelParity.Name = "labelParity";
            this.labelParity.Size = new System.Drawing.Size(42, 16);
            this.labelParity.TabIndex = 30;
            this.labelParity.Text = "Parity";
            this.labelParity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBaud
            // 
            this.comboBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBaud.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBaud.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comboBaud.FormattingEnabled = true;
            this.comboBaud.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comboBaud.Location = new System.Drawing.Point(107, 2);
            this.comboBaud.Margin = new System.Windows.Forms.Padding(0);
            this.comboBaud.Name = "comboBaud";
            this.comboBaud.Size = new System.Drawing.Size(157, 24);
            this.comboBaud.TabIndex = 29;
            this.comboBaud.SelectionChangeCommitted += new System.EventHandler(this.comboBaud_SelectionChangeCommitted);
            // 
            // comboType
            // 
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comboType.FormattingEnabled = true;
            this.comboType.Items.AddRange(new object[] {
            "RS232",
            "RS422",
            "RS485"});
            this.comboType.Location = new System.Drawing.Point(107, 154);
            this.comboType.Margin = new System.Windows.Forms.Padding(0);
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size(157, 24);
            this.comboType.TabIndex = 40;
            this.comboType.SelectionChangeCommitted += new System.EventHandler(this.comboType_SelectionChangeCommitted);
            // 
            // comboFlowControl
            // 
            this.comboFlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFlowControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboFlowControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comboFlowControl.FormattingEnabled = true;
            this.comboFlowControl.Items.AddRange(new object[] {
            "None",
            "CTS/RTS"});
            this.comboFlowControl.Location = new System.Drawing.Point(107, 124);
            this.comboFlowControl.Margin = new System.Windows.Forms.Padding(0);
            this.comboFlowControl.Name = "comboFlowControl";
            this.comboFlowControl.Size = new System.Drawing.Size(157, 24);
            this.comboFlowControl.TabIndex = 39;
            this.comboFlowControl.SelectionChangeCommitted += new System.EventHandler(this.comboFlowControl_SelectionChangeCommitted);
            // 
            // comboParity
            // 
            this.comboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboParity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboParity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comboParity.FormattingEnabled = true;
            this.comboParity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.comboParity.Location = new System.Drawing.Point(107, 93);
            this.comboParity.Margin = new System.Windows.Forms.Padding(0);
            this.comboParity.Name = "comboParity";
            this.comboParity.Size = new System.Drawing.Size(157, 24);
            this.comboParity.TabIndex = 38;
            this.comboParity.SelectionChangeCommitted += new System.EventHandler(this.comboParity_SelectionChangeCommitted);
            // 
            // comboStopBit
            // 
            this.comboStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStopBit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboStopBit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comboStopBit.FormattingEnabled = true;
            this.comboStopBit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboStopBit.Location = new System.Drawing.Point(107, 63);
            this.comboStopBit.Margin = new System.Windows.Forms.Padding(0);
            this.comboStopBit.Name = "comboStopBit";
            this.comboStopBit.Size = new System.Drawing.Size(157, 24);
            this.comboStopBit.TabIndex = 36;
            this.comboStopBit.SelectionChangeCommitted += new System.EventHandler(this.comboStopBit_SelectionChangeCommitted);
            // 
            // comboDataBit
            // 
            this.comboDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDataBit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboDataBit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comboDataBit.FormattingEnabled = true;
            this.comboDataBit.Items.AddRange(new object[] {
            "7",
            "8"});
            this.comboDataBit.Location = new System.Drawing.Point(107, 33);
            this.comboDataBit.Margin = new System.Windows.Forms.Padding(0);
            this.comboDataBit.Name = "comboDataBit";
            this.comboDataBit.Size = new System.Drawing.Size(157, 24);
            this.comboDataBit.TabIndex = 32;
            this.comboDataBit.SelectionChangeCommitted += new System.EventHandler(this.comboDataBit_SelectionChangeCommitted);
            // 
            // btnListen
            // 
            this.btnListen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnListen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnListen.Location = new System.Drawing.Point(31, 184);
            this.btnListen.Name = "btnListen";
            this.btnListen.Size = new System.Drawing.Size(96, 26);
            this.btnListen.TabIndex = 42;
            this.btnListen.Text = "Listen";
            this.btnListen.UseVisualStyleBackColor = true;
            this.btnListen.Click += new System.EventHandler(this.btnListen_Click);
            // 
            // SerialSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnListen);
            this.Controls.Add(this.btnAdv);
            this.Controls.Add(this.labelBaud);
            this.Controls.Add(this.labelDataBit);
            this.Controls.Add(this.labelStopBit);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.labelFlowControl);
            this.Controls.Add(this.labelParity);
            this.Controls.Add(this.comboBaud);
            this.Controls.Add(this.comboType);
            this.Controls.Add(this.comboFlowControl);
            this.Controls.Add(this.comboParity);
            this.Controls.Add(this.comboStopBit);
            this.Controls.Add(this.comboDataBit);
            this.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SerialSettingsPanel";
            this.Size = new System.Drawing.Size(270, 220);
            this.Load += new System.EventHandler(this.SerialSettingsPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }


}
