/*
 * Controls three Windows services by two routes. DoServiceAction turns a combined argument such as
 * "stopATP" into a service name and a verb. ServiceCommand then opens a ServiceController, sends
 * that verb through a helper and closes the controller, swallowing every error. The StartX/StopX
 * methods instead launch AlwaysAwareSvcMgr.exe from the application's folder. They pass it the
 * verb followed by a short code, which spells the same combined arguments. They return a
 * description of the launch, not its outcome.
 */
using System;
using System.ServiceProcess;
using System.Windows.Forms;


namespace AlwaysAwareSvcUtility
{
    public class ServiceControlUtil
    {

        /// <summary>
        /// These verbs select the helper in ServiceCommand and also form the first part of the
        /// argument built in ServiceCmd.
        /// </summary>
        public const string SERVICE_ARG_STOP = "stop";
        public const string SERVICE_ARG_START = "start";
        public const string SERVICE_ARG_PAUSE = "pause";
        public const string SERVICE_ARG_STATUS = "status";
        /// <summary>
        /// Short codes appended after a verb in ServiceCmd.
        /// </summary>
        public const string SERVICE_ARG_ATP = "ATP";
        public const string SERVICE_ARG_HDP = "HDP";
        public const string SERVICE_ARG_WSS = "WSS";
        
        /// <summary>
        /// Passed as-is to the ServiceController constructor.
        /// </summary>
        public const string SERVICE_NAME_ATP = "AlwaysAware Alarm Service";
        public const string SERVICE_NAME_HDP = "AlwaysAware HDP Service";
        public const string SERVICE_NAME_WSS = "AlwaysAware SmartScanService";

        /// <summary>
        /// Each value is a verb constant followed by a code constant, for example "stop" + "ATP"
        /// gives "stopATP".
        /// </summary>
        public const string STOP_ATP_ARG = "stopATP";
        public const string START_ATP_ARG = "startATP";
        public const string PAUSE_ATP_ARG = "pauseATP";
        public const string STOP_HDP_ARG = "stopHDP";
        public const string START_HDP_ARG = "startHDP";
        public const string PAUSE_HDP_ARG = "pauseHDP";
        public const string STOP_WSS_ARG = "stopWSS";
        public const string START_WSS_ARG = "startWSS";
        public const string PAUSE_WSS_ARG = "pauseWSS";

        public static void DoServiceAction(string arg)
        {
            // Arguments that match no case, including null, do nothing.
            switch (arg)
            {
                case STOP_ATP_ARG:
                    ServiceCommand(SERVICE_NAME_ATP, SERVICE_ARG_STOP);
                    break;
                case START_ATP_ARG:
                    ServiceCommand(SERVICE_NAME_ATP, SERVICE_ARG_START);
                    break;
                case PAUSE_ATP_ARG:
                    ServiceCommand(SERVICE_NAME_ATP, SERVICE_ARG_PAUSE);
                    break;
                case STOP_HDP_ARG:
                    ServiceCommand(SERVICE_NAME_HDP, SERVICE_ARG_STOP);
                    break;
                case START_HDP_ARG:
                    ServiceCommand(SERVICE_NAME_HDP, SERVICE_ARG_START);
                    break;
                case PAUSE_HDP_ARG:
                    ServiceCommand(SERVICE_NAME_HDP, SERVICE_ARG_PAUSE);
                    break;
                case STOP_WSS_ARG:
                    ServiceCommand(SERVICE_NAME_WSS, SERVICE_ARG_STOP);
                    break;
                case START_WSS_ARG:
                    ServiceCommand(SERVICE_NAME_WSS, SERVICE_ARG_START);
                    break;
                case PAUSE_WSS_ARG:
                    ServiceCommand(SERVICE_NAME_WSS, SERVICE_ARG_PAUSE);
                    break;
            }
        }
        /// <summary>
        /// Any exception here is swallowed, so a missing service or a denied request gives no sign
        /// to the caller. "status" and unknown commands reach no helper but the controller is still
        /// closed.
        /// </summary>
        private static void ServiceCommand(string serviceName, string cmd)
        {
            try
            {
                ServiceController sc = new ServiceController(serviceName);
                switch (cmd)
                {
                    case SERVICE_ARG_STOP:
                        StopService(sc);
                        break;
                    case SERVICE_ARG_START:
                        StartService(sc);
                        break;
                    case SERVICE_ARG_PAUSE:
                        PauseService(sc);
                        break;
                }
                // The helpers catch their own exceptions, so Close is reached after any of them.
                sc.Close();
            }
            catch (Exception)
            {
            }
        }
        private static void StopService(ServiceController sc)
        {
            try
            {
                // A service that does not accept a stop right now, such as one already stopped,
                // gets no request. Stop returns without waiting for the service to finish
                // stopping.
                if (sc.CanStop)
                {
                    sc.Stop();
                }
            }
            catch (Exception)
            {
            }
        }
        private static void StartService(ServiceController sc)
        {
            try
            {
                // Refresh drops the cached status so the branch below uses the service's current
                // state.
                sc.Refresh();
                ServiceControllerStatus status = sc.Status;
                // Start is only issued from Stopped, and a paused service is continued. A service
                // that is starting, stopping or running is left alone.
                if (status == ServiceControllerStatus.Stopped)
                {
                    sc.Start();
                }
                else if (status == ServiceControllerStatus.Paused)
                {
                    sc.Continue();
                }
            }
            catch (Exception)
            {
            }
        }
        private static void PauseService(ServiceController sc)
        {
            try
            {
                // The pause request is sent only when the service reports that it accepts pause
                // and continue.
                if (sc.CanPauseAndContinue)
                {
                    sc.Pause();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The returned text describes the command line launched, not whether the service started.
        /// </summary>
        public static string StartATP()
        {
            return ServiceCmd(SERVICE_ARG_ATP, SERVICE_ARG_START);
        }
        public static string StopATP()
        {
            return ServiceCmd(SERVICE_ARG_ATP, SERVICE_ARG_STOP);
        }
        public static string StartHDP()
        {
            return ServiceCmd(SERVICE_ARG_HDP, SERVICE_ARG_START);
        }
        public static string StopHDP()
        {
            return ServiceCmd(SERVICE_ARG_HDP, SERVICE_ARG_STOP);
        }
        public static string StartWSS()
        {
            return ServiceCmd(SERVICE_ARG_WSS, SERVICE_ARG_START);
        }
        public static string StopWSS()
        {
            return ServiceCmd(SERVICE_ARG_WSS, SERVICE_ARG_STOP);
        }
        private static string ServiceCmd(string serviceName, string cmd)
        {           
            // The manager executable is expected in the same folder as the running application.
            String svcMgrName = Application.StartupPath + "\\" + "AlwaysAwareSvcMgr.exe";
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = svcMgrName;
            // Verb and code are joined with no separator, for example "start" + "ATP" gives
            // "startATP".
            process.StartInfo.Arguments = cmd + serviceName;
            process.StartInfo.UseShellExecute = true;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            // Built before Start, so the same text is returned whether the launch succeeds or
            // throws.
            string output = "ServiceMgrName:" + svcMgrName + " ARGS:" + process.StartInfo.Arguments;
            try
            {
                // The launched process is not waited on, so this returns before the service action
                // completes.
                process.Start();
            }
            catch (Exception)
            {
            }
            // Dispose releases only this Process object; the launched manager keeps running.
            process.Dispose();
            process = null;
            return output;
        }
        
    }
}
