/*
 * Checks the table metadata lookups in Categories. These cover a table's description and its
 * primary key, unique key and description field lists, which come back through ref parameters, and
 * the rejection of unknown table names. A theory compares the field lists with the caption lists
 * for two tables. The last test runs the module list SQL from GcpBSConst on a PostgreSQL
 * connection from PgDb and adds an ORDER BY so the row order can be asserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRITO.Utils.PRI;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    /// <summary>Table metadata (Categories) and the module list (GcpBSConst).</summary>
    public class TableMetadataTests
    {
        [Fact]
        public void ATableHasItsDescriptionKeysAndCaptionsAndAnUnknownTableIsRejected()
        {
            Assert.Equal("Centros de Custo", Categories.GetTable_Desc("PlanoCentros"));
            // ref arguments must be assigned before the call, so they start as null and the lookup
            // fills them.
            List<string> pk = null, uq = null;
            string desc = null;
            Categories.GetTableFields_PkUqDesc("cabecdoc", ref pk, ref uq, ref desc);
            Assert.Equal(new[] { "ID" }, pk);
            Assert.Equal(new[] { "Filial", "TipoDoc", "Serie", "NumDoc" }, uq);
            // cabecdoc has no description field, which is reported as an empty string rather than
            // null.
            Assert.Equal("", desc);
            Assert.Throws<ArgumentException>(() => Categories.GetTable_Desc("NoSuchTable"));
            // Both ref-based lookups also throw for an unknown name; only the throw is asserted,
            // not the lists' contents afterwards.
            Assert.Throws<ArgumentException>(() => Categories.GetTableFields_PkUqDesc("NoSuchTable", ref pk, ref uq, ref desc));
            Assert.Throws<ArgumentException>(() => Categories.GetTableFields_CaptionsPkUqDesc("NoSuchTable", ref pk, ref uq, ref desc));
        }

        [Theory]
        [InlineData("GPR_OrdemFabrico")]
        [InlineData("V_ENTIDADES")]
        public void CaptionsPairWithTheFieldsByPosition(string table)
        {
            List<string> pk = null, uq = null, capPk = null, capUq = null;
            string desc = null, capDesc = null;
            Categories.GetTableFields_PkUqDesc(table, ref pk, ref uq, ref desc);
            Categories.GetTableFields_CaptionsPkUqDesc(table, ref capPk, ref capUq, ref capDesc);
            // Captions pair with fields by position, so only the counts are compared; the caption
            // texts are not checked.
            Assert.Equal(pk.Count, capPk.Count);
            Assert.Equal(uq.Count, capUq.Count);
        }

        [Fact]
        public void ModuleListRunsAsAQueryStartingWithAnEmptyEntry()
        {
            using (var conn = PgDb.Open())
            {
                // NULLS FIRST is PostgreSQL syntax that puts the empty entry's null code ahead of
                // the letters; the cast selects the IDbConnection overload.
                var dt = DbConnections.ExecuteQueryReturnDT((System.Data.IDbConnection)conn, "Modules", new GcpBSConst().GetModuleList() + "ORDER BY 1 NULLS FIRST", null);
                // Six rows are expected: a DBNull code first, then the five module letters in
                // ascending order.
                Assert.Equal(new object[] { DBNull.Value, "B", "C", "M", "N", "V" }, dt.Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
                Assert.Equal("Vendas", dt.Select("Modulo = 'V'")[0]["Descricao"]);
            }
        }
    }
}
