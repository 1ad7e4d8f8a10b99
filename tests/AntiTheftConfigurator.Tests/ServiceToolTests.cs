using System.Windows.Forms;
using AlwaysAwareSvcUtility;
using Xunit;

namespace AntiTheftConfigurator.Tests
{
    public class ServiceToolTests
    {
        [Fact]
        public void StartATP_StartsTheToolNextToTheExe()
        {
            // The tool path is the exe's directory joined with a backslash.
            Assert.Equal("ServiceMgrName:" + Application.StartupPath + "\\AlwaysAwareSvcMgr.exe ARGS:startATP", ServiceControlUtil.StartATP());
        }

        /// <summary>
        /// Each array is wrapped in object[], because a lone array would be taken as the whole
        /// argument list.
        /// </summary>
        [Theory]
        [InlineData(new object[] { new string[0] })]
        [InlineData(new object[] { new[] { "restartATP" } })]
        [InlineData(new object[] { new[] { "stopWSS" } })]
        public void Tool_UnknownNoneOrUnservedArgument_ReturnsWithoutError(string[] args)
        {
            // args is wrapped, so Main receives the string[] as its single parameter.
            typeof(ServiceControlUtil).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }
    }
}
