/*
 * Tests of the parameter service run through the host: each test adds two parameter trees with
 * AddObject commands and then checks how the tree queries nest the records in their XML answers. A
 * child is tied to its root by passing the root's TID as pid, so AddTrees must run before any
 * query.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace LandeRex.Tests
{
    public class ParameterServiceTests : EsbTest
    {
        private const string Service = "ParameterService";

        /// <summary>
        /// Two roots, crm with two children and erp with one; answers crm's TID.
        /// </summary>
        private static string AddTrees()
        {
            // The root's TID is read from the AddObject answer so that the two children added next
            // can name it as their pid.
            string crm = (string)Run(Service, "AddObject", "name=crm", "value=").Element("ResultData").Element("TID");
            Run(Service, "AddObject", "name=timeout", "value=30", "pid=" + crm);
            Run(Service, "AddObject", "name=url", "value=http://localhost/crm", "pid=" + crm);
            string erp = (string)Run(Service, "AddObject", "name=erp", "value=").Element("ResultData").Element("TID");
            Run(Service, "AddObject", "name=user", "value=sa", "pid=" + erp);
            return crm;
        }

        /// <summary>
        /// Elements reads only direct child elements, so the names of nested Children are left out
        /// and the document order is kept.
        /// </summary>
        private static string[] Names(XElement parameters)
        {
            return parameters.Elements("ParameterDTO").Select(parameter => (string)parameter.Element("Name")).ToArray();
        }

        [Fact]
        public void TreeNestsEachRootsChildren()
        {
            string crm = AddTrees();
            // Only crm and erp come back at the top level, in the order they were added, even
            // though five records exist; the three children appear only under their roots.
            XElement[] roots = Run(Service, "GetParameterTree").Element("ResultData").Elements("ParameterDTO").ToArray();
            Assert.Equal(new[] { "crm", "erp" }, roots.Select(root => (string)root.Element("Name")));
            Assert.Equal(new[] { "timeout", "url" }, Names(roots[0].Element("Children")));
            Assert.Equal(new[] { "user" }, Names(roots[1].Element("Children")));

            // A single record fetched by id also carries its children, here crm's timeout and url.
            XElement root = Run(Service, "GetObjectById", "id=" + crm).Element("ResultData");
            Assert.Equal(new[] { "timeout", "url" }, Names(root.Element("Children")));
            // The count is 5 because it takes in roots and children alike: two roots plus three
            // children.
            Assert.Equal(5, (int)Run(Service, "GetObjectCount").Element("ResultData"));
        }

        [Fact]
        public void SystemTreeHoldsOnlyThatSystem()
        {
            AddTrees();
            // sysname picks out the root with that name, so the answer is a list holding one
            // ParameterDTO, with erp and its child user left out.
            XElement tree = Run(Service, "GetSysParameterTree", "sysname=crm").Element("ResultData");
            Assert.Equal(new[] { "crm" }, Names(tree));
            Assert.Equal(new[] { "timeout", "url" }, Names(tree.Element("ParameterDTO").Element("Children")));

            // An unknown system name gives a successful answer with an empty ResultData, not a
            // failure.
            XElement none = Run(Service, "GetSysParameterTree", "sysname=none");
            Assert.True(Success(none));
            Assert.Empty(none.Element("ResultData").Elements());
        }
    }
}
