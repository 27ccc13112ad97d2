/*
 * Checks that a temporary table created through prim.Plat.DbTempTables is recorded with its SQL in
 * Plataforma.TabelasTemporarias and that destroying it removes the entry; the fixture opens one
 * PRImotor shared by the class's tests.
 */
using System;
using SOLRITO.Utils.PRI;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class TempTablesFixture
    {
        public readonly PRImotor Prim = ErpStandIn.SetupAndOpen("P9TMP", "P9TMP");
    }

    public class TempTablesTests : IClassFixture<TempTablesFixture>
    {
        readonly PRImotor prim;
        public TempTablesTests(TempTablesFixture fx) => prim = fx.Prim;

        [Fact]
        public void CreateAndDestroyGoThroughThePlatformsService()
        {
            // CreateTable returns the name with '#' prepended, and that same name keys the
            // registry.
            Assert.Equal("#P9LINES", prim.Plat.DbTempTables.CreateTable("P9LINES", "SELECT 1 AS x"));
            Assert.Equal("SELECT 1 AS x", prim.Plataforma.TabelasTemporarias.Tabelas["#P9LINES"]);
            prim.Plat.DbTempTables.DestroyTable("#P9LINES");
            Assert.False(prim.Plataforma.TabelasTemporarias.Tabelas.ContainsKey("#P9LINES"));
        }
    }
}
