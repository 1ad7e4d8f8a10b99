/*
 * Declares a single internal delegate type, usable only inside this assembly, for methods that
 * take one object argument and return nothing.
 */
using System.Windows.Forms;

using AWAntiTheft = AntiTheftConfigurator.Localization.AWAntiTheft;
using AntiTheftConfigurator.Localization;
using System.Security.Cryptography;
using System.Windows.Forms.Design;
using System.Security;
using System.CodeDom.Compiler;
using System.Security.Principal;
using System.ServiceProcess;
using System.Configuration.Install;

using Microsoft.Win32;

namespace AntiTheftConfigurator
{
	#region delegate

	/// <summary>
	/// Any void method with one object parameter fits, so callers must cast data back themselves.
	/// </summary>
	internal delegate void MonitorThreadProc(object data);

	#endregion
}
