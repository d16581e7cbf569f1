/*
 * Checks the host's entry point: a known service and command answer XML with a status, the command
 * name and the result, while missing or unknown arguments make Main return 2.
 */
using System.Xml.Linq;
using LandeRex.EsbHost;
using Xunit;

namespace LandeRex.Tests
{
    public class StartTests : EsbTest
    {
        [Fact]
        public void HostInitializesTheModelAndAnswersACommand()
        {
            XElement answer = Run("SystemInfoService", "GetObjectCount");
            Assert.True(Success(answer));
            Assert.Equal("GetObjectCount", (string)answer.Element("CommandName"));
            Assert.Equal(0, (int)answer.Element("ResultData"));
            Assert.True(Success(Run("ParameterService", "GetObjectCount")));
        }

        [Fact]
        public void HostWithoutServiceAndCommandPrintsUsage()
        {
            // Exit code 2 covers both an empty argument list and a command the service does not
            // have.
            Assert.Equal(2, Program.Main(new string[0]));
            Assert.Equal(2, Program.Main(new[] { "SystemInfoService", "NoSuchCommand" }));
        }
    }
}
