/*
 * Tests of the folder helper commands run through the host, each working on a source folder built
 * inside the test's own temporary folder. Copying and zipping are checked file by file, and
 * copying a folder that does not exist must answer failure without creating the target.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace LandeRex.Tests
{
    public class ServiceFolderHelperTests : EsbTest
    {
        private const string Service = "ServiceFolderHelper";

        /// <summary>
        /// Builds a source folder that holds a.txt, b.txt and sub/c.txt, so that copies and
        /// archives must reach into a subfolder too.
        /// </summary>
        private string Source()
        {
            string source = Directory.CreateDirectory(Path.Combine(Folder, "source")).FullName;
            File.WriteAllText(Path.Combine(source, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(source, "b.txt"), "beta");
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(source, "sub")).FullName, "c.txt"), "gamma");
            return source;
        }

        [Fact]
        public void CopyFolderCopiesFilesAndSubFolders()
        {
            // The target folder is not created beforehand, so CopyFolder must create it along with
            // sub.
            string target = Path.Combine(Folder, "target");
            Assert.True((bool)Run(Service, "CopyFolder", "source=" + Source(), "target=" + target).Element("ResultData"));
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(target, "a.txt")));
            Assert.Equal("beta", File.ReadAllText(Path.Combine(target, "b.txt")));
            Assert.Equal("gamma", File.ReadAllText(Path.Combine(target, "sub", "c.txt")));
        }

        [Fact]
        public void ZipFolderPacksIntoSourceZip()
        {
            string source = Source();
            // ZipFolder is given only the source, and its answer is the path of the archive, which
            // is the source path with .zip appended.
            string zip = (string)Run(Service, "ZipFolder", "source=" + source).Element("ResultData");
            Assert.Equal(source + ".zip", zip);
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            {
                // Entry names are relative to the source and use a forward slash for the
                // subfolder; they are sorted first because their order in the archive is not
                // checked.
                Assert.Equal(new[] { "a.txt", "b.txt", "sub/c.txt" }, archive.Entries.Select(entry => entry.FullName).OrderBy(name => name));
            }
        }

        [Fact]
        public void CopyFolderOfMissingFolderAnswersFailure()
        {
            XElement answer = Run(Service, "CopyFolder", "source=" + Path.Combine(Folder, "missing"), "target=" + Path.Combine(Folder, "target"));
            Assert.False(Success(answer));
            Assert.Contains("missing", (string)answer.Element("Status").Element("Message"));
            // A failed copy leaves no target folder behind.
            Assert.False(Directory.Exists(Path.Combine(Folder, "target")));
        }
    }
}
