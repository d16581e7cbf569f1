/*
 * Tests of the system record commands run through the host: one full cycle of adding, finding,
 * updating and deleting records, the failures when a key or record is missing, and the checks of
 * whether a name or title is already in use.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace LandeRex.Tests
{
    public class SystemInfoServiceTests : EsbTest
    {
        private const string Service = "SystemInfoService";

        [Fact]
        public void SystemsAreAddedFoundUpdatedAndDeleted()
        {
            // dbtype is given as text and comes back as the number 1 in DBType.
            XElement crm = Run(Service, "AddObject", "name=crm", "title=CRM", "rooturl=http://localhost/crm", "dbtype=1").Element("ResultData");
            Assert.Equal(1, (int)crm.Element("DBType"));
            string id = "id=" + (string)crm.Element("TID");
            // The second record leaves out rooturl and dbtype, yet it still gets a key greater
            // than 0.
            Assert.True((long)Run(Service, "AddObject", "name=erp", "title=ERP").Element("ResultData").Element("TID") > 0);

            // Descendants gathers the Name of every listed record, in the order they were added.
            Assert.Equal(new[] { "crm", "erp" }, Run(Service, "GetObjectList").Descendants("Name").Select(name => name.Value));
            Assert.Equal(2, (int)Run(Service, "GetObjectCount").Element("ResultData"));
            Assert.Equal("crm", (string)Run(Service, "GetObjectById", id).Element("ResultData").Element("Name"));
            Assert.Equal((string)crm.Element("TID"), (string)Run(Service, "GetObject", "name=crm").Element("ResultData").Element("TID"));
            // The update sets only the title, so RootUrl keeps the value it was given when the
            // record was added.
            XElement updated = Run(Service, "UpdateObject", id, "title=CRM2").Element("ResultData");
            Assert.Equal("CRM2", (string)updated.Element("Title"));
            Assert.Equal("http://localhost/crm", (string)updated.Element("RootUrl"));
            // Exists holds only when every given field matches, so the old title CRM no longer
            // finds the record.
            Assert.True((bool)Run(Service, "Exists", "name=crm", "title=CRM2").Element("ResultData"));
            Assert.False((bool)Run(Service, "Exists", "name=crm", "title=CRM").Element("ResultData"));

            // Deleting by id and deleting by name both answer true, and no records are left
            // afterwards.
            Assert.True((bool)Run(Service, "DeleteObjectById", id).Element("ResultData"));
            Assert.True((bool)Run(Service, "DeleteObject", "name=erp").Element("ResultData"));
            Assert.Equal(0, (int)Run(Service, "GetObjectCount").Element("ResultData"));
        }

        [Fact]
        public void CommandsWithoutTheirKeyOrRecordAnswerFailure()
        {
            XElement answer = Run(Service, "GetObjectById");
            Assert.False(Success(answer));
            // Without an id the failure message quotes the missing key, and the answer still
            // carries the command name.
            Assert.Contains("'id'", (string)answer.Element("Status").Element("Message"));
            Assert.Equal("GetObjectById", (string)answer.Element("CommandName"));
            // The database is new, so no record has id 7 and the update fails.
            Assert.False(Success(Run(Service, "UpdateObject", "id=7", "title=CRM")));
            Assert.False(Success(Run(Service, "ExistsName")));
        }

        [Fact]
        public void NamesAndTitlesAreChecked()
        {
            Run(Service, "AddObject", "name=crm", "title=CRM");
            Assert.True((bool)Run(Service, "ExistsName", "name=crm").Element("ResultData"));
            Assert.False((bool)Run(Service, "ExistsName", "name=none").Element("ResultData"));
            Assert.True((bool)Run(Service, "ExistsTitle", "title=CRM").Element("ResultData"));
            // Titles are compared case by case, so crm does not match CRM.
            Assert.False((bool)Run(Service, "ExistsTitle", "title=crm").Element("ResultData"));
        }
    }
}
