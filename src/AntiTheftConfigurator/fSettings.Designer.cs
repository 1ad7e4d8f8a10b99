using AntiTheft.Utilities;
namespace AntiTheftConfigurator
{
    partial class fSettings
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components   = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSettings));
            this.btnOK        = new System.Windows.Forms.Button();
            this.btnCancel    = new System.Windows.Forms.Button();
            this.tpgAbout     = new System.Windows.Forms.TabPage();
            this.grpVersionInfo = new System.Windows.Forms.GroupBox();
            this.lblAboutDrvVersion = new System.Windows.Forms.Label();
            this.lblAboutSWVersion = new System.Windows.Forms.Label();
            this.lblTitleDrvVersion = new System.Windows.Forms.Label();
            this.lblTitleSoftwareVersion = new System.Windows.Forms.Label();
            this.lblAboutMessage = new System.Windows.Forms.Label();
            this.tpgConfiguration = new System.Windows.Forms.TabPage();
            this.gb_sensitivity = new System.Windows.Forms.GroupBox();
            this.lbl_high = new System.Windows.Forms.Label();
            this.lbl_low = new System.Windows.Forms.Label();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpConfigSensitivity = new System.Windows.Forms.GroupBox();
            this.lblCombination = new System.Windows.Forms.Label();
            this.cboKey = new System.Windows.Forms.ComboBox();
            this.chkShft = new System.Windows.Forms.CheckBox();
            this.chkCtrl = new System.Windows.Forms.CheckBox();
            this.chkEnableTrayIconMode = new System.Windows.Forms.CheckBox();
            this.chkEnableAT = new System.Windows.Forms.CheckBox();
            this.grpProtectWhen = new System.Windows.Forms.GroupBox();
            this.chkSystemLogoff = new System.Windows.Forms.CheckBox();
            this.chkDisplayLock = new System.Windows.Forms.CheckBox();
            this.tabATSettings = new System.Windows.Forms.TabControl();
            this.eventLogAT = new System.Diagnostics.EventLog();
            this.epErrors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tpgAbout.SuspendLayout();
            this.grpVersionInfo.SuspendLayout();
            this.tpgConfiguration.SuspendLayout();
            this.gb_sensitivity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.grpConfigSensitivity.SuspendLayout();
            this.grpProtectWhen.SuspendLayout();
            this.tabATSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventLogAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epErrors)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(90, 336);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(227, 336);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tpgAbout
            // 
            this.tpgAbout.BackColor = System.Drawing.Color.Transparent;
            this.tpgAbout.Controls.Add(this.grpVersionInfo);
            this.tpgAbout.Controls.Add(this.lblAboutMessage);
            this.tpgAbout.Location = new System.Drawing.Point(4, 22);
            this.tpgAbout.Name = "tpgAbout";
            this.tpgAbout.Size = new System.Drawing.Size(391, 302);
            this.tpgAbout.TabIndex = 1;
            this.tpgAbout.Text = "About";
            this.tpgAbout.UseVisualStyleBackColor = true;
            // 
            // grpVersionInfo
            // 
            this.grpVersionInfo.Controls.Add(this.lblAboutDrvVersion);
            this.grpVersionInfo.Controls.Add(this.lblAboutSWVersion);
            this.grpVersionInfo.Controls.Add(this.lblTitleDrvVersion);
            this.grpVersionInfo.Controls.Add(this.lblTitleSoftwareVersion);
            this.grpVersionInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpVersionInfo.Location = new System.Drawing.Point(28, 75);
            this.grpVersionInfo.Name = "grpVersionInfo";
            this.grpVersionInfo.Size = new System.Drawing.Size(334, 89);
            this.grpVersionInfo.TabIndex = 2;
            this.grpVersionInfo.TabStop = false;
            this.grpVersionInfo.Text = "Version Information";
            // 
            // lblAboutDrvVersion
            // 
            this.lblAboutDrvVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAboutDrvVersion.Location = new System.Drawing.Point(170, 46);
            this.lblAboutDrvVersion.Name = "lblAboutDrvVersion";
            this.lblAboutDrvVersion.Size = new System.Drawing.Size(100, 23);
            this.lblAboutDrvVersion.TabIndex = 3;
            this.lblAboutDrvVersion.Text = "1.0.0.x";
            this.lblAboutDrvVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAboutSWVersion
            // 
            this.lblAboutSWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAboutSWVersion.Location = new System.Drawing.Point(170, 24);
            this.lblAboutSWVersion.Name = "lblAboutSWVersion";
            this.lblAboutSWVersion.Size = new System.Drawing.Size(108, 23);
            this.lblAboutSWVersion.TabIndex = 2;
            this.lblAboutSWVersion.Text = "1.0.0.x";
            this.lblAboutSWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitleDrvVersion
            // 
            this.lblTitleDrvVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleDrvVersion.Location = new System.Drawing.Point(35, 46);
            this.lblTitleDrvVersion.Name = "lblTitleDrvVersion";
            this.lblTitleDrvVersion.Size = new System.Drawing.Size(138, 23);
            this.lblTitleDrvVersion.TabIndex = 1;
            this.lblTitleDrvVersion.Text = "Driver Version:";
            this.lblTitleDrvVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTitleSoftwareVersion
            // 
            this.lblTitleSoftwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleSoftwareVersion.Location = new System.Drawing.Point(33, 24);
            this.lblTitleSoftwareVersion.Name = "lblTitleSoftwareVersion";
            this.lblTitleSoftwareVersion.Size = new System.Drawing.Size(140, 23);
            this.lblTitleSoftwareVersion.TabIndex = 0;
            this.lblTitleSoftwareVersion.Text = "Software Version:";
            this.lblTitleSoftwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAboutMessage
            // 
            this.lblAboutMessage.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.lblAboutMessage.Location = new System.Drawing.Point(27, 12);
            this.lblAboutMessage.Name = "lblAboutMessage";
            this.lblAboutMessage.Size = new System.Drawing.Size(334, 59);
            this.lblAboutMessage.TabIndex = 1;
            this.lblAboutMessage.Text = "The Always-Aware Alarm service provides theft deterence with an alarm monitors fo" +
                "r unauthorized movements apply to the notebook.";
            // 
            // tpgConfiguration
            // 
            this.tpgConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.tpgConfiguration.Controls.Add(this.gb_sensitivity);
            this.tpgConfiguration.Controls.Add(this.groupBox1);
            this.tpgConfiguration.Controls.Add(this.grpProtectWhen);
            this.tpgConfiguration.Location = new System.Drawing.Point(4, 22);
            this.tpgConfiguration.Name = "tpgConfiguration";
            this.tpgConfiguration.Padding = new System.Windows.Forms.Padding(3);
            this.tpgConfiguration.Size = new System.Drawing.Size(391, 302);
            this.tpgConfiguration.TabIndex = 0;
            this.tpgConfiguration.Text = "Configuration";
            // 
            // gb_sensitivity
            // 
            this.gb_sensitivity.Controls.Add(this.lbl_high);
            this.gb_sensitivity.Controls.Add(this.lbl_low);
            this.gb_sensitivity.Controls.Add(this.trackBar);
            this.gb_sensitivity.Location = new System.Drawing.Point(6, 220);
            this.gb_sensitivity.Name = "gb_sensitivity";
            this.gb_sensitivity.Size = new System.Drawing.Size(379, 69);
            this.gb_sensitivity.TabIndex = 10;
            this.gb_sensitivity.TabStop = false;
            this.gb_sensitivity.Text = "Sen";
            // 
            // lbl_high
            // 
            this.lbl_high.AutoSize = true;
            this.lbl_high.Location = new System.Drawing.Point(286, 30);
            this.lbl_high.Name = "lbl_high";
            this.lbl_high.Size = new System.Drawing.Size(46, 13);
            this.lbl_high.TabIndex = 2;
            this.lbl_high.Text = "Highhifh";
            // 
            // lbl_low
            // 
            this.lbl_low.AutoSize = true;
            this.lbl_low.Location = new System.Drawing.Point(13, 30);
            this.lbl_low.Name = "lbl_low";
            this.lbl_low.Size = new System.Drawing.Size(13, 13);
            this.lbl_low.TabIndex = 1;
            this.lbl_low.Text = "L";
            // 
            // trackBar
            // 
            this.trackBar.LargeChange = 1;
            this.trackBar.Location = new System.Drawing.Point(60, 21);
            this.trackBar.Maximum = 4;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(204, 45);
            this.trackBar.TabIndex = 0;
            this.trackBar.Value = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grpConfigSensitivity);
            this.groupBox1.Controls.Add(this.chkEnableTrayIconMode);
            this.groupBox1.Controls.Add(this.chkEnableAT);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(381, 147);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // grpConfigSensitivity
            // 
            this.grpConfigSensitivity.BackColor = System.Drawing.SystemColors.Control;
            this.grpConfigSensitivity.Controls.Add(this.lblCombination);
            this.grpConfigSensitivity.Controls.Add(this.cboKey);
            this.grpConfigSensitivity.Controls.Add(this.chkShft);
            this.grpConfigSensitivity.Controls.Add(this.chkCtrl);
            this.grpConfigSensitivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpConfigSensitivity.Location = new System.Drawing.Point(6, 63);
            this.grpConfigSensitivity.Name = "grpConfigSensitivity";
            this.grpConfigSensitivity.Size = new System.Drawing.Size(369, 78);
            this.grpConfigSensitivity.TabIndex = 4;
            this.grpConfigSensitivity.TabStop = false;
            this.grpConfigSensitivity.Text = "Shortcut keys to turn ON Always-Aware Alarm:";
            // 
            // lblCombination
            // 
            this.lblCombination.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCombination.Location = new System.Drawing.Point(8, 17);
            this.lblCombination.Name = "lblCombination";
            this.lblCombination.Size = new System.Drawing.Size(285, 22);
            this.lblCombination.TabIndex = 8;
            this.lblCombination.Text = "CTRL+SHIFT+A";
            this.lblCombination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboKey
            // 
            this.cboKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKey.FormattingEnabled = true;
            this.cboKey.Location = new System.Drawing.Point(200, 46);
            this.cboKey.Name = "cboKey";
            this.cboKey.Size = new System.Drawing.Size(95, 21);
            this.cboKey.TabIndex = 7;
            this.cboKey.SelectedIndexChanged += new System.EventHandler(this.cboKey_SelectedIndexChanged);
            // 
            // chkShft
            // 
            this.chkShft.AutoSize = true;
            this.chkShft.Location = new System.Drawing.Point(98, 49);
            this.chkShft.Name = "chkShft";
            this.chkShft.Size = new System.Drawing.Size(66, 17);
            this.chkShft.TabIndex = 6;
            this.chkShft.Text = "SHIFT +";
            this.chkShft.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chkShft.UseVisualStyleBackColor = true;
            this.chkShft.Click += new System.EventHandler(this.chkCtrl_Click);
            // 
            // chkCtrl
            // 
            this.chkCtrl.AutoSize = true;
            this.chkCtrl.Location = new System.Drawing.Point(9, 49);
            this.chkCtrl.Name = "chkCtrl";
            this.chkCtrl.Size = new System.Drawing.Size(63, 17);
            this.chkCtrl.TabIndex = 5;
            this.chkCtrl.Text = "CTRL +";
            this.chkCtrl.UseVisualStyleBackColor = true;
            this.chkCtrl.Click += new System.EventHandler(this.chkCtrl_Click);
            // 
            // chkEnableTrayIconMode
            // 
            this.chkEnableTrayIconMode.AutoSize = true;
            this.chkEnableTrayIconMode.Checked = true;
            this.chkEnableTrayIconMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableTrayIconMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableTrayIconMode.Location = new System.Drawing.Point(14, 39);
            this.chkEnableTrayIconMode.Name = "chkEnableTrayIconMode";
            this.chkEnableTrayIconMode.Size = new System.Drawing.Size(101, 17);
            this.chkEnableTrayIconMode.TabIndex = 3;
            this.chkEnableTrayIconMode.Text = "Show Tray Icon";
            this.chkEnableTrayIconMode.UseVisualStyleBackColor = true;
            // 
            // chkEnableAT
            // 
            this.chkEnableAT.AutoSize = true;
            this.chkEnableAT.Checked = true;
            this.chkEnableAT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableAT.Location = new System.Drawing.Point(14, 16);
            this.chkEnableAT.Name = "chkEnableAT";
            this.chkEnableAT.Size = new System.Drawing.Size(157, 17);
            this.chkEnableAT.TabIndex = 2;
            this.chkEnableAT.Text = "Enable Always-Aware Alarm";
            this.chkEnableAT.UseVisualStyleBackColor = true;
            // 
            // grpProtectWhen
            // 
            this.grpProtectWhen.BackColor = System.Drawing.SystemColors.Control;
            this.grpProtectWhen.Controls.Add(this.chkSystemLogoff);
            this.grpProtectWhen.Controls.Add(this.chkDisplayLock);
            this.grpProtectWhen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpProtectWhen.Location = new System.Drawing.Point(6, 159);
            this.grpProtectWhen.Name = "grpProtectWhen";
            this.grpProtectWhen.Size = new System.Drawing.Size(380, 54);
            this.grpProtectWhen.TabIndex = 9;
            this.grpProtectWhen.TabStop = false;
            this.grpProtectWhen.Text = "Also turn ON Always-Aware Alarm when:";
            // 
            // chkSystemLogoff
            // 
            this.chkSystemLogoff.AutoSize = true;
            this.chkSystemLogoff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSystemLogoff.Location = new System.Drawing.Point(206, 28);
            this.chkSystemLogoff.Name = "chkSystemLogoff";
            this.chkSystemLogoff.Size = new System.Drawing.Size(108, 17);
            this.chkSystemLogoff.TabIndex = 11;
            this.chkSystemLogoff.Text = "Log Off Windows";
            this.chkSystemLogoff.UseVisualStyleBackColor = true;
            // 
            // chkDisplayLock
            // 
            this.chkDisplayLock.AutoSize = true;
            this.chkDisplayLock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDisplayLock.Location = new System.Drawing.Point(16, 28);
            this.chkDisplayLock.Name = "chkDisplayLock";
            this.chkDisplayLock.Size = new System.Drawing.Size(87, 17);
            this.chkDisplayLock.TabIndex = 10;
            this.chkDisplayLock.Text = "Lock System";
            this.chkDisplayLock.UseVisualStyleBackColor = true;
            // 
            // tabATSettings
            // 
            this.tabATSettings.Controls.Add(this.tpgConfiguration);
            this.tabATSettings.Controls.Add(this.tpgAbout);
            this.tabATSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabATSettings.Location = new System.Drawing.Point(0, 0);
            this.tabATSettings.Name = "tabATSettings";
            this.tabATSettings.SelectedIndex = 0;
            this.tabATSettings.Size = new System.Drawing.Size(399, 328);
            this.tabATSettings.TabIndex = 0;
            // 
            // eventLogAT
            // 
            this.eventLogAT.Log = APP_EVENT_LOG;
            this.eventLogAT.Source = APP_EVENT_SOURCE;
            this.eventLogAT.SynchronizingObject = this;
            // 
            // epErrors
            // 
            this.epErrors.ContainerControl = this;
            // 
            // fSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(399, 370);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabATSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anti Theft Protection";
            this.Deactivate += new System.EventHandler(this.fSettings_Deactivate);
            this.Load += new System.EventHandler(this.fSettings_Load);
            this.Activated += new System.EventHandler(this.fSettings_Activated);
            this.tpgAbout.ResumeLayout(false);
            this.grpVersionInfo.ResumeLayout(false);
            this.tpgConfiguration.ResumeLayout(false);
            this.gb_sensitivity.ResumeLayout(false);
            this.gb_sensitivity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpConfigSensitivity.ResumeLayout(false);
            this.grpConfigSensitivity.PerformLayout();
            this.grpProtectWhen.ResumeLayout(false);
            this.grpProtectWhen.PerformLayout();
            this.tabATSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventLogAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epErrors)).EndInit();
            this.ResumeLayout(false);
        }
        
        #endregion

        private System.Windows.Forms.Button         btnOK;
        private System.Windows.Forms.Button         btnCancel;
        private System.Windows.Forms.TabPage        tpgAbout;
        private System.Windows.Forms.GroupBox       grpVersionInfo;
        private System.Windows.Forms.Label          lblAboutDrvVersion;
        private System.Windows.Forms.Label          lblAboutSWVersion;
        private System.Windows.Forms.Label          lblTitleDrvVersion;
        private System.Windows.Forms.Label          lblTitleSoftwareVersion;
        private System.Windows.Forms.Label          lblAboutMessage;
        private System.Windows.Forms.TabPage        tpgConfiguration;
        private System.Windows.Forms.CheckBox       chkEnableTrayIconMode;
        private System.Windows.Forms.CheckBox       chkEnableAT;
        private System.Windows.Forms.GroupBox       grpConfigSensitivity;
        private System.Windows.Forms.GroupBox       grpProtectWhen;
        private System.Windows.Forms.CheckBox       chkSystemLogoff;
        private System.Windows.Forms.CheckBox       chkDisplayLock;
        private System.Windows.Forms.TabControl     tabATSettings;
        private System.Diagnostics.EventLog         eventLogAT;
        private System.Windows.Forms.GroupBox       groupBox1;
        private System.Windows.Forms.CheckBox       chkShft;
        private System.Windows.Forms.CheckBox       chkCtrl;
        private System.Windows.Forms.ComboBox       cboKey;
        private System.Windows.Forms.Label          lblCombination;
        private System.Windows.Forms.ErrorProvider  epErrors;
        private System.Windows.Forms.GroupBox gb_sensitivity;
        private System.Windows.Forms.TrackBar trackBar;
        private System.Windows.Forms.Label lbl_high;
        private System.Windows.Forms.Label lbl_low;
    }
}
