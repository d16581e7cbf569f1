using System;
using System.IO;
using System.Xml.Linq;
using LandeRex.EsbHost;
using Xunit;

// The host reads ESB_DB and writes to the console: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LandeRex.Tests
{
    /// <summary>
    /// Runs commands through the start, each test on a new folder and database.
    /// </summary>
    public abstract class EsbTest
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own temporary folder
        /// and, through the constructor, its own database file.
        /// </summary>
        protected readonly string Folder = Directory.CreateTempSubdirectory("esb").FullName;

        protected EsbTest()
        {
            // Set before any Run, so the host opens this test's database. The variable is
            // process-wide, which is why parallel runs are turned off.
            Environment.SetEnvironmentVariable("ESB_DB", "Data Source=" + Path.Combine(Folder, "esb.db"));
        }

        protected static XElement Run(params string[] args)
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // Console.Out is process-wide too. The finally puts it back even when Main throws or
            // the assertion fails.
            Console.SetOut(output);
            try
            {
                // Main must return 0 even when a command fails. Failures show only in the Status
                // of the XML answer.
                Assert.Equal(0, Program.Main(args));
            }
            finally
            {
                Console.SetOut(console);
            }
            // Everything written to standard output is parsed as one XML document, so any other
            // console output from the host breaks every test.
            return XDocument.Parse(output.ToString()).Root;
        }

        protected static bool Success(XElement answer)
        {
            // The explicit bool conversion throws when Status or Success is missing, so a
            // malformed answer fails the test.
            return (bool)answer.Element("Status").Element("Success");
        }
    }
}
