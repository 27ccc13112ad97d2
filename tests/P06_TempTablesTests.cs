using System;
using SOLRITO.Utils.PRI;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class P06TempTablesFixture
    {
        public readonly PRImotor Prim = P01ErpStandIn.SetupAndOpen("P9TMP", "P9TMP");
    }

    public class P06TempTablesTests : IClassFixture<P06TempTablesFixture>
    {
        readonly PRImotor prim;
        public P06TempTablesTests(P06TempTablesFixture fx) => prim = fx.Prim;

        [Fact]
        public void CreateAndDestroyGoThroughThePlatformsService()
        {
            Assert.Equal("#P9LINES", prim.Plat.DbTempTables.CreateTable("P9LINES", "SELECT 1 AS x"));
            Assert.Equal("SELECT 1 AS x", prim.Plataforma.TabelasTemporarias.Tabelas["#P9LINES"]);
            prim.Plat.DbTempTables.DestroyTable("#P9LINES");
            Assert.False(prim.Plataforma.TabelasTemporarias.Tabelas.ContainsKey("#P9LINES"));
        }
    }
}
