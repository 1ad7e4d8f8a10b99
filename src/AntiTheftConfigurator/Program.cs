using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AntiTheft.Utilities;
using System.Security.AccessControl;
using System.Threading;


namespace AntiTheftConfigurator
{
    /// <summary>
    /// Entry point. A named mutex in the session's Local namespace keeps one copy of the
    /// configurator per logon session.
    /// </summary>
    class Program
    {
        const string APP_INSTANCE = @"Local\AT_APP_INSTANCE";

        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("User32.dll", EntryPoint = "SendMessage")]

        private static extern int SendMessage(IntPtr hWnd, Int32 Msg, IntPtr wParam, string lParam);

        [STAThread]
        public static void Main(string[] args)
        {
            bool aNewInstance = false;
            // The constructor asks for initial ownership. aNewInstance is false when another copy
            // in this session already created the mutex.
            Mutex mx = new Mutex(true, APP_INSTANCE, out aNewInstance);
            if (!aNewInstance)
            {
                // A second launch recreates the NewInstance.txt marker file in the configuration
                // folder before signalling the running copy.
                String fname = AntiTheft.Utilities.Utils.GetConfigurationFilePath() + "\\NewInstance.txt";
                try
                {
                    if (System.IO.File.Exists(fname))
                        System.IO.File.Delete(fname);
                    // File.Create returns an open stream that is not disposed here, so the handle
                    // stays open until this process exits.
                    System.IO.File.Create(fname);
                }
                catch
                {
                }
                CheckExisting();
            }
            else
            {
                try
                {
                    // Version 6.0 is Windows Vista or Server 2008. Startup there is delayed by 15
                    // seconds before any UI is created.
                    if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 0)
                    {
                        Thread.Sleep(15000);
                    }
                    
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // The manager is created before the listening form, which the form may depend
                    // on.
                    ATManager atMgr = ATManager.Instance();
                    try
                    {
                        CCListenForm ccForm = new CCListenForm();
                        // The form has to exist for CheckExisting in a later launch to find a
                        // window named "AntiTheftListen".
                        ccForm.Show();
                    }
                    catch (Exception)
                    {
                    }
                    String autoArg = "/AUTORUN";
                    // The configuration check is skipped only when the first argument is exactly
                    // "/AUTORUN", a case-sensitive match.
                    if (
                        (args.Length == 0) ||
                        (!args[0].Equals(autoArg))
                        )
                    {
                        atMgr.StartShowConfigCheck(true);
                    }
                    // Runs the message loop with no main form, so the process lives until
                    // Application.Exit is called.
                    Application.Run();
                    atMgr.Dispose();
                    atMgr = null;
                }
                catch (Exception) { }
                // Keeps the mutex reachable until the message loop ends. Without it the mutex
                // could be collected and a later launch would see no running copy.
                GC.KeepAlive(mx);
                mx = null;
            }
        }

        /// <summary>
        /// Sends WM_SHOW_SETTINGS to the running copy's listening window so it can show itself.
        /// Nothing happens if the window is not found.
        /// </summary>
        private static void CheckExisting()
        {
            IntPtr hWnd = FindWindow(null, "AntiTheftListen");
            if (hWnd != IntPtr.Zero)
            {
                SendMessage(hWnd, CCListenForm.WM_SHOW_SETTINGS, IntPtr.Zero, "");
            }
        }
        /// <summary>
        /// Opens the shared mutex, or creates it with access rules for the current user when it
        /// does not exist yet. Returns null when another process created it first.
        /// </summary>
        private static Mutex GetApplicationMutex(out bool mutexWasCreated)
        {
            Mutex rval = null;
            String mutexId = APP_INSTANCE;
            string MutexUserName = Environment.UserDomainName + "\\" + Environment.UserName;
            MutexSecurity mSec = null;
            bool getExisting = false;
            bool securityException = false;
            MutexAccessRule mRule;
            mutexWasCreated = false;
 
            try
            { // Attempt to open the named mutex.
                rval = Mutex.OpenExisting(mutexId);
            }
            catch (WaitHandleCannotBeOpenedException)
            { // The mutex does not exist, so create it. 
                getExisting = true;
 
		        //  Create a security setting that denies the current user the right to wait on or
            //  modify the named mutex and grants the right to read and change its permissions.
		 mSec = new MutexSecurity();
                mRule = new MutexAccessRule(MutexUserName, MutexRights.Modify|MutexRights.Synchronize,
                                            AccessControlType.Deny);
                mSec.AddAccessRule(mRule);
                mRule = new MutexAccessRule(MutexUserName,
                                            MutexRights.ReadPermissions | MutexRights.ChangePermissions,
                                            AccessControlType.Allow);
                mSec.AddAccessRule(mRule);
            }
            catch (UnauthorizedAccessException)
            { // The mutex exists, but the user doesn't have the right to open it. 
                securityException = true;
            }
            // The creating process gets initial ownership. A lost race leaves mutexWasCreated
            // false.
            if (getExisting) // create the mutex
            {
                rval = new Mutex(true, mutexId, out mutexWasCreated, mSec);
                if (!mutexWasCreated)
                {
                    return null;
                }
                return rval;
            }
 
            // Reached only when the mutex exists but could not be opened. This branch rewrites its
            // rules so the current user may wait on it.
            if (securityException)  // update the security on the existinng mutex
            {
                try
                { // Open the mutex to read and change the access control security.
                    rval = Mutex.OpenExisting(mutexId, MutexRights.ReadPermissions | MutexRights.ChangePermissions);
                    MutexSecurity mutexSecurity = rval.GetAccessControl();
                    MutexAccessRule dRule;
 
 
                    // Remove the current user's deny rule, if it exists.
			dRule = new MutexAccessRule(MutexUserName, MutexRights.Modify|MutexRights.Synchronize,
                                                AccessControlType.Deny);
                    mutexSecurity.RemoveAccessRule(dRule);
 
                    // Grant the current user the right to use the mutex. 
                    dRule = new MutexAccessRule(MutexUserName, MutexRights.Modify|MutexRights.Synchronize,
                                                AccessControlType.Allow);
                    mutexSecurity.AddAccessRule(dRule);
                    rval.SetAccessControl(mutexSecurity);
                    //  Open the mutex again with the updated rights.
                    rval = Mutex.OpenExisting(mutexId);
                    return rval;
                }
                catch (UnauthorizedAccessException)
                { // The current user doesn't have read or write access to the mutex.
                }
            }
            // Our process is likley a duplicate. 
            return rval;
        }
    }
}
