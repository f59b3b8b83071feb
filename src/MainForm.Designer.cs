using System;
using System.Windows.Forms;

namespace Database_Generator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddNewDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.QuatatoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OtherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.ExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportSelectedDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.ControllerConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.QuitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.preferenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.libraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.QuatatoLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.other1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.other2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.other3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateQuatatoLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateTypeNameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userManualMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.libraryToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenuBarIten_Clicked);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddNewDeviceToolStripMenuItem,
            this.toolStripMenuItem3,
            this.QuatatoToolStripMenuItem,
            this.OtherToolStripMenuItem,
            this.toolStripMenuItem4,
            this.ExportToolStripMenuItem,
            this.ExportSelectedDeviceToolStripMenuItem,
            this.toolStripMenuItem5,
            this.ControllerConnectionToolStripMenuItem,
            this.toolStripMenuItem6,
            this.QuitToolStripMenuItem});
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // AddNewDeviceToolStripMenuItem
            // 
            resources.ApplyResources(this.AddNewDeviceToolStripMenuItem, "AddNewDeviceToolStripMenuItem");
            this.AddNewDeviceToolStripMenuItem.Name = "AddNewDeviceToolStripMenuItem";
            this.AddNewDeviceToolStripMenuItem.Click += new System.EventHandler(this.MenuAddNewDevice_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // QuatatoToolStripMenuItem
            // 
            resources.ApplyResources(this.QuatatoToolStripMenuItem, "QuatatoToolStripMenuItem");
            this.QuatatoToolStripMenuItem.Name = "QuatatoToolStripMenuItem";
            this.QuatatoToolStripMenuItem.Click += new System.EventHandler(this.MenuAddDeviceFromQuatato_Click);
            // 
            // OtherToolStripMenuItem
            // 
            resources.ApplyResources(this.OtherToolStripMenuItem, "OtherToolStripMenuItem");
            this.OtherToolStripMenuItem.Name = "OtherToolStripMenuItem";
            this.OtherToolStripMenuItem.Click += new System.EventHandler(this.AddDeviceFromOthers_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // ExportToolStripMenuItem
            // 
            resources.ApplyResources(this.ExportToolStripMenuItem, "ExportToolStripMenuItem");
            this.ExportToolStripMenuItem.Name = "ExportToolStripMenuItem";
            this.ExportToolStripMenuItem.Click += new System.EventHandler(this.MenuExportMyDatabase_Click);
            // 
            // ExportSelectedDeviceToolStripMenuItem
            // 
            resources.ApplyResources(this.ExportSelectedDeviceToolStripMenuItem, "ExportSelectedDeviceToolStripMenuItem");
            this.ExportSelectedDeviceToolStripMenuItem.Name = "ExportSelectedDeviceToolStripMenuItem";
            this.ExportSelectedDeviceToolStripMenuItem.Click += new System.EventHandler(this.ExportSelectedDeviceToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // ControllerConnectionToolStripMenuItem
            // 
            resources.ApplyResources(this.ControllerConnectionToolStripMenuItem, "ControllerConnectionToolStripMenuItem");
            this.ControllerConnectionToolStripMenuItem.Name = "ControllerConnectionToolStripMenuItem";
            this.ControllerConnectionToolStripMenuItem.Click += new System.EventHandler(this.controllerConnectionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // QuitToolStripMenuItem
            // 
            resources.ApplyResources(this.QuitToolStripMenuItem, "QuitToolStripMenuItem");
            this.QuitToolStripMenuItem.Name = "QuitToolStripMenuItem";
            this.QuitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.duplicateToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripMenuItem2,
            this.preferenceToolStripMenuItem});
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.MenuDelete_Click);
            // 
            // duplicateToolStripMenuItem
            // 
            resources.ApplyResources(this.duplicateToolStripMenuItem, "duplicateToolStripMenuItem");
            this.duplicateToolStripMenuItem.Name = "duplicateToolStripMenuItem";
            this.duplicateToolStripMenuItem.Click += new System.EventHandler(this.MenuDuplicate_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // preferenceToolStripMenuItem
            // 
            resources.ApplyResources(this.preferenceToolStripMenuItem, "preferenceToolStripMenuItem");
            this.preferenceToolStripMenuItem.Name = "preferenceToolStripMenuItem";
            this.preferenceToolStripMenuItem.Click += new System.EventHandler(this.preferenceToolStripMenuItem_Click);
            // 
            // libraryToolStripMenuItem
            // 
            this.libraryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.QuatatoLibraryToolStripMenuItem,
            this.other1ToolStripMenuItem,
            this.other2ToolStripMenuItem,
            this.other3ToolStripMenuItem});
            resources.ApplyResources(this.libraryToolStripMenuItem, "libraryToolStripMenuItem");
            this.libraryToolStripMenuItem.Name = "libraryToolStripMenuItem";
            // 
            // QuatatoLibraryToolStripMenuItem
            // 
            resources.ApplyResources(this.QuatatoLibraryToolStripMenuItem, "QuatatoLibraryToolStripMenuItem");
            this.QuatatoLibraryToolStripMenuItem.Name = "QuatatoLibraryToolStripMenuItem";
            this.QuatatoLibraryToolStripMenuItem.Click += new System.EventHandler(this.MenuQuatatoLibrary_Click);
            // 
            // other1ToolStripMenuItem
            // 
            this.other1ToolStripMenuItem.Name = "other1ToolStripMenuItem";
            resources.ApplyResources(this.other1ToolStripMenuItem, "other1ToolStripMenuItem");
            this.other1ToolStripMenuItem.Click += new System.EventHandler(this.MenuOther1_Click);
            // 
            // other2ToolStripMenuItem
            // 
            this.other2ToolStripMenuItem.Name = "other2ToolStripMenuItem";
            resources.ApplyResources(this.other2ToolStripMenuItem, "other2ToolStripMenuItem");
            this.other2ToolStripMenuItem.Click += new System.EventHandler(this.MenuOther2_Click);
            // 
            // other3ToolStripMenuItem
            // 
            this.other3ToolStripMenuItem.Name = "other3ToolStripMenuItem";
            resources.ApplyResources(this.other3ToolStripMenuItem, "other3ToolStripMenuItem");
            this.other3ToolStripMenuItem.Click += new System.EventHandler(this.MenuOther3_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateQuatatoLibraryToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.updateTypeNameMenuItem,
            this.userManualMenuItem});
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // updateQuatatoLibraryToolStripMenuItem
            // 
            this.updateQuatatoLibraryToolStripMenuItem.Name = "updateQuatatoLibraryToolStripMenuItem";
            resources.ApplyResources(this.updateQuatatoLibraryToolStripMenuItem, "updateQuatatoLibraryToolStripMenuItem");
            this.updateQuatatoLibraryToolStripMenuItem.Click += new System.EventHandler(this.updateQuatatoLibraryToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.MenuAbout_Click);
            // 
            // updateTypeNameMenuItem
            // 
            this.updateTypeNameMenuItem.Name = "updateTypeNameMenuItem";
            resources.ApplyResources(this.updateTypeNameMenuItem, "updateTypeNameMenuItem");
            this.updateTypeNameMenuItem.Click += new System.EventHandler(this.updateTypeNameMenuItem_Click);
            // 
            // userManualMenuItem
            // 
            this.userManualMenuItem.Name = "userManualMenuItem";
            resources.ApplyResources(this.userManualMenuItem, "userManualMenuItem");
            this.userManualMenuItem.Click += new System.EventHandler(this.userManualMenuItem_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox.Image = global::Database_Generator.Properties.Resources.splash;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Name = "mainPanel";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_Closing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #region File Menu UI

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem libraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.ToolStripMenuItem OtherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ControllerConnectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preferenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem QuatatoLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddNewDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem QuatatoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportSelectedDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem QuitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem duplicateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem other1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem other2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem other3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateQuatatoLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateTypeNameMenuItem;
        public System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.Panel mainPanel;
        private ImportDeviceControl quatatoLibraryControl;
        private ImportDeviceControl myLibraryControl;
        private ImportDeviceControl otherLibraryControl;
        private PreferenceControl preferenceControl1;
        private EditControl editControl;
        private System.Windows.Forms.ToolStripMenuItem userManualMenuItem;
        #endregion
    }
}
