using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AntiTheft.Utilities;
using AntiTheftConfigurator.Properties;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("AntiTheftConfigurator.Tests.ExitLast", "AntiTheftConfigurator.Tests")]

namespace AntiTheftConfigurator.Tests
{
    /// <summary>
    /// Runs the collection "Exit" last: its test ends the program that the others share.
    /// </summary>
    public class ExitLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName == "Exit");
        }
    }

    /// <summary>
    /// The configurator that the in-process tests share, started once by Program.Main with
    /// /AUTORUN on a UI thread of its own, with an attached and calibrated sensor.
    /// </summary>
    internal static class App
    {
        public static readonly string ConfigFile = Path.Combine(Utils.GetConfigurationFilePath(), ATConfiguration.CONFIG_FILE_NAME);
        public static readonly Thread MainThread = new Thread(() => Program.Main(new[] { "/AUTORUN" }));
        private static readonly Form moListen;

        static App()
        {
            Environment.SetEnvironmentVariable("HID_ACCELEROMETER", "8086:101b");
            Environment.SetEnvironmentVariable("HID_ACCELEROMETER_CALIBRATED", "1");
            WriteCalibration(Environment.CurrentDirectory, "<add key=\"IsCalibrated\" value=\"1\" />");
            // No service answers here, so every tick fails; a long interval keeps the timer's
            // own exit out of this run (the process tests show it).
            Settings.Default["SysTrayRefreshRate"] = 600000.0;
            File.Delete(ConfigFile);
            MainThread.SetApartmentState(ApartmentState.STA);
            MainThread.Start();
            for (int i = 0; i < 300 && moListen == null; i++)
            {
                Thread.Sleep(100);
                moListen = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "AntiTheftListen");
            }
            Assert.NotNull(moListen);
        }

        public static ATManager Manager
        {
            get { return ATManager.Instance(); }
        }

        public static Form ListenForm
        {
            get { return moListen; }
        }

        /// <summary>
        /// Runs the action on the program's UI thread and rethrows what it threw.
        /// </summary>
        public static void Run(Action action)
        {
            Exception oError = null;
            IAsyncResult oResult = moListen.BeginInvoke((MethodInvoker)delegate
            {
                try { action(); }
                catch (Exception e) { oError = e; }
            });
            Assert.True(oResult.AsyncWaitHandle.WaitOne(60000), "the UI thread did not finish");
            if (oError != null)
            {
                ExceptionDispatchInfo.Capture(oError).Throw();
            }
        }

        /// <summary>
        /// On the UI thread: calls open, hands the first visible form that fits to handle, which
        /// must close it, and says whether such a form was shown.
        /// </summary>
        public static bool Dialog(Action open, Func<Form, bool> fits, Action<Form> handle)
        {
            bool lbShown = false;
            Exception oError = null;
            System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();
            oTimer.Interval = 50;
            oTimer.Tick += delegate
            {
                Form oForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && fits(f));
                if (oForm == null)
                    return;
                oTimer.Stop();
                lbShown = true;
                try { handle(oForm); }
                catch (Exception e) { oError = e; oForm.Close(); }
            };
            oTimer.Start();
            open();
            oTimer.Dispose();
            if (oError != null)
            {
                ExceptionDispatchInfo.Capture(oError).Throw();
            }
            return lbShown;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Hands a window message to the window's own handler, as Windows would.
        /// </summary>
        public static void Send(Control window, int msg, long lParam)
        {
            MethodInfo oWndProc = window.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            oWndProc.Invoke(window, new object[] { Message.Create(window.Handle, msg, IntPtr.Zero, new IntPtr(lParam)) });
        }

        public static MenuItem TrayMenu(int index)
        {
            return Field<NotifyIcon>(Manager, "moNotifyIcon").ContextMenu.MenuItems[index];
        }

        public static SystemOptions Saved
        {
            get { return Utils.GetATConfigurationObject().AntiTheftConfiguration.SystemOptionSettings; }
        }

        /// <summary>
        /// Writes C:\ProgramData\Accelerometer.dll.config as Mono reads it below dir, with the
        /// given "add" entries.
        /// </summary>
        public static void WriteCalibration(string dir, string entries)
        {
            string lsDir = Path.Combine(dir, "C:", "ProgramData");
            Directory.CreateDirectory(lsDir);
            File.WriteAllText(Path.Combine(lsDir, "Accelerometer.dll.config"),
                "<?xml version=\"1.0\"?><configuration><AppSettings>" + entries + "</AppSettings></configuration>");
        }

        /// <summary>
        /// Runs AntiTheftConfigurator.exe in a process of its own, as the README starts it but with
        /// FastRefresh.exe.config, until it ends by itself or logs stopAt (then it is killed).
        /// Returns its event log messages.
        /// </summary>
        public static List<string> RunProcess(string args, bool sensor, string stopAt)
        {
            string lsBin = AppDomain.CurrentDomain.BaseDirectory;
            string lsExe = Path.Combine(lsBin, "AntiTheftConfigurator.Fast.exe");
            File.Copy(Path.Combine(lsBin, "AntiTheftConfigurator.exe"), lsExe, true);
            File.Copy(Path.Combine(lsBin, "FastRefresh.exe.config"), lsExe + ".config", true);
            string lsDir = Path.Combine(Path.GetTempPath(), "at-" + Guid.NewGuid().ToString("N"));
            WriteCalibration(lsDir, "<add key=\"IsCalibrated\" value=\"1\" />");

            ProcessStartInfo oInfo = new ProcessStartInfo("mono", "\"" + lsExe + "\" " + args);
            oInfo.UseShellExecute = false;
            oInfo.WorkingDirectory = lsDir;
            oInfo.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + lsDir;
            oInfo.EnvironmentVariables["HID_ACCELEROMETER"] = sensor ? "8086:101b" : "";
            oInfo.EnvironmentVariables["HID_ACCELEROMETER_CALIBRATED"] = sensor ? "1" : "";
            List<string> oLog = new List<string>();
            using (Process oProcess = Process.Start(oInfo))
            {
                for (int i = 0; i < 600 && !oProcess.WaitForExit(100); i++)
                {
                    oLog = ReadLog(lsDir);
                    if (stopAt != null && oLog.Any(m => m.StartsWith(stopAt)))
                    {
                        oProcess.Kill();
                        break;
                    }
                }
                Assert.True(oProcess.WaitForExit(5000), "the configurator did not end");
            }
            return ReadLog(lsDir);
        }

        private static List<string> ReadLog(string dir)
        {
            string lsLog = Path.Combine(dir, "Application");
            if (!Directory.Exists(lsLog))
                return new List<string>();
            return Directory.GetFiles(lsLog, "*.log")
                .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f)))
                .Select(f => File.ReadAllText(f))
                .Where(s => s.Contains("ReplacementStrings:"))
                .Select(s => s.Substring(s.IndexOf('\n', s.IndexOf("ReplacementStrings:")) + 1).TrimEnd('\0'))
                .ToList();
        }
    }
}
