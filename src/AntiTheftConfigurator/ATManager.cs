using System;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Security;
using System.Security.Principal;
using AntiTheft.Utilities;
using System.Xml;
using System.Timers;
using System.ComponentModel;
using System.Security.AccessControl;

namespace AntiTheftConfigurator
{
    /// <summary>
    /// Single shared instance obtained through Instance(); the constructor does all the wiring, and
    /// Dispose here only releases the hot key object.
    /// </summary>
    public class ATManager : IDisposable
    {
        #region Desktop lock state
        /// <summary>
        /// The only access right isLocked requests when it opens the "Default" desktop, which is
        /// enough to attempt SwitchDesktop on it.
        /// </summary>
        const long DESKTOP_SWITCHDESKTOP = 0x00000100L;
        /// <summary>
        /// Handle is opened and closed again inside each isLocked call, so it is not valid between
        /// calls.
        /// </summary>
        private IntPtr p_lngHwnd;
        /// <summary>
        /// Last lock state seen by isLocked; a trace line is written only when a new probe differs
        /// from it.
        /// </summary>
        private bool b_locked = false;
        /// <summary>
        /// Stays null when AccelerometerUtil construction throws; SystemEnabled and DeviceReady
        /// test for null before calling IsReady, so null reads as not ready.
        /// </summary>
        AccelerometerUtil moAccelUtils = null;
        #endregion

        private const string APP_EVENT_SOURCE  = "Anti Theft Protection App";
        private const string APP_EVENT_LOG     = "Application";
        /// <summary>
        /// Named kernel event in the Global namespace so processes in other sessions share it; the
        /// monitor thread re-reads the calibration flag each time it is signalled.
        /// </summary>
        private const string XLRCAL_EVENT_NAME = @"Global\XLRCAL_AT_EVENT";
	    /// <summary>
	    /// SetAlarmOffEvt only opens this event and never creates it, so it must already exist in
	    /// another process for the signal to be delivered.
	    /// </summary>
	    private const string ALARMOFF_EVENT_NAME = @"Global\ALARMOFF_AT_EVENT";
        /// <summary>
        /// Fixed absolute path read by GetConfigValue on every calibration check.
        /// </summary>
        private const string ALWAYS_AWARE_XMLCONFIG = @"C:\ProgramData\Accelerometer.dll.config";
        private const string ConfigRoot = "configuration";
        private const string ConfigApp = "AppSettings";
        /// <summary>
        /// GetConfigValue expects an add element whose first attribute is key and whose very next
        /// attribute is value; a different attribute order makes the read fail.
        /// </summary>
        private const string ConfigAddElement = "add";
        private const string ConfigAttrKey = "key";
        private const string ConfigAttrCalibrated = "IsCalibrated";
        private const string ConfigAttrValue = "value";

        // P/Invoke implementation for win32 apis
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr OpenEvent(uint dwDesiredAccess, bool bInheritHandle, string lpName);
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr CreateEvent(uint access, bool bManualReset, bool bInitialState, string lpName);

        /// <summary>
        /// The three desktop functions below are used together by isLocked: open the Default
        /// desktop, try to switch to it, close it.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool CloseDesktop(IntPtr hDesktop);
        [DllImport("user32.dll")]
        private static extern IntPtr OpenDesktop(string lpszDesktop, Int32 dwFlags, bool fInherit, Int64 dwDesiredAccess);
        [DllImport("user32.dll")]
        private static extern bool SwitchDesktop(IntPtr hDesktop);

        // member variables
        private static ATManager mInstance = null;
        private NotifyIcon moNotifyIcon = null;
        /// <summary>
        /// Watches the configuration directory for the creation of NewInstance.txt, which another
        /// launch uses to ask this instance to show its settings.
        /// </summary>
        private FileSystemWatcher NewInstanceWatcher = null;
        /// <summary>
        /// The four icon paths are filled by SetupIconPaths and loaded from disk on every tick by
        /// CheckServiceStatus; the paused icon also stands for unknown service states.
        /// </summary>
        private string mSIconPathRunning = null;
        private string mSIconPathPaused = null;
        private string mSIconPathStopped = null;
        private string mSIconNotCalibrated = null;
        private ContextMenu moContextMenu = null;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why moTimer_Elapsed
        /// takes lock(this) before touching shared state.
        /// </summary>
        private System.Timers.Timer moTimer = null;
        private System.ServiceProcess.ServiceController moServiceController = null;
        /// <summary>
        /// The user's own enabled choice; the SystemEnabled getter also requires device readiness
        /// and calibration before reporting true.
        /// </summary>
        private bool mbSystemEnabled = true;
        /// <summary>
        /// True only when the XML config holds IsCalibrated with value 1; updated without a lock by
        /// the monitor thread and under lock by the timer handler.
        /// </summary>
        private bool mbSystemCalibrated = true;
        private bool mbIsDisposing = false;
        /// <summary>
        /// Count of consecutive failed ticks; zero means the last tick succeeded, and
        /// moTimer_Elapsed uses it to slow the timer and finally exit.
        /// </summary>
        private int mnServiceError = 0;
        private int mnFirstCall = 0;
        private RegHotKey moHotKey = null;
        /// <summary>
        /// Guards against a second hot key press starting another arming while the modal
        /// confirmation dialog is pumping messages.
        /// </summary>
        private bool mbArming = false;
        /// <summary>
        /// Read and written only through the bUnInstalling property, which locks on this.
        /// </summary>
        private bool mbUnInstalling = false;
        private System.Diagnostics.EventLog moEventLogAT = null;
        private EventWaitHandle mXlrCalEvent = null;
        /// <summary>
        /// Manual-reset so that once ExitController sets it, it stays signalled for both the
        /// WaitAny and the WaitOne(0) check in the monitor loop.
        /// </summary>
        private ManualResetEvent mAppExitEvent = null;
        private EventWaitHandle mAlarmOffEvent = null;
        /// <summary>
        /// Runs MonitorEventThreadProc as a background thread, so it does not keep the process
        /// alive once Application.Exit runs.
        /// </summary>
        public Thread mMonitorXLRStateThread = null;

        public string VendorId = "8086";
        public string ProductId = "101b";

        /// <summary>
        /// Setup is split into two try blocks: any failure in the first shows the error and logs
        /// it, leaving later fields null, while the second independently disables the system when
        /// the accelerometer object cannot be built or is not ready.
        /// </summary>
        private ATManager()
        {
            // Only for these two regional cultures is the UI culture forced to match, so resource
            // strings load in that language instead of the default UI language.
            if ((System.Threading.Thread.CurrentThread.CurrentCulture.Name == "zh-TW") ||
                (System.Threading.Thread.CurrentThread.CurrentCulture.Name == "es-MX"))
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            }

            try
            {
                string lsConfigDir = Utils.GetConfigurationFilePath();
                // The directory must exist before the watcher is built, because the
                // FileSystemWatcher constructor throws for a path that does not exist.
                if (!Directory.Exists(lsConfigDir))
                {
                    Directory.CreateDirectory(lsConfigDir);
                }
                NewInstanceWatcher = new FileSystemWatcher(lsConfigDir);
                NewInstanceWatcher.Filter = "NewInstance.txt";
                NewInstanceWatcher.EnableRaisingEvents = true;
                // The handler runs on a watcher thread, which is why it hands the dialog over to
                // the UI synchronization context instead of opening it directly.
                NewInstanceWatcher.Created += new FileSystemEventHandler(NewInstanceWatcher_Created);

                // Constructing a ServiceController does not contact the service; a missing service
                // only shows up later, when Refresh or Status throws InvalidOperationException in
                // CheckServiceStatus.
                moServiceController = new ServiceController(Properties.Settings.Default.ATServiceName);

                bool bSourceExists = false;
                try
                {
                    // Checking or creating an event source can require administrative rights; a
                    // SecurityException is written to the console and startup carries on.
                    bSourceExists = EventLog.SourceExists(ATManager.APP_EVENT_SOURCE);
                    if (!bSourceExists)
                    {                        
                        System.Diagnostics.EventLog.CreateEventSource(ATManager.APP_EVENT_SOURCE, ATManager.APP_EVENT_LOG);
                    }
                }
                // to avoid AT App failed to start due to access key denied.
                catch (SecurityException se)
                {
                    Console.WriteLine("***** Anti-Theft App - Security Exception: " + se.Message);
                }

                moEventLogAT = new System.Diagnostics.EventLog();

                if (moEventLogAT != null)
                {
                    ((System.ComponentModel.ISupportInitialize)(moEventLogAT)).BeginInit();
                    // Log and Source are assigned between BeginInit and EndInit so the component
                    // applies them together.
                    moEventLogAT.Log = ATManager.APP_EVENT_LOG;
                    moEventLogAT.Source = ATManager.APP_EVENT_SOURCE;
                    ((System.ComponentModel.ISupportInitialize)(moEventLogAT)).EndInit();
                }

                // Icon paths must be ready before the refresh timer starts, since every tick loads
                // icons from them.
                SetupIconPaths();
                moNotifyIcon = new NotifyIcon();
                // Shown straight away, then replaced at the TrayIconMode line below by the
                // configured visibility.
                moNotifyIcon.Visible = true;
                moNotifyIcon.Text = UIUtils.AWAT_TITLE;

                moNotifyIcon.DoubleClick += new EventHandler(DoubleClickShow);

                moContextMenu = new ContextMenu();
                // CreateMenu adds items to moContextMenu, so it must run after the menu is
                // constructed and before it is attached to the icon.
                CreateMenu();
                moNotifyIcon.ContextMenu = moContextMenu;

                ATConfiguration logConfigSettings = Utils.GetATConfigurationObject();
                b_locked = false;
                // Get Calibration State
                mbSystemCalibrated = GetConfigCalibratedValue();
                // The setter logs and updates the icon and tooltip, so moNotifyIcon must already
                // exist at this point.
                SystemEnabled = (bool)logConfigSettings.AntiTheftConfiguration.SystemOptionSettings.SystemEnabled.valueObject;
                moNotifyIcon.Visible = (bool)logConfigSettings.AntiTheftConfiguration.SystemOptionSettings.TrayIconMode.valueObject;

                // Start monitor XLR Event Thread
                StartEventMonitorThread();

                SetUpRefreshTimer();
                // Each start writes DISARMED as the boot alarm status, replacing whatever value
                // was stored before.
                SetAlarmStatus(Constants.AlarmStatus.AlarmDisarmed);

                moHotKey = new RegHotKey();
                moHotKey.HotKeyPressed += new EventHandler<KeyEventArgs>(HotKeySequencePressed);
                // The handler is subscribed before the key sequence is registered, so the first
                // press is not lost.
                InitKeySequence(logConfigSettings);
                WriteEntry("Anti Theft Protection App - ATManager initialized successfully");
            }
            catch (Exception ex)
            {
                UIUtils.ShowErrorMessage(ex.ToString());
                WriteEntry("Anti Theft Protection App Manager failed initialization");
            }

            try
            {
                moAccelUtils = new AccelerometerUtil();

                if (!moAccelUtils.IsReady())
                {
                    // Assigning false also switches the tray to the stopped icon and text, not
                    // just the flag.
                    SystemEnabled = false;
                }
            }
            catch
            {
                // Any exception while building or querying the accelerometer object leaves it
                // null, which SystemEnabled and DeviceReady treat as not ready.
                moAccelUtils = null;
                SystemEnabled = false;
            }
        }

        /// <summary>
        /// Posts ShowSettings asynchronously to the settings form's UI context so the modal dialog
        /// runs on the UI thread; when no context is available the request is silently dropped.
        /// </summary>
        private void AsyncShowUIOnWatcherEvent()
        {
            System.Threading.SynchronizationContext sc = fSettings.GetFSettingsInstance().UISyncContext;

            if (sc != null)
                sc.Post(e => ShowSettings(), null);
 
        }

        /// <summary>
        /// Created only fires when the file is newly created, so the file is removed after the
        /// request is handed on, letting the next launch's file raise the event again.
        /// </summary>
        private void NewInstanceWatcher_Created(object sender, FileSystemEventArgs e)
        {
            // don't bring up anti theft settings UI if there is any Form open
            if (Application.OpenForms.Count > 0)
            {
                return;
            }

            // Posting returns at once, so the file is deleted before the settings dialog actually
            // appears.
            AsyncShowUIOnWatcherEvent();

            string lsFilePath = Utils.GetConfigurationFilePath() + "\\NewInstance.txt";
            if (File.Exists(lsFilePath))
            {
                try
                {
                    File.Delete(lsFilePath);
                }
                catch
                {
                    // Endure failure here, file is used to messaging capability 
                    // between instances.
                }
            }
        }

        /// <summary>
        /// Both values are cast to string before use; a configuration entry holding another type
        /// throws InvalidCastException to the caller.
        /// </summary>
        private void InitKeySequence(ATConfiguration oConfig)
        {
            string lsArmingKeyModifier = ((String)oConfig.AntiTheftConfiguration.SystemOptionSettings.ArmingKeyModifierList.valueObject).ToString();
            string lsArmingKey = ((String)oConfig.AntiTheftConfiguration.SystemOptionSettings.ArmingKey.valueObject).ToString();

            moHotKey.SetKeySequence(lsArmingKeyModifier, lsArmingKey);
        }

        /// <summary>
        /// Walks Constants.LOW_BOUND and returns the index of the first entry whose US-formatted
        /// text equals the stored LowSensitivity string; for example, if the stored string equals
        /// the formatted second entry, 1 is returned, and with no match the fixed index 2 is
        /// returned.
        /// </summary>
        private int GetSensitivity(ATConfiguration oConfig)
        {
            int nID = 0;

            foreach (float fLowBound in Constants.LOW_BOUND)
            {
                if (fLowBound.ToString(ATConfiguration.FloatNumberUSFormatter) == oConfig.AntiTheftConfiguration.ShockDetectionSettings.LowSensitivity.value)
                    return nID;
                nID++;
            }

            return 2;
        }

        /// <summary>
        /// The first call runs the whole constructor, which starts the timer and monitor thread;
        /// later calls return that same object.
        /// </summary>
        public static ATManager Instance()
        {
            if (ATManager.mInstance == null)
            {
                ATManager.mInstance = new ATManager();
            }
            return ATManager.mInstance;
        }

        /// <summary>
        /// Runs on the finalizer thread and only disposes the hot key object.
        /// </summary>
        ~ATManager()
        {
            Dispose();
        }

        /// <summary>
        /// The hot key is disposed and cleared on the first call; later calls find it null and skip
        /// it, while mbIsDisposing stays true once set.
        /// </summary>
        public void Dispose()
        {
            if (!mbIsDisposing)
            {
                mbIsDisposing = true;
            }
            if (this.moHotKey != null)
            {
                this.moHotKey.Dispose();
            }
            this.moHotKey = null;
        }

        //This function called by two places
        // (1) system tray icon popup menu for user request
        // (2) App main execution completion - implies first instant run
        public void StartShowConfigCheck(bool isNotStartUp)
        {
            if (isNotStartUp)
            {
                ShowSettings();
            }
        }

        /// <summary>
        /// Unlike SystemEnabled, this ignores the user's enabled choice and reports only device
        /// readiness plus calibration.
        /// </summary>
        public bool DeviceReady
        {
            get
            {
                return ((moAccelUtils != null) && (moAccelUtils.IsReady())) && mbSystemCalibrated;
            }
        }

        /// <summary>
        /// The getter calls IsReady on every read, so its result can change between reads without
        /// any assignment.
        /// </summary>
        public bool SystemEnabled
        {
            get 
            {
                bool bEnabled = moAccelUtils != null && 
                                moAccelUtils.IsReady() && 
                                mbSystemEnabled && 
                                mbSystemCalibrated;
                return bEnabled;
            }
            // The setter picks the icon from mbSystemEnabled and calibration only, using resource
            // icons rather than the file paths; the next tick's CheckServiceStatus replaces that
            // icon using the full getter.
            set
            {
                mbSystemEnabled = value;

                if (mbSystemEnabled && mbSystemCalibrated)
                {
                    // Log - set tray to running state
                    WriteEntry("Anti Theft Protection App SystemEnabled - ENABLED");
                    moNotifyIcon.Icon = (System.Drawing.Icon)Properties.Resources.ResourceManager.GetObject("Running");
                    moNotifyIcon.Text = UIUtils.AWAT_ENABLED;
                }
                else 
                {
                    // Log - Anti Theft Protection is disabled, Display DisabledTrayIcon
                    WriteEntry("Anti Theft Protection App SystemEnabled - DISABLED");
                    moNotifyIcon.Icon = (System.Drawing.Icon)Properties.Resources.ResourceManager.GetObject("Stopped");
                    moNotifyIcon.Text = UIUtils.AWAT_DISABLED;
                }
            }
        }

        public void WriteEntry(string message)
        {            
            WriteEntry(message, EventLogEntryType.Information);
        }

        /// <summary>
        /// Writes to the event log when the log object was created during construction, otherwise
        /// to the console.
        /// </summary>
        public void WriteEntry(string message, System.Diagnostics.EventLogEntryType type)
        {
            if (moEventLogAT != null)
            {
                moEventLogAT.WriteEntry(message, type);
            }
            else
            {
                Console.WriteLine(message);
            }
        }

        /// <summary>
        /// Uses the same lock as the timer handler and SetAlarmStatus; reading it inside
        /// moTimer_Elapsed, which already holds that lock, works because Monitor locks are
        /// re-entrant.
        /// </summary>
        protected bool bUnInstalling
        {
            get
            {
                lock (this)
                {
                    return mbUnInstalling;
                }
            }
            set
            {
                lock (this)
                {
                    mbUnInstalling = value;
                }
            }
        }

        /// <summary>
        /// Loads the configuration, copies it, sets BootAlarmStatus on the copy and saves the copy;
        /// the lock keeps two callers from interleaving their load and save steps.
        /// </summary>
        protected internal void SetAlarmStatus(Constants.AlarmStatus status)
        {
            lock (this)
            {
                ATConfiguration clsGetConfigXmlFile = Utils.GetATConfigurationObject();
                ATConfiguration clsSetConfigXmlFile = clsGetConfigXmlFile.copy();
                string loStatus = "UKNOWN";
                // Each enum value maps to a fixed status string; AlarmUnknown and any value
                // outside the listed ones share the default text.
                switch (status)
                {
                    case Constants.AlarmStatus.AlarmDisarmed:
                        loStatus = "DISARMED";
                        break;
                    case Constants.AlarmStatus.AlarmArmed:
                        loStatus = "ARMED";
                        break;
                    case Constants.AlarmStatus.AlarmTriggered:
                        loStatus = "TRIGGERED";
                        break;
                    case Constants.AlarmStatus.AlarmUserArmed:
                        loStatus = "USERARMED";
                        break;
                    case Constants.AlarmStatus.AlarmUnknown:
                    default:
                        loStatus = "UKNOWN";
                        break;
                }

                clsSetConfigXmlFile.AntiTheftConfiguration.SystemOptionSettings.BootAlarmStatus.value = loStatus;
                WriteEntry("SetAlarmStatus: [" + loStatus + "]");

                clsSetConfigXmlFile.save();
            }
        }

        /// <summary>
        /// Sets the uninstalling flag before stopping anything, so a tick already in progress
        /// neither restarts the timer nor forces its own exit; without a timer only a log entry is
        /// written.
        /// </summary>
        protected internal void PrepareUninstall()
        {            
            bUnInstalling = true;
            if (moTimer != null)
            {
                WriteEntry("Anti Theft Protection App Manager Preparing to Un-Install - Stopping Timer.");
                try
                {
                    moTimer.Stop();
                }
                catch (Exception ex)
                {
                    WriteEntry("Anti Theft Protection Uninstalling Error Stopping Service \nMessage:" + ex.Message);
                }

                // Shuts the application down after the timer is stopped, which also signals the
                // monitor thread to finish.
                ExitController(this, new EventArgs());
            }
            else
            {
                WriteEntry("Anti Theft Protection App Manager Preparing to Un-Install - No Timer Instance - Ready to Un-Install.");
            }
        }


        /// <summary>
        /// Interval is in milliseconds and AutoReset repeats it; a failure here is only displayed,
        /// and the rest of construction continues.
        /// </summary>
        private void SetUpRefreshTimer()
        {
            // Construct one timer that goes off every X seconds to refresh the status of the monitored system
            try
            {
                moTimer = new System.Timers.Timer();
                moTimer.Elapsed += new ElapsedEventHandler(moTimer_Elapsed);
                moTimer.AutoReset = true;
                moTimer.Interval = Properties.Settings.Default.SysTrayRefreshRate;
                moTimer.Start();
            }
            catch (Exception ex)
            {
                UIUtils.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Each configured icon name is combined with the application's start folder, so the
        /// settings hold paths relative to it.
        /// </summary>
        private void SetupIconPaths()
        {
            this.mSIconPathRunning = System.IO.Path.Combine(Application.StartupPath, Properties.Settings.Default.IconPathRunning);
            this.mSIconPathPaused  = System.IO.Path.Combine(Application.StartupPath, Properties.Settings.Default.IconPathPaused);
            this.mSIconPathStopped = System.IO.Path.Combine(Application.StartupPath, Properties.Settings.Default.IconPathStopped);
            this.mSIconNotCalibrated = System.IO.Path.Combine(Application.StartupPath, Properties.Settings.Default.IconPathNotCalibrated);
        }

        /// <summary>
        /// Adds the items in order Open, Help, Exit, each wired to its click handler.
        /// </summary>
        private void CreateMenu()
        {
            MenuItem moItem = new MenuItem(UIUtils.GetResourceStr("Menu_Open"));
            moItem.Click += new EventHandler(this.OpenSettings_Click);
            this.moContextMenu.MenuItems.Add(moItem);

            //Add Help Menu Item
            MenuItem HelpMenuItem = new MenuItem(UIUtils.GetResourceStr("Menu_Help"));
            HelpMenuItem.Click += new EventHandler(this.Help_Click);
            this.moContextMenu.MenuItems.Add(HelpMenuItem);

            this.moContextMenu.MenuItems.Add(new MenuItem(UIUtils.GetResourceStr("Menu_Exit"), new EventHandler(this.ExitController)));
        }

        /// <summary>
        /// Opens the help file through the shell; any failure, including a malformed help file
        /// name, shows a localized error and logs the exception.
        /// </summary>
        public void Help_Click(Object sender, EventArgs e)
        {
            try
            {
                string loHelpfile = GetLocalizedHelpfile();
                System.Diagnostics.Process.Start(Application.StartupPath + "\\" + loHelpfile);
            }
            catch (Exception ex)
            {
                string ErrString = UIUtils.GetResourceStr("StrErrFindHelpFile");
                UIUtils.ShowErrorMessage(ErrString);
                WriteEntry(ErrString + " :- " + ex.ToString());
            }
        }

        /// <summary>
        /// For a listed UI language the three-letter name is inserted before the first dot: a
        /// setting of "Guide.chm" under DEU becomes "GuideDEU.chm", and "a.b.c" becomes "aDEU.b"; a
        /// name with no dot makes the index throw, which Help_Click catches.
        /// </summary>
        private string GetLocalizedHelpfile()
        {
            string lsHelpfile = Properties.Settings.Default.ATHelpFile;
            char[] chSeps = { '.' };

            switch (Thread.CurrentThread.CurrentUICulture.ThreeLetterWindowsLanguageName)
            {
                // If language if one of the localized language then further store the 
                // three letter instead of two letter for windows.
                case "CHT":
                case "CHS":
                case "ESN":
                case "ESM":
                case "DEU":
                case "FRA":
                case "PTB":
                case "ITA":
                case "RUS":
                case "JPN":
                case "PLK":
                case "TRK":
                    string[] sLocalizedHelpFile = lsHelpfile.Split(chSeps);
                    lsHelpfile = sLocalizedHelpFile[0]
                       + Thread.CurrentThread.CurrentUICulture.ThreeLetterWindowsLanguageName
                       + chSeps[0] + sLocalizedHelpFile[1];
                    break;
                default:
                    break;
            }
            return lsHelpfile;
        }

        private void OpenSettings_Click(Object sender, EventArgs e)
        {
            ShowSettings();
        }

        /// <summary>
        /// Opens the named alarm-off event with full control, signals it and closes the local
        /// handle; a missing event or denied access only produces a trace line.
        /// </summary>
        private void SetAlarmOffEvt()
        {
            // if the screen is tranform to secured desktop from default desktop, let do what is in HotKeySequencePressed().
            try
            {
                mAlarmOffEvent = EventWaitHandle.OpenExisting(ALARMOFF_EVENT_NAME, EventWaitHandleRights.FullControl);
                mAlarmOffEvent.Set();
                mAlarmOffEvent.Close();
            }
            catch (System.Exception e)
            {
                Trace.WriteLine("Open/Set ALARM EVENT failed. Exception is " + e.Message);
            }
        }

        /// <summary>
        /// A failed SwitchDesktop to the Default desktop is taken to mean the session is locked; as
        /// a side effect, every probe that finds it unlocked signals the alarm-off event.
        /// </summary>
        private bool isLocked() //return: true: locked system, false: not locked
        {
            p_lngHwnd = OpenDesktop("Default", 0, false, DESKTOP_SWITCHDESKTOP);
            bool bResult = SwitchDesktop(p_lngHwnd);
            // SwitchDesktop returns true on success, so the value is inverted to mean "locked".
            bResult = ! bResult;

            if (b_locked != bResult)
            {
                b_locked = bResult;
                string log_message = System.DateTime.Now.ToString() + (b_locked ? " - system is locked.\r\n" : " - System is unlocked\r\n");
                Trace.WriteLine(log_message);
            }

            // Runs on each unlocked tick, so the alarm-off event is signalled repeatedly while the
            // user stays logged in.
            if (! bResult)
                SetAlarmOffEvt();
            // Closed on both the locked and unlocked paths, so no desktop handle outlives the
            // call.
            CloseDesktop(p_lngHwnd);

            return bResult;
        }

        /// <summary>
        /// Refreshes the cached service status and maps it to an icon and tooltip; a missing
        /// service raises InvalidOperationException, which is treated as Stopped for the icon and
        /// then rethrown so the timer counts an error.
        /// </summary>
        private void CheckServiceStatus()
        {
            if (null == moServiceController)
                return;

            bool bWriteException = false;
            ServiceControllerStatus newServiceStatus = ServiceControllerStatus.Paused;
            // to buffer any exception, which may encountered in certain conditions
            Exception ex = null;
            try
            {
                moServiceController.Refresh();
                newServiceStatus = moServiceController.Status;
            }
            catch (InvalidOperationException ioe)
            {
                bWriteException = true;
                ex = ioe;
                newServiceStatus = ServiceControllerStatus.Stopped;
            }

            // Each tick loads a new icon, so the one shown so far is disposed once it is replaced.
            Icon oOldIcon = moNotifyIcon.Icon;
                // to Set icon corresponding to machine state
            switch (newServiceStatus)
            {
                case ServiceControllerStatus.Running:
                    // A running service shows the running icon only when the device is ready,
                    // calibrated and enabled; otherwise it shows as stopped.
                    if (SystemEnabled)
                    {
                        moNotifyIcon.Icon = new Icon(this.mSIconPathRunning);
                        moNotifyIcon.Text = UIUtils.AWAT_ENABLED;
                    }
                    else
                    {
                        moNotifyIcon.Icon = new Icon(this.mSIconPathStopped);
                        moNotifyIcon.Text = UIUtils.AWAT_DISABLED;
                    }
                    break;

                case ServiceControllerStatus.Stopped:
                    moNotifyIcon.Icon = new Icon(this.mSIconPathStopped);
                    moNotifyIcon.Text = UIUtils.AWAT_DISABLED;
                    break;

                case ServiceControllerStatus.Paused:
                    moNotifyIcon.Icon = new Icon(this.mSIconPathPaused);
                    moNotifyIcon.Text = UIUtils.AWAT_DISABLED;
                    break;
                    
                // Pending and other transitional states use the paused icon and log a warning on
                // each tick while they last.
                default:
                    WriteEntry("AT Service is unknown state - Disable AT", EventLogEntryType.Warning);
                    moNotifyIcon.Icon = new Icon(this.mSIconPathPaused);
                    moNotifyIcon.Text = UIUtils.AWAT_DISABLED;
                    break;
            }
            if (oOldIcon != null)
                oOldIcon.Dispose();

            if (bWriteException)
            {
                // Rethrown only after the icon and text have been updated, so moTimer_Elapsed
                // enters its failure path with the tray already showing stopped.
                throw ex;
            }
        }

        /// <summary>
        /// Asks for confirmation with a modal dialog; on OK the USERARMED status is saved before
        /// the workstation is locked, and mbArming ends false on every path.
        /// </summary>
        protected internal void ArmAndLock()
        {
            
            if (!SystemEnabled)
            {
                WriteEntry("Anti-Theft Protection received ARM request, while system is diabled", EventLogEntryType.Warning);
                return;
            }
            
            ATConfiguration clsGetConfigXmlFile = Utils.GetATConfigurationObject();

            if (ConfirmArmingDialog() == DialogResult.OK)
            {
                WriteEntry("User requests ARMING ALARM", EventLogEntryType.Information);
                ArmTheftProtection();
                LockWorkstation();
                mbArming = false;
            }
            else
            {
                mbArming = false;
            }
            mbArming = false;
        }

        /// <summary>
        /// Same as ArmAndLock but without the confirmation dialog; still refuses and logs a warning
        /// when the system is not enabled.
        /// </summary>
        public void ArmAndLockWithoutUI()
        {

            if (!SystemEnabled)
            {
                WriteEntry("Anti-Theft Protection received ARM request, while system is diabled", EventLogEntryType.Warning);
                return;
            }

            ATConfiguration clsGetConfigXmlFile = Utils.GetATConfigurationObject();

            WriteEntry("User requests ARMING ALARM", EventLogEntryType.Information);
            ArmTheftProtection();
            LockWorkstation();
            mbArming = false;
        }

        private void LockWorkstation()
        {
            HotKeyUtils.LockWorkStation();
        }

        /// <summary>
        /// Persists USERARMED as the boot alarm status through SetAlarmStatus.
        /// </summary>
        private void ArmTheftProtection()
        {        
            this.SetAlarmStatus(Constants.AlarmStatus.AlarmUserArmed);
        }

        /// <summary>
        /// Ignores the press when the system is not enabled or when the last tick left the tray
        /// showing the disabled text, such as when the service was not running.
        /// </summary>
        private void HotKeySequencePressed(object sender, KeyEventArgs e)
        {
            if (!SystemEnabled)
            {
                return;
            }

            if (moNotifyIcon.Text == UIUtils.AWAT_DISABLED)
            {
                return;
            }
            // let us move all keys detection in different file
            if (!mbArming)
            {
                WriteEntry("Anti-Theft Protection got HotKeySequencePressed()", EventLogEntryType.Information);
                mbArming = true;
                ArmAndLock();
                mbArming = false;
            }
        }

        /// <summary>
        /// When the settings dialog is not showing, saves every value currently held by the form
        /// with only the tray visibility replaced; when it is showing, nothing is changed.
        /// </summary>
        public void ShowTrayIcon(bool bShow)
        {
            fSettings oUI = fSettings.GetFSettingsInstance();

            if (oUI.Visible)
            {
                WriteEntry("Anti Theft Application is already visible, bring it to topmost", EventLogEntryType.Information);
                return;
            }
            ATConfiguration logConfigSettings = Utils.GetATConfigurationObject();
            oUI.TrayIconVisible = bShow;

            SaveUIControlSettings(oUI, logConfigSettings);
        }
        
        /// <summary>
        /// Fills the single settings form from the configuration, shows it modally and saves only
        /// when it returns OK; if it is already visible the call only logs.
        /// </summary>
        private void ShowSettings()
        {
            fSettings oUI = fSettings.GetFSettingsInstance();

            // We only want one instance of the UI displayed!!!
            if (oUI.Visible)
            {
                WriteEntry("Anti Theft Application is already visible, bring it to topmost", EventLogEntryType.Information);
                return;
            }

            ATConfiguration logConfigSettings = Utils.GetATConfigurationObject();

            // Gives the form the same hot key object, so a key chosen in the dialog affects the
            // registration this class owns.
            oUI.InitializeHotKey(this.moHotKey);
            oUI.LockEnabled = (bool)logConfigSettings.AntiTheftConfiguration.SystemOptionSettings.OnScreenLockSetting.valueObject;
            oUI.LogoffEnabled = (bool)logConfigSettings.AntiTheftConfiguration.SystemOptionSettings.OnLogoutSetting.valueObject;
            oUI.SystemEnabled = (bool)logConfigSettings.AntiTheftConfiguration.SystemOptionSettings.SystemEnabled.valueObject;
            oUI.TrayIconVisible = (bool)logConfigSettings.AntiTheftConfiguration.SystemOptionSettings.TrayIconMode.valueObject;

            // Sensitivity is passed as an index into the bound tables, falling back to 2 when the
            // stored value matches none.
            oUI.SystemSensitivity = GetSensitivity(logConfigSettings);

            oUI.NewArmingKey = ((string)logConfigSettings.AntiTheftConfiguration.SystemOptionSettings.ArmingKey.valueObject).ToString();
            oUI.NewArmingKeyModifiers = ((string)logConfigSettings.AntiTheftConfiguration.SystemOptionSettings.ArmingKeyModifierList.valueObject).ToString();

            WriteEntry("AT Configurations - LockEnable: " + oUI.LockEnabled +
                                       " ,LogoffEnable: " + oUI.LogoffEnabled +
                                       " ,SystemEnable: " + oUI.SystemEnabled +
                                       " ,TrayIconVisible: " + oUI.TrayIconVisible,
                        EventLogEntryType.Information);

            oUI.TopMost = true;
            // Blocks this thread until the dialog closes; the timer keeps ticking on its own
            // thread meanwhile.
            DialogResult res = oUI.ShowDialog();

            if (res == System.Windows.Forms.DialogResult.OK)
            {
                SaveUIControlSettings(oUI, logConfigSettings);
            }
        }

        private void DoubleClickShow(Object sender, EventArgs e)
        {
            ShowSettings();
        }

        /// <summary>
        /// Stops the service only when it is running and accepts stop requests; any exception, such
        /// as lacking rights, falls back to ServiceControlUtil.StopATP, whose failure is only
        /// logged.
        /// </summary>
        private void StopService(Object sender, EventArgs e)
        {
            try
            {
                if (ServiceControllerStatus.Running == moServiceController.Status)
                {
                    if (moServiceController.CanStop)
                    {
                        moServiceController.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                 WriteEntry("Anti Theft Protection ERROR in stoping service. \nMessage:" + ex.Message, EventLogEntryType.Warning);
                 
                try
                {
                    AlwaysAwareSvcUtility.ServiceControlUtil.StopATP();
                }
                catch (Exception ex1)
                {
                    WriteEntry("Anti Theft Protection ERROR Stopping Service \nMessage:" + ex1.Message, EventLogEntryType.Warning);
                }
            }
        }
        /// <summary>
        /// To Pause AT Servie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PauseService(Object sender, EventArgs e)
        {
            try
            {
                // Reading Status throws InvalidOperationException when the service does not exist,
                // which is shown as an error message.
                if (ServiceControllerStatus.Running == moServiceController.Status)
                {
                    if (moServiceController.CanPauseAndContinue)
                    {
                        moServiceController.Pause();
                    }
                }
            }
            catch(Exception ex)
            {
                UIUtils.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// To continue from paused state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContinueService(Object sender, EventArgs e)
        {
            try
            {
                // Only a paused service that accepts pause and continue is resumed; other states
                // are left alone.
                if (ServiceControllerStatus.Paused == moServiceController.Status)
                {
                    if (moServiceController.CanPauseAndContinue)
                    {
                        moServiceController.Continue();
                    }
                }
            }
            catch (Exception ex)
            {
                UIUtils.ShowErrorMessage(ex.ToString());
            }
        }

        private void StartService(Object sender, EventArgs e)
        {
            try
            {
                // Any status other than Running triggers Start, and a failure falls back to the
                // ServiceControlUtil wrapper.
                if (ServiceControllerStatus.Running != moServiceController.Status)
                {
                    moServiceController.Start();
                }
            }
            catch (Exception ex)
            {
                // Catch exceptions, if AT App not run in elevated mode, this will catch operation exceptions,
                // invoke a new wrapper utility to run in elevated.
                WriteEntry("Anti Theft Protection ERROR Starting service. TRYING UAC Util...\nMessage:" + ex.Message);

                try
                {
                    AlwaysAwareSvcUtility.ServiceControlUtil.StartATP();
                }
                catch (Exception ex1)
                {
                    WriteEntry("Anti Theft Protection Error Starting Service \nMessage:" + ex1.Message);
                }
            }
        }

        /// <summary>
        /// Gracefully exit AT, disamble timer, waiting MonitorThread exit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitController(object sender, EventArgs e)
        {
            try
            {
                if(moTimer != null)
                {
                    moTimer.Stop();
                    moTimer.Dispose();
                }

                if (mAppExitEvent != null)
                {
                    // Setting the manual-reset exit event wakes the monitor thread's WaitAny and
                    // ends its loop.
                    mAppExitEvent.Set();
                }
                // let thread monitor events exit gracefully, if no thread monitoring, let app exit immediately
                if (mMonitorXLRStateThread != null && mMonitorXLRStateThread.IsAlive)
                {
                    // sleep for 2 seconds to wait the mMonitorXLRStateThread to exit
                    System.Threading.Thread.Sleep(2000);
                }
                // Hiding the icon before exiting removes it from the notification area instead of
                // leaving a stale entry behind.
                moNotifyIcon.Visible = false;
                moServiceController.Dispose();
                Application.Exit();
            }
            catch (Exception ex)
            {
                UIUtils.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Anti Theft Application periodically monitor status of Anti Theft Servcice status and XLR calibration status
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                mnFirstCall += 1;
                try
                {
                    CheckServiceStatus();
                    // The result is not used here; the call is made for its tracing and for
                    // signalling the alarm-off event when unlocked.
                    isLocked();

                    // Reached only on the first successful tick after one or more failed ones.
                    if (mnServiceError > 0)
                    {
                        // No need to check event, get status directly
                        if (!mbSystemCalibrated)
                        {
                            mbSystemCalibrated = GetConfigCalibratedValue();
                        }
                        WriteEntry("Anti Theft App auto recovered from service errors");
                        mnServiceError = 0;
                        moTimer.Interval = Properties.Settings.Default.SysTrayRefreshRate;
                    }
                }
                catch (Exception)
                {
                    moTimer.Stop();

                    if (0 == mnServiceError)
                    {
                        WriteEntry("Unable to find the Anti Theft Service reference - Check if the service is installed?" +
                                   "Restart the service and application", EventLogEntryType.Error);
                        // The slower interval applies to every retry until a successful tick
                        // restores the configured rate.
                        moTimer.Interval = Properties.Settings.Default.SysTrayRefreshRate * 3;
                    }
                    else if (!bUnInstalling && (mnServiceError >= 6))
                    {
                        WriteEntry("Anti Theft App - Force application to exit on persistent Anti Theft Service errors. ", EventLogEntryType.Error);
                        ExitController(this, new EventArgs());
                        return;
                    }

                    mnServiceError += 1;
                    // While uninstalling the timer is left stopped, so no further ticks run.
                    if (!bUnInstalling)
                    {
                        moTimer.Start();
                    }
                }
            }
        }
        
        // Parameter f won't be null
        private bool SaveUIControlSettings(fSettings f, ATConfiguration confg)
        {
            bool reVal = true;
            bool dwRetVal = true; // variable for confg.save()
            ATConfiguration oldmConfig = null;

            // try to persist to state to configuration store
            // if exception found, restore to store old data
            try
            {
                // The backup is taken first because the assignments below modify confg in place.
                oldmConfig = confg.copy(); // make a copy for backup

                TrayIconMode oTrayIconMode = TrayIconMode.GetTrayIconModeInstance();
                    
                //Set the new sensitivity constants based on the user selection            
                confg.AntiTheftConfiguration.ShockDetectionSettings.LowSensitivity.value =
                    Constants.LOW_BOUND[f.SystemSensitivity].ToString(ATConfiguration.FloatNumberUSFormatter);

                confg.AntiTheftConfiguration.ShockDetectionSettings.HiSensitivity.value =
                    Constants.HIGH_BOUND[f.SystemSensitivity].ToString(ATConfiguration.FloatNumberUSFormatter);

                confg.AntiTheftConfiguration.SystemOptionSettings.OnScreenLockSetting.value = f.LockEnabled.ToString();
                confg.AntiTheftConfiguration.SystemOptionSettings.OnLogoutSetting.value = f.LogoffEnabled.ToString();
                confg.AntiTheftConfiguration.SystemOptionSettings.SystemEnabled.value = f.SystemEnabled.ToString();
                confg.AntiTheftConfiguration.SystemOptionSettings.TrayIconMode.value = f.TrayIconVisible.ToString();

                // The modifier list is written only together with a new key; when NewArmingKey is
                // null both stored values stay as they were.
                if (f.NewArmingKey != null)
                {
                    confg.AntiTheftConfiguration.SystemOptionSettings.ArmingKey.value = f.NewArmingKey;
                    confg.AntiTheftConfiguration.SystemOptionSettings.ArmingKeyModifierList.value = f.NewArmingKeyModifiers;

                    // change key to be registered to system to the new key
                    moHotKey.SetKeySequence(f.NewArmingKeyModifiers, f.NewArmingKey);
                }

                try
                {
                    if (f.TrayIconVisible)
                        moNotifyIcon.Visible = true;
                    else
                        moNotifyIcon.Visible = false;

                }
                catch (Exception ex)
                {
                    Trace.WriteLineIf(Utils.ATTraceSwitch.TraceError, ex.ToString());
                    reVal = false;
                }
               
                // persist setting to configuration store
                if (reVal)
                    dwRetVal = confg.save();

                if (!dwRetVal)
                {
                    // if error occur, restore the old data for later try
                    confg = oldmConfig;
                    // Reassigning confg only affects the local variable; the backup's real use
                    // here is re-registering the previous key sequence.
                    InitKeySequence(confg);
                    UIUtils.ShowWarningMessage("Unable to persist " + UIUtils.AWAT_TITLE + " configuration settings; please seek technical support.");
                }
                else
                {
                    // The manager's enabled state and icon follow the form only after a successful
                    // save.
                    this.SystemEnabled = f.SystemEnabled;
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(Utils.ATTraceSwitch.TraceError, ex.ToString());
                UIUtils.ShowErrorMessage("Error(s) detected while save configuration; rolling back to previous changes.");

                // roll back to previous configuration
                confg = oldmConfig;
                if (confg != null)
                    InitKeySequence(confg);
                reVal = false;
            }

            return reVal;
        }


      public bool IsTrayVisible()
      {
        return this.moNotifyIcon.Visible;
      }
      /// <summary>
      /// Starts the thread that monitors events
      /// </summary>
      private void StartEventMonitorThread()
      {
          try
          {
              // Created before the open attempt, so the exit event exists even when opening the
              // calibration event fails.
              mAppExitEvent = new ManualResetEvent(false);
              mXlrCalEvent = EventWaitHandle.OpenExisting(ATManager.XLRCAL_EVENT_NAME, EventWaitHandleRights.Synchronize);
          }
          catch (WaitHandleCannotBeOpenedException)
          {
              mXlrCalEvent = new EventWaitHandle(false, EventResetMode.AutoReset, ATManager.XLRCAL_EVENT_NAME);

              if (null == mXlrCalEvent)
              {
                  WriteEntry("AT App - *** Failed to open event, named event does not exist.", EventLogEntryType.Error);

                  return;
              }
              else
              {
                  WriteEntry("AT App - XLR Calibration Event is not existed, create new event to wait.", EventLogEntryType.Warning);
              }
          }
          catch (UnauthorizedAccessException)
          {                
              WriteEntry("AT App - *** Failed to open event,Unauthorized access: {0}.", EventLogEntryType.Error);
              return;
          }

          mMonitorXLRStateThread = new Thread(new ParameterizedThreadStart(MonitorEventThreadProc));
          mMonitorXLRStateThread.IsBackground = true;
          mMonitorXLRStateThread.Start(this);
          // let thread entry run firstly to ensure called wait on event
          Thread.Sleep(100);
      }
      /// <summary>
      /// Static entry point that receives the manager as its argument and waits on both handles;
      /// index 0, the calibration event, re-reads the flag from the XML file, while the exit event
      /// ends the loop at the next WaitOne(0) check.
      /// </summary>
      public static void MonitorEventThreadProc(object data)
      {
          if (null == data)
          {
              return;
          }
          ATManager xlrMonitor = (ATManager)data;
          // WaitAny returns the lowest signalled index, so a pending calibration signal is handled
          // before the exit is seen.
          WaitHandle[] waitHandles = new WaitHandle[] { xlrMonitor.mXlrCalEvent, xlrMonitor.mAppExitEvent };
          xlrMonitor.WriteEntry("Starts MonitorEventThreadProc to monitor events");
          // WaitOne with a zero timeout only polls; since the exit event is manual-reset it still
          // reads as set after WaitAny has returned for it.
          while (!xlrMonitor.mAppExitEvent.WaitOne(0, true))
          {
              if (WaitHandle.WaitAny(waitHandles) == 0)
              {
                  // XLR Event Triggered
                      xlrMonitor.mbSystemCalibrated = xlrMonitor.GetConfigCalibratedValue();
                      xlrMonitor.WriteEntry("Event Accelerometer calibration state changed - " + xlrMonitor.mbSystemCalibrated.ToString(),
                        EventLogEntryType.Information);
              }
          }
      }

      /// <summary>
      /// Streams the XML file and returns the integer value of the first add element whose key
      /// matches; for example key="IsCalibrated" value="1" returns 1, while a missing file,
      /// malformed XML, wrong attribute order or non-numeric value is logged and returns 0.
      /// </summary>
      private int GetConfigValue(string readAttribute)
      {
          int iReVal = 0;
          bool bFound = false;

          System.Console.WriteLine("AT App - GetCalibrationStatus()");

          XmlTextReader reader = null;
          try
          {
              reader = new XmlTextReader(ALWAYS_AWARE_XMLCONFIG);
              // A null resolver stops the reader from fetching external resources such as DTDs
              // referenced by the file.
              reader.XmlResolver = null;
              reader.WhitespaceHandling = WhitespaceHandling.None;
              if (reader != null)
              {
                  // Stops reading as soon as the matching entry is found, leaving the rest of the
                  // file unread.
                  while (!bFound && reader.Read())
                  {
                      switch (reader.NodeType)
                      {
                          case XmlNodeType.Element:
                              if (ConfigAddElement.Equals(reader.Name))
                              {
                                  // An add element with no attributes aborts the whole read, so
                                  // the result is 0 even if a later element would match.
                                  if (!reader.MoveToFirstAttribute())
                                      throw new Exception("Failed to get XLRConfig.xml Attribute");
                                  if (ConfigAttrKey.Equals(reader.Name) && readAttribute.Equals(reader.Value))
                                  {
                                      if (!reader.MoveToNextAttribute() || !ConfigAttrValue.Equals(reader.Name))
                                          throw new Exception("Failed to get XLRConfig.xml Attribute");
                                      string State = reader.Value;
                                      iReVal = Convert.ToInt32(State);
                                      bFound = true;
                                  }
                              }
                              break;
                          case XmlNodeType.Attribute:
                              break;
                          case XmlNodeType.EndElement:
                              break;
                      }
                  }
              }
          }
          catch (Exception ex)
          {
              System.Console.WriteLine("AT App - GetCalibrationStatus - Exception:" + ex.Message);

              WriteEntry("Exception Reading Calibration Status", EventLogEntryType.Error);
          }

          // Closed on both the success and the failure paths.
          if (reader != null)
              reader.Close();

          return iReVal;
      }

      private bool GetConfigCalibratedValue()
      {
          // Only a value of exactly 1 counts as calibrated, so any read failure, which yields 0,
          // reports the device as not calibrated.
          return (GetConfigValue(ConfigAttrCalibrated) == 1);
      }

      /// <summary>
      /// Shows the arming confirmation modally, owned by a tiny topmost helper form so the dialog
      /// comes to the front even when no other window of this application is open; both forms are
      /// disposed before the result is returned.
      /// </summary>
      public DialogResult ConfirmArmingDialog()
      {
          Form tmpParentForm = new Form();
          //make form size smaller than the UI
          tmpParentForm.Size = new Size(1, 1);
          //set startposition to manual so we can move it out of the UI range to avoid seeing the form
          tmpParentForm.StartPosition = FormStartPosition.Manual;
          //get the screen width
          Rectangle workingArea = SystemInformation.VirtualScreen;
          //move location to the right bottom for the screen
          tmpParentForm.Location = new System.Drawing.Point(workingArea.Bottom + 10, workingArea.Right + 10);
          tmpParentForm.Show();
          tmpParentForm.ShowInTaskbar = false;
          tmpParentForm.Focus();
          tmpParentForm.BringToFront();
          tmpParentForm.TopMost = true;
          fConfirmArming oConfirmArmingDialog = new fConfirmArming();

          // Blocks until the user closes the dialog; ArmAndLock arms and locks only when this
          // returns OK.
          DialogResult dialogResult = oConfirmArmingDialog.ShowDialog(tmpParentForm);

          oConfirmArmingDialog.Dispose();
          tmpParentForm.Dispose();

          return dialogResult;
      }
    }
}
