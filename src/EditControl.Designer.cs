namespace Database_Generator
{
    partial class EditControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditControl));
            this.panelTitle = new System.Windows.Forms.Panel();
            this.btnShowPanel = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textModel = new System.Windows.Forms.TextBox();
            this.textVersion = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panelCombo = new System.Windows.Forms.Panel();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBrand = new System.Windows.Forms.ComboBox();
            this.comboCategory = new System.Windows.Forms.ComboBox();
            this.checkSerial = new System.Windows.Forms.CheckBox();
            this.checkIR = new System.Windows.Forms.CheckBox();
            this.checkDO = new System.Windows.Forms.CheckBox();
            this.checkRelay = new System.Windows.Forms.CheckBox();
            this.checkEthernet = new System.Windows.Forms.CheckBox();
            this.btnSummary = new System.Windows.Forms.Button();
            this.toolTipEdit = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelEthernet = new System.Windows.Forms.Label();
            this.labelRelay = new System.Windows.Forms.Label();
            this.labelDO = new System.Windows.Forms.Label();
            this.labelIR = new System.Windows.Forms.Label();
            this.labelSerial = new System.Windows.Forms.Label();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.verticalSeperator = new System.Windows.Forms.PictureBox();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.showBtnPanel = new System.Windows.Forms.Panel();
            this.btnShow = new System.Windows.Forms.Button();
            this.panelTitle.SuspendLayout();
            this.panelCombo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.leftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalSeperator)).BeginInit();
            this.rightPanel.SuspendLayout();
            this.showBtnPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.panelTitle.Controls.Add(this.btnShowPanel);
            this.panelTitle.Controls.Add(this.btnCancel);
            this.panelTitle.Controls.Add(this.btnSaveAs);
            this.panelTitle.Controls.Add(this.btnSave);
            this.panelTitle.Controls.Add(this.labelTitle);
            resources.ApplyResources(this.panelTitle, "panelTitle");
            this.panelTitle.ForeColor = System.Drawing.SystemColors.Control;
            this.panelTitle.Name = "panelTitle";
            // 
            // btnShowPanel
            // 
            this.btnShowPanel.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnShowPanel, "btnShowPanel");
            this.btnShowPanel.Name = "btnShowPanel";
            this.btnShowPanel.UseVisualStyleBackColor = true;
            this.btnShowPanel.Click += new System.EventHandler(this.btnShowPanel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            this.btnSaveAs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.BackColor = System.Drawing.SystemColors.Control;
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelTitle.Name = "labelTitle";
            // 
            // textModel
            // 
            resources.ApplyResources(this.textModel, "textModel");
            this.textModel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.textModel.Name = "textModel";
            this.textModel.TextChanged += new System.EventHandler(this.textModel_TextChanged);
            this.textModel.Enter += new System.EventHandler(this.TextBoxModel_Enter);
            // 
            // textVersion
            // 
            resources.ApplyResources(this.textVersion, "textVersion");
            this.textVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.textVersion.Name = "textVersion";
            this.textVersion.Enter += new System.EventHandler(this.TextBoxVersion_Enter);
            this.textVersion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Version_KeyPress);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Name = "label2";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label11.Name = "label11";
            // 
            // panelCombo
            // 
            this.panelCombo.Controls.Add(this.settingsPanel);
            this.panelCombo.Controls.Add(this.pictureBox3);
            this.panelCombo.Controls.Add(this.label12);
            resources.ApplyResources(this.panelCombo, "panelCombo");
            this.panelCombo.Name = "panelCombo";
            this.panelCombo.TabStop = true;
            // 
            // settingsPanel
            // 
            resources.ApplyResources(this.settingsPanel, "settingsPanel");
            this.settingsPanel.Name = "settingsPanel";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label12.Name = "label12";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label15.Name = "label15";
            // 
            // comboBrand
            // 
            resources.ApplyResources(this.comboBrand, "comboBrand");
            this.comboBrand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comboBrand.FormattingEnabled = true;
            this.comboBrand.Name = "comboBrand";
            this.comboBrand.SelectedIndexChanged += new System.EventHandler(this.comboBrand_SelectedIndexChanged);
            this.comboBrand.TextUpdate += new System.EventHandler(this.comboBrand_TextUpdate);
            this.comboBrand.Enter += new System.EventHandler(this.ComboBrand_Enter);
            this.comboBrand.Leave += new System.EventHandler(this.ComboBrand_Leave);
            // 
            // comboCategory
            // 
            this.comboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboCategory, "comboCategory");
            this.comboCategory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comboCategory.FormattingEnabled = true;
            this.comboCategory.Name = "comboCategory";
            this.comboCategory.SelectedIndexChanged += new System.EventHandler(this.comboCategory_SelectedIndexChanged);
            this.comboCategory.TextUpdate += new System.EventHandler(this.comboCategory_TextUpdate);
            this.comboCategory.Enter += new System.EventHandler(this.ComboCategory_Enter);
            this.comboCategory.Leave += new System.EventHandler(this.ComboCategory_Leave);
            // 
            // checkSerial
            // 
            resources.ApplyResources(this.checkSerial, "checkSerial");
            this.checkSerial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.checkSerial.Name = "checkSerial";
            this.checkSerial.UseVisualStyleBackColor = true;
            this.checkSerial.Click += new System.EventHandler(this.CheckSerial_Click);
            this.checkSerial.Enter += new System.EventHandler(this.CheckSerial_Enter);
            // 
            // checkIR
            // 
            resources.ApplyResources(this.checkIR, "checkIR");
            this.checkIR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.checkIR.Name = "checkIR";
            this.checkIR.UseVisualStyleBackColor = true;
            this.checkIR.Click += new System.EventHandler(this.CheckIR_Click);
            this.checkIR.Enter += new System.EventHandler(this.CheckIR_Enter);
            // 
            // checkDO
            // 
            resources.ApplyResources(this.checkDO, "checkDO");
            this.checkDO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.checkDO.Name = "checkDO";
            this.checkDO.UseVisualStyleBackColor = true;
            this.checkDO.Click += new System.EventHandler(this.CheckDO_Click);
            this.checkDO.Enter += new System.EventHandler(this.CheckDO_Enter);
            // 
            // checkRelay
            // 
            resources.ApplyResources(this.checkRelay, "checkRelay");
            this.checkRelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.checkRelay.Name = "checkRelay";
            this.checkRelay.UseVisualStyleBackColor = true;
            this.checkRelay.Click += new System.EventHandler(this.CheckRelay_Click);
            this.checkRelay.Enter += new System.EventHandler(this.CheckRelay_Enter);
            // 
            // checkEthernet
            // 
            resources.ApplyResources(this.checkEthernet, "checkEthernet");
            this.checkEthernet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.checkEthernet.Name = "checkEthernet";
            this.checkEthernet.UseVisualStyleBackColor = true;
            this.checkEthernet.Click += new System.EventHandler(this.CheckEthernet_Click);
            this.checkEthernet.Enter += new System.EventHandler(this.CheckEthernet_Enter);
            // 
            // btnSummary
            // 
            this.btnSummary.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnSummary, "btnSummary");
            this.btnSummary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnSummary.Name = "btnSummary";
            this.btnSummary.UseVisualStyleBackColor = true;
            this.btnSummary.Click += new System.EventHandler(this.btnSummary_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // labelEthernet
            // 
            this.labelEthernet.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.labelEthernet, "labelEthernet");
            this.labelEthernet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labelEthernet.Name = "labelEthernet";
            this.labelEthernet.Click += new System.EventHandler(this.labelEthernet_Click);
            // 
            // labelRelay
            // 
            this.labelRelay.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.labelRelay, "labelRelay");
            this.labelRelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labelRelay.Name = "labelRelay";
            this.labelRelay.Click += new System.EventHandler(this.Relay_Click);
            // 
            // labelDO
            // 
            this.labelDO.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.labelDO, "labelDO");
            this.labelDO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labelDO.Name = "labelDO";
            this.labelDO.Click += new System.EventHandler(this.DO_Click);
            // 
            // labelIR
            // 
            this.labelIR.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.labelIR, "labelIR");
            this.labelIR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labelIR.Name = "labelIR";
            this.labelIR.Click += new System.EventHandler(this.IR_Click);
            // 
            // labelSerial
            // 
            this.labelSerial.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.labelSerial, "labelSerial");
            this.labelSerial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labelSerial.Name = "labelSerial";
            this.labelSerial.Click += new System.EventHandler(this.Serial_Click);
            // 
            // leftPanel
            // 
            resources.ApplyResources(this.leftPanel, "leftPanel");
            this.leftPanel.Controls.Add(this.label11);
            this.leftPanel.Controls.Add(this.btnSummary);
            this.leftPanel.Controls.Add(this.pictureBox4);
            this.leftPanel.Controls.Add(this.textModel);
            this.leftPanel.Controls.Add(this.label2);
            this.leftPanel.Controls.Add(this.label3);
            this.leftPanel.Controls.Add(this.label15);
            this.leftPanel.Controls.Add(this.label4);
            this.leftPanel.Controls.Add(this.panelCombo);
            this.leftPanel.Controls.Add(this.label5);
            this.leftPanel.Controls.Add(this.textVersion);
            this.leftPanel.Controls.Add(this.checkEthernet);
            this.leftPanel.Controls.Add(this.comboBrand);
            this.leftPanel.Controls.Add(this.checkRelay);
            this.leftPanel.Controls.Add(this.comboCategory);
            this.leftPanel.Controls.Add(this.checkDO);
            this.leftPanel.Controls.Add(this.checkSerial);
            this.leftPanel.Controls.Add(this.checkIR);
            this.leftPanel.Name = "leftPanel";
            // 
            // verticalSeperator
            // 
            this.verticalSeperator.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.verticalSeperator, "verticalSeperator");
            this.verticalSeperator.Name = "verticalSeperator";
            this.verticalSeperator.TabStop = false;
            // 
            // rightPanel
            // 
            resources.ApplyResources(this.rightPanel, "rightPanel");
            this.rightPanel.Controls.Add(this.label10);
            this.rightPanel.Controls.Add(this.pictureBox2);
            this.rightPanel.Controls.Add(this.labelIR);
            this.rightPanel.Controls.Add(this.labelDO);
            this.rightPanel.Controls.Add(this.labelEthernet);
            this.rightPanel.Controls.Add(this.labelRelay);
            this.rightPanel.Controls.Add(this.labelSerial);
            this.rightPanel.Name = "rightPanel";
            // 
            // gridPanel
            // 
            resources.ApplyResources(this.gridPanel, "gridPanel");
            this.gridPanel.Name = "gridPanel";
            // 
            // showBtnPanel
            // 
            this.showBtnPanel.Controls.Add(this.btnShow);
            this.showBtnPanel.Controls.Add(this.verticalSeperator);
            resources.ApplyResources(this.showBtnPanel, "showBtnPanel");
            this.showBtnPanel.Name = "showBtnPanel";
            // 
            // btnShow
            // 
            this.btnShow.BackgroundImage = global::Database_Generator.Properties.Resources.btn_DBG_Black_hide;
            resources.ApplyResources(this.btnShow, "btnShow");
            this.btnShow.FlatAppearance.BorderSize = 0;
            this.btnShow.Name = "btnShow";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.showBtnPanel);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.panelTitle);
            this.Name = "EditControl";
            this.Load += new System.EventHandler(this.EditControl_Load);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panelCombo.ResumeLayout(false);
            this.panelCombo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.leftPanel.ResumeLayout(false);
            this.leftPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalSeperator)).EndInit();
            this.rightPanel.ResumeLayout(false);
            this.rightPanel.PerformLayout();
            this.showBtnPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textModel;
        private System.Windows.Forms.TextBox textVersion;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panelCombo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBrand;
        private System.Windows.Forms.ComboBox comboCategory;
        private System.Windows.Forms.CheckBox checkSerial;
        private System.Windows.Forms.CheckBox checkIR;
        private System.Windows.Forms.CheckBox checkDO;
        private System.Windows.Forms.CheckBox checkRelay;
        private System.Windows.Forms.Label labelSerial;
        private System.Windows.Forms.Label labelIR;
        private System.Windows.Forms.Label labelDO;
        private System.Windows.Forms.Label labelRelay;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.CheckBox checkEthernet;
        private System.Windows.Forms.Label labelEthernet;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Button btnSummary;
        private System.Windows.Forms.ToolTip toolTipEdit;
        private System.Windows.Forms.Panel settingsPanel;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Button btnShowPanel;
        private System.Windows.Forms.Panel rightPanel;
        private System.Windows.Forms.PictureBox verticalSeperator;
        private System.Windows.Forms.Panel gridPanel;
        private System.Windows.Forms.Panel showBtnPanel;
        private System.Windows.Forms.Button btnShow;
    }
}
