/*
 * Tests check what Globals exposes: the folder paths taken from the assembly location, the flags,
 * types and select aliases of the events and registration catalogs, and that ComparisonComparer
 * orders by the lambda it is given. Each call to Create_DB_EventsFields or Create_DB_RegFields is
 * read as a fresh list, so the tests share no state.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VesyWebServerNamespace;
using Xunit;

namespace VesyWebServer.Tests
{
    public class GlobalsTests
    {
        [Fact]
        public void FoldersAreBuiltFromTheAssemblyFolderWithoutTrailingSeparator()
        {
            string folder = Path.GetDirectoryName(typeof(Globals).Assembly.Location);

            // ApplicationRoot must equal the assembly folder exactly; HtmlDirectoryBase then
            // appends "/Html/" with a forward slash even on Windows.
            Assert.Equal(folder, Globals.ApplicationRoot);
            Assert.False(Globals.ApplicationRoot.EndsWith("/") || Globals.ApplicationRoot.EndsWith("\\"));
            Assert.Equal(Globals.ApplicationRoot + "/Html/", Globals.HtmlDirectoryBase);
        }

        [Fact]
        public void EventsCatalogFlagsAndTypes()
        {
            List<VesyField> fields = Globals.Create_DB_EventsFields();

            // Assert.Equal compares sequences in order, so these checks also fix the order of the
            // fields in the catalog.
            Assert.Equal(new[] { "MARKA_TS", "NOMER_TS" }, fields.Where(f => f.ShowInFilter).Select(f => f.FieldName));
            Assert.Equal(new[] { "CODE", "GRAPHIC_OSY", "GRAPHIC_OSY_2" },
                fields.Where(f => !f.ShowInTable && !f.ShowInCard && !f.ShowInFilter).Select(f => f.FieldName));
            Assert.Equal(VesyFieldDataType.Number3, fields.Single(f => f.FieldName == "SORNOST").FieldDataType);
        }

        [Fact]
        public void RegCatalogAliasesAndFilter()
        {
            List<VesyField> fields = Globals.Create_DB_RegFields();

            VesyField date = fields.Single(f => f.FieldName == "REG_DATE");
            // The full alias pairs the quoted column with its output name, while the short form is
            // the bare column, as used in a WHERE or ORDER BY.
            Assert.Equal("sp_reg.\"DATE\" REG_DATE", date.SelectFieldNameFull);
            Assert.Equal("sp_reg.\"DATE\"", date.SelectFieldNameShort);
            Assert.Equal(new[] { "EVENS_REG" }, fields.Where(f => f.ShowInFilter).Select(f => f.FieldName));
        }

        [Fact]
        public void ComparisonComparerSortsByTheGivenComparison()
        {
            List<int> values = new List<int> { 2, 3, 1 };

            // The reversed comparison (y against x) turns 2, 3, 1 into 3, 2, 1, showing that the
            // comparer follows the lambda rather than the default order.
            values.Sort(new ComparisonComparer<int>((x, y) => y.CompareTo(x)));

            Assert.Equal(new[] { 3, 2, 1 }, values);
        }
    }
}
