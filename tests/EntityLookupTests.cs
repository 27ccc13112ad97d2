using System;
using SOLRITO.Utils.PRI;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class EntityLookupFixture
    {
        public const string Instance = "P12INST18", Company = "P12ENT";
        public EntityLookupFixture()
        {
            // xUnit builds this fixture once for all tests in the class, so the seed rows are
            // inserted a single time.
            ErpStandIn.Setup(Instance, Company);
            var prim = EntityLookupTests.Open();
            prim.ExecuteSQL("INSERT INTO Clientes (Cliente, Nome, NumViasDoc, ModoPag) VALUES ('C1', 'Ana', 2, 'TRF'), ('C2', 'Rui', 1, 'NUM')");
            // C1 is both a client and a supplier, so the name read back shows that the type
            // letter, not the code, picks the table.
            prim.ExecuteSQL("INSERT INTO Fornecedores (Fornecedor, Nome) VALUES ('C1', 'Supplier One')");
            prim.ExecuteSQL("INSERT INTO OutrosTerceiros (Terceiro, TipoEntidade, Nome) VALUES ('T1', 'D', 'Debtor T1'), ('T2', 'R', 'Creditor T2')");
            prim.CloseCompany();
        }
    }

    /// <summary>
    /// Entity lookups. Exists, GetNumDocPrints and GetPayMode read with SELECT TOP 1, which
    /// needs SQL Server: here the statement reaches the server and is refused.
    /// </summary>
    public class EntityLookupTests : IClassFixture<EntityLookupFixture>
    {
        internal static PRImotor Open() => ErpStandIn.Open(EntityLookupFixture.Company, EntityLookupFixture.Instance, "GPR");

        [Fact]
        public void GetNameAndGetFieldValueReadTheAskedEntityFromItsTypesTable()
        {
            var prim = Open();
            var ent = new Entidades(prim);
            Assert.Equal("Rui", ent.GetName("C", "C2"));
            Assert.Equal("TRF", ent.GetFieldValue("C", "C1", "ModoPag"));
            Assert.Equal("Supplier One", ent.GetName("F", "C1"));
            // "Creditor T2" exists only in OutrosTerceiros, so type R reads that table.
            Assert.Equal("Creditor T2", ent.GetName("R", "T2"));
            prim.CloseCompany();
        }

        [Fact]
        public void AMissingEntityOrAnUnknownTypeIsReported()
        {
            var prim = Open();
            var ent = new Entidades(prim);
            var ex = Assert.Throws<Exception>(() => ent.GetFieldValue("C", "C9", "Nome"));
            // For a client the not-found message sits one level down, and for type S two levels
            // down.
            Assert.Equal("Cliente não existe: [C9].", ex.InnerException.Message);
            ex = Assert.Throws<Exception>(() => ent.GetName("S", "T9"));
            Assert.Equal("Terceiro não existe: [T9].", ex.InnerException.InnerException.Message);
            ex = Assert.Throws<Exception>(() => ent.Exists("Z", "C1"));
            // An unrecognised type letter is reported as an ArgumentException inside the wrapper.
            Assert.IsType<ArgumentException>(ex.InnerException);
            prim.CloseCompany();
        }

        [Fact]
        public void TypesWithoutCopiesOrPayModeAnswerWithoutTheDatabaseOthersNeedSqlServer()
        {
            var prim = Open();
            var ent = new Entidades(prim);
            // Type B gives one print and type N an empty pay mode, while the client lookups below
            // go to the server.
            Assert.Equal(1, ent.GetNumDocPrints("B", "C1"));
            Assert.Equal("", ent.GetPayMode("N", "C1"));
            Assert.IsType<System.Data.Odbc.OdbcException>(Assert.Throws<Exception>(() => ent.Exists("C", "C1")).InnerException);
            Assert.IsType<System.Data.Odbc.OdbcException>(Assert.Throws<Exception>(() => ent.GetPayMode("C", "C1")).InnerException);
            prim.CloseCompany();
        }
    }
}
