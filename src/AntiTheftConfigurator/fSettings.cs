/*
 * Settings dialog for the alarm service, kept as one shared instance in a static field. Most
 * public properties read and write the controls directly, so the form's checkboxes, track bar and
 * key list are the only store for those values. When any modifier box or the key changes,
 * DisplayKeySequence rebuilds the combination label and enables OK only while at least one of CTRL
 * or SHIFT is checked. Pressing OK turns the current choices into a modifier string, a modifier
 * code list and a key code, then closes the form.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using AntiTheft.Utilities;
using AntiTheftConfigurator.Localization;
using AntiTheftConfigurator.Properties;

namespace AntiTheftConfigurator
{
    public partial class fSettings: Form
    {
        #region FIELDS

        /// <summary>
        /// The designer code binds eventLogAT to this log and source, so every WriteEntry in this
        /// class goes to the Application log under this source name.
        /// </summary>
        private const string             APP_EVENT_SOURCE = "Anti Theft Protection App";
        private const string             APP_EVENT_LOG    = "Application";

        private string             _NewArmingKey;
        /// <summary>
        /// The setter reads this as '|'-separated tokens such as CTRL|SHIFT. On OK it is rebuilt
        /// from the HotKeyUtils.GetModifierFromCode name of each checked modifier.
        /// </summary>
        private string             _NewArmingKeyModifiers;
        /// <summary>
        /// Holds the int virtual-key codes of the checked modifiers; it is assigned only in
        /// btnOK_Click and is null until then.
        /// </summary>
        private ArrayList          _HotKeyCodeCollection;
        /// <summary>
        /// The first character of the chosen key as an int; set only in btnOK_Click and 0 before
        /// that.
        /// </summary>
        private int                _HotKeyCode;

        private RegHotKey          moHotKey;

        /// <summary>
        /// Created on the first call to GetFSettingsInstance and returned by every later call.
        /// </summary>
        private static fSettings   _fSettingsInstance;
        public SynchronizationContext _synchContext;

        #endregion


        #region PROPERTIES

        public bool SystemEnabled
        {
            get { return chkEnableAT.Checked; }
            set { chkEnableAT.Checked = value; }
        }

        public int SystemSensitivity
        {
            get { return trackBar.Value; }
            set
            {
                // The track bar runs from 0 to 4, so anything outside that falls back to the
                // middle step: 7 or -1 both give 2.
                if((value >= 0) && (value <= trackBar.Maximum))
                    trackBar.Value = value;
                else
                    trackBar.Value = 2;
            }

        }

        public bool TrayIconVisible
        {
            get { return chkEnableTrayIconMode.Checked; }
            set { chkEnableTrayIconMode.Checked = value; }
        }

        public bool LockEnabled
        {
            get { return chkDisplayLock.Checked; }
            set { chkDisplayLock.Checked = value; }
        }

        public bool LogoffEnabled
        {
            get { return chkSystemLogoff.Checked; }
            set { chkSystemLogoff.Checked = value; }
        }

        public string NewArmingKey
        {
            get { return _NewArmingKey; }
            set
            {
                _NewArmingKey        = value;
                // The combo is set to the given text, and DisplayKeySequence then rebuilds the
                // label from what cboKey shows and the current modifier boxes.
                cboKey.Text          = value;
                DisplayKeySequence();
            }
        }

        public string NewArmingKeyModifiers
        {
            get { return _NewArmingKeyModifiers; }
            set
            {
                _NewArmingKeyModifiers = value;
                try
                {
                    // Both boxes are cleared first, so only the given modifiers end up checked.
                    // Tokens other than "CTRL" and "SHIFT" are ignored. A null value throws inside
                    // the try, and the catch only logs it.
                    string[] sKeyMod = value.Split('|');
                    chkCtrl.Checked = false;
                    chkShft.Checked = false;
                    foreach(string sKeyModItem in sKeyMod)
                    {
                        switch(sKeyModItem)
                        {
                            case "CTRL"  : chkCtrl.Checked = true;  break;
                            case "SHIFT" : chkShft.Checked = true; break;
                        }
                    }
                    DisplayKeySequence();
                }
                catch
                {
                    eventLogAT.WriteEntry("Anti Theft Protection could not get the Keys CTRL | SHIFT modifiers");
                }
            }
        }

        /// <summary>
        /// Valid only after OK has been pressed; before that it is null.
        /// </summary>
        public ArrayList HotKeyCodeCollection
        {
            get { return _HotKeyCodeCollection; }
        }

        /// <summary>
        /// Valid only after OK has been pressed; before that it is 0.
        /// </summary>
        public int HotKeyCode
        {
            get { return _HotKeyCode; }
        }

        public SynchronizationContext UISyncContext
        {
            get
            {
                return this._synchContext;
            }
            set
            {
                this._synchContext = value;
            }
        }

        #endregion


        #region CONSTRUCTORS

        /// <summary>
        /// Callers get this shared form; the first call runs the private constructor.
        /// </summary>
        public static fSettings GetFSettingsInstance()
        {
            if(_fSettingsInstance == null)
            {
                _fSettingsInstance = new fSettings();
            }
            return _fSettingsInstance;
        }

        private fSettings()
        {
            // BindResources must follow InitializeComponent, because it overwrites the designer's
            // placeholder texts and refills the key list the designer left empty.
            InitializeComponent();
            BindResources();
            eventLogAT.WriteEntry("Application started successfully");
        }

        /// <summary>
        /// Replaces the designer texts with strings looked up for the current UI culture, and picks
        /// the driver version to show based on the OS version.
        /// </summary>
        private void BindResources()
        {
            tabATSettings.TabPages[0].Text               = AWAntiTheft.ResourceManager.GetString("config_tab_title_1", CultureInfo.CurrentUICulture);
            tabATSettings.TabPages[1].Text               = AWAntiTheft.ResourceManager.GetString("config_tab_title_2", CultureInfo.CurrentUICulture);
            this.Text                                    = AWAntiTheft.ResourceManager.GetString("config_title", CultureInfo.CurrentUICulture);
            chkDisplayLock.Text                          = AWAntiTheft.ResourceManager.GetString("check_arm_on_lock", CultureInfo.CurrentUICulture);
            chkEnableAT.Text                             = AWAntiTheft.ResourceManager.GetString("check_enable_atp", CultureInfo.CurrentUICulture);
            chkSystemLogoff.Text                         = AWAntiTheft.ResourceManager.GetString("check_arm_on_logout", CultureInfo.CurrentUICulture);
            chkEnableTrayIconMode.Text                   = AWAntiTheft.ResourceManager.GetString("check_enable_systray", CultureInfo.CurrentUICulture);
            grpProtectWhen.Text                          = AWAntiTheft.ResourceManager.GetString("check_group_auto_arm_text", CultureInfo.CurrentUICulture);
            btnCancel.Text                               = AWAntiTheft.ResourceManager.GetString("cancel_btn", CultureInfo.CurrentUICulture);
            btnOK.Text                                   = AWAntiTheft.ResourceManager.GetString("ok_btn", CultureInfo.CurrentUICulture);
            lblAboutMessage.Text                         = AWAntiTheft.ResourceManager.GetString("lbl_about_text", CultureInfo.CurrentUICulture);
            // Windows version 6.1 (Windows 7) shows the separate CurrentDriverW7Version setting.
            if(Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)
                lblAboutDrvVersion.Text              = Settings.Default.CurrentDriverW7Version;
            else
                lblAboutDrvVersion.Text              = Settings.Default.CurrentDriverVersion;
            lblAboutSWVersion.Text                       = Settings.Default.CurrentSoftwareVersion;
            lblTitleDrvVersion.Text                      = AWAntiTheft.ResourceManager.GetString("driver_version_lbl", CultureInfo.CurrentUICulture);
            lblTitleSoftwareVersion.Text                 = AWAntiTheft.ResourceManager.GetString("software_version_lbl", CultureInfo.CurrentUICulture);
            grpVersionInfo.Text                          = AWAntiTheft.ResourceManager.GetString("version_info_title", CultureInfo.CurrentUICulture);
            grpConfigSensitivity.Text                    = AWAntiTheft.ResourceManager.GetString("group_arm_sequence_title", CultureInfo.CurrentUICulture);
            chkCtrl.Text                                 = AWAntiTheft.ResourceManager.GetString("ChkCtrlText", CultureInfo.CurrentUICulture);
            chkShft.Text                                 = AWAntiTheft.ResourceManager.GetString("ChkShftText", CultureInfo.CurrentUICulture);
            this.ShowInTaskbar                           = true;
            // Nine key names are loaded in a fixed order; InitializeHotKey finds the stored key by
            // matching this text, and index 0 is the default.
            cboKey.Items.Clear();
            cboKey.Items.Add(AWAntiTheft.ResourceManager.GetString("HotKey_1", CultureInfo.CurrentUICulture));
            cboKey.Items.Add(AWAntiTheft.ResourceManager.GetString("HotKey_2", CultureInfo.CurrentUICulture));
            cboKey.Items.Add(AWAntiTheft.ResourceManager.GetString("HotKey_4", CultureInfo.CurrentUICulture));
            cboKey.Items.Add(AWAntiTheft.ResourceManager.GetString("HotKey_5", CultureInfo.CurrentUICulture));
            cboKey.Items.Add(AWAntiTheft.ResourceManager.GetString("HotKey_6", CultureInfo.CurrentUICulture));
            cboKey.Items.Add(AWAntiTheft.ResourceManager.GetString("HotKey_7", CultureInfo.CurrentUICulture));
            cboKey.Items.Add(AWAntiTheft.ResourceManager.GetString("HotKey_8", CultureInfo.CurrentUICulture));
            cboKey.Items.Add(AWAntiTheft.ResourceManager.GetString("HotKey_9", CultureInfo.CurrentUICulture));
            cboKey.Items.Add(AWAntiTheft.ResourceManager.GetString("HotKey_10", CultureInfo.CurrentUICulture));
            // This raises SelectedIndexChanged. Both modifier boxes start unchecked, so the label
            // reads "+" plus the first key, and OK stays disabled until a modifier is set.
            cboKey.SelectedIndex                         = 0;
            lbl_high.Text      = AWAntiTheft.ResourceManager.GetString("lbl_high", CultureInfo.CurrentUICulture);
            lbl_low.Text       = AWAntiTheft.ResourceManager.GetString("lbl_low", CultureInfo.CurrentUICulture);
            gb_sensitivity.Text = AWAntiTheft.ResourceManager.GetString("gb_sensitivity", CultureInfo.CurrentUICulture);

        }

        /// <summary>
        /// Selects the combo item whose text equals the key character RegHotKey derives from its
        /// HotKeyCode. If no item matches, the current selection is kept.
        /// </summary>
        public void InitializeHotKey(RegHotKey hotKey)
        {
            this.Text = UIUtils.AWAT_TITLE;
            moHotKey = hotKey;
            if(cboKey.Items != null)
            {
                for(int i = 0; i < cboKey.Items.Count; i++)
                {
                    // This is an ordinal, case-sensitive string comparison against each item's
                    // text.
                    if(hotKey.GetKeyCharFromCode(hotKey.HotKeyCode) == cboKey.Items[i].ToString())
                    {
                        cboKey.SelectedIndex = i;
                        break;
                    }
                }
            }
            eventLogAT.WriteEntry("Initialized Hotkey");
        }

        #endregion


        #region EVENT HANDLERS

        private void fSettings_Load(Object sender, EventArgs e)
        {
            // Load runs on the UI thread, so Current here is the Windows Forms context other
            // threads can post to.
            this.UISyncContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// Example: with both boxes checked and key "A", KeySettings becomes [17, 16], the modifier
        /// names are joined with '|', and HotKeyCode becomes 65.
        /// </summary>
        private void btnOK_Click(Object sender, EventArgs e)
        {
            ArrayList KeySettings = new ArrayList();

            // The virtual-key codes of Control and Shift. CTRL is added first, so the modifier
            // names are always joined in CTRL, SHIFT order.
            if(chkCtrl.Checked)
                KeySettings.Add((int)Keys.ControlKey);

            if(chkShft.Checked)
                KeySettings.Add((int)Keys.ShiftKey);

            _NewArmingKeyModifiers = string.Empty;
            foreach(Int32 modKey in KeySettings)
            {
                _NewArmingKeyModifiers = _NewArmingKeyModifiers + HotKeyUtils.GetModifierFromCode(modKey) + "|";
            }

            // With no modifiers checked the string stays empty, but OK is disabled in that state
            // by DisplayKeySequence.
            if(_NewArmingKeyModifiers.Length > 0)
                _NewArmingKeyModifiers = _NewArmingKeyModifiers.TrimEnd('|');

            _HotKeyCodeCollection  = KeySettings;
            // Takes the UTF-16 value of the key text's first character, so "A" gives 65.
            _HotKeyCode            = cboKey.Text[0];
            _NewArmingKey          = cboKey.Text;
            // btnOK's DialogResult is OK, so closing from here reports OK to a ShowDialog caller.
            this.Close();
        }

        private void btnCancel_Click(Object sender, EventArgs e)
        {
            this.Close();
        }

        private void fSettings_Activated(Object sender, EventArgs e)
        {
        }

        private void fSettings_Deactivate(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes the label so a newly picked key appears with the current modifiers.
        /// </summary>
        private void cboKey_SelectedIndexChanged(Object sender, EventArgs e)
        {
            DisplayKeySequence();
        }

        /// <summary>
        /// Builds the modifier part from the two boxes in CTRL, SHIFT order. Example: only SHIFT
        /// checked with key "B" gives "SHIFT+B".
        /// </summary>
        private void DisplayKeySequence()
        {
            string sKeySequence = string.Empty;

            if(chkCtrl.Checked)
                sKeySequence = "CTRL";

            if(chkShft.Checked)
            {
                if(chkCtrl.Checked)
                    sKeySequence = "CTRL+SHIFT";
                else
                    sKeySequence = "SHIFT";
            }

            // With no modifier the label shows just "+" and the key, OK is disabled, and the error
            // provider shows the localized InvalidKeySequence message beside the label.
            if(sKeySequence == string.Empty)
            {
                string sMsg                  = AWAntiTheft.ResourceManager.GetString("InvalidKeySequence", CultureInfo.CurrentUICulture);
                lblCombination.Text          = sKeySequence + "+" + cboKey.Text;
                btnOK.Enabled                = false;
                epErrors.SetError(lblCombination, sMsg);
            }
            else
            {
                lblCombination.Text          = sKeySequence + "+" + cboKey.Text;
                btnOK.Enabled                = true;
                // Setting an empty error string clears the error icon left by an earlier invalid
                // state.
                epErrors.SetError(lblCombination, string.Empty);
            }
        }

        /// <summary>
        /// The designer wires both chkCtrl and chkShft to this handler. Click fires after the box
        /// has toggled, so the label shows the new state.
        /// </summary>
        private void chkCtrl_Click(Object sender, EventArgs e)
        {
            DisplayKeySequence();
        }
        #endregion

    }
}
