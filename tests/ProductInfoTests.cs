/*
 * Checks the SageProductLine helpers. ERP variants share the base ERP line description, each
 * grouping predicate selects exactly its members, and a derived BaseApplicationInfo builds display
 * names from the line description. It also checks that ExeFileInfo names the running process.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Symfonia.Common.Defs;
using Xunit;

namespace Sage.PL.App.Interfaces.Tests
{
    public class ProductInfoTests
    {
        /// <summary>
        /// Supplies only the three overridden members; the base class derives the name properties
        /// checked below from them.
        /// </summary>
        private class ApplicationInfo : BaseApplicationInfo
        {
            public override string ModuleCode => "TEST";
            public override SageProductLine ProductLine => SageProductLine.SymfoniaStart20;
            public override string ProductName => "Orders";
        }

        [Fact]
        public void LineDescription_OfTheErpVariants_IsTheBaseMembers()
        {
            var baseDescription = SageProductLine.SymfoniaERP.GetDescription();

            // The variants report SymfoniaERP's description as their line description, while their
            // own descriptions differ. A line that is not a variant returns its own description.
            Assert.Equal(baseDescription, SageProductLine.SymfoniaERPStandard.GetLineDescription());
            Assert.Equal(baseDescription, SageProductLine.SymfoniaERPExtra.GetLineDescription());
            Assert.NotEqual(baseDescription, SageProductLine.SymfoniaERPExtra.GetDescription());
            Assert.Equal(SageProductLine.SymfoniaPro.GetDescription(), SageProductLine.SymfoniaPro.GetLineDescription());
        }

        [Fact]
        public void LineGroups_HoldTheirMembersOnly()
        {
            // Every enum value is listed, so each predicate is checked against all lines, not only
            // its expected members.
            var all = (SageProductLine[])System.Enum.GetValues(typeof(SageProductLine));

            Assert.Equal(new[] { SageProductLine.Symfonia, SageProductLine.Symfonia20 }, all.Where(l => l.IsSymfonia()).OrderBy(l => l).ToArray());
            Assert.Equal(new[] { SageProductLine.SymfoniaStart, SageProductLine.SymfoniaStart20 }, all.Where(l => l.IsStart()).OrderBy(l => l).ToArray());
            // IsSymfoniaOrSymfoniaStart must select exactly the union of the two groups, in enum
            // order.
            Assert.Equal(all.Where(l => l.IsSymfonia() || l.IsStart()).ToArray(), all.Where(l => l.IsSymfoniaOrSymfoniaStart()).ToArray());
            Assert.Equal(new[] { SageProductLine.SymfoniaERP, SageProductLine.SymfoniaERPStandard, SageProductLine.SymfoniaERPExtra }, all.Where(l => l.IsSymfoniaERP()).OrderBy(l => l).ToArray());
        }

        [Fact]
        public void DerivedApplicationInfo_NamesItsLineFromTheDescription()
        {
            var info = new ApplicationInfo();
            var lineName = SageProductLine.SymfoniaStart20.GetDescription();

            Assert.Equal(lineName, info.ProductLineName);
            // Composite names join their parts with single spaces: line plus product, then company
            // plus line plus product.
            Assert.Equal(lineName + " Orders", info.ProductNameWithLine);
            Assert.Equal(info.CompanyName + " " + lineName + " Orders", info.ProductNameWithLineAndCompany);
        }

        [Fact]
        public void ExeFileInfo_NamesTheRunningProgram()
        {
            var info = new ExeFileInfo();

            // The main module of the current process is the host executable that runs the tests,
            // not the test assembly.
            Assert.Equal(Path.GetFileNameWithoutExtension(Process.GetCurrentProcess().MainModule.FileName), info.FileName);
            Assert.NotNull(info.ProductName);
            Assert.NotNull(info.FileDescription);
        }
    }
}
