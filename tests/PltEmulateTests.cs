/*
 * Exercises the static helpers of PltEmulate: level and language code mapping, connection-string
 * parsing, start-parameter parsing, list-to-DataTable conversion and record-state enum conversion.
 * The fixture opens one PRImotor session for the whole class, and the two tests that need the host
 * reuse it. The other tests call the helpers with plain values and need no session.
 */
using System;
using SOLRITO.Utils.PRI;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class PltEmulateFixture
    {
        /// <summary>
        /// xUnit builds this once for the test class and hands it to each test through the
        /// constructor, so every test shares the same open session.
        /// </summary>
        public readonly PRImotor Prim = ErpStandIn.SetupAndOpen("P9EMU", "P9EMU");
    }

    public class PltEmulateTests : IClassFixture<PltEmulateFixture>
    {
        readonly PRImotor prim;
        public PltEmulateTests(PltEmulateFixture fx) => prim = fx.Prim;

        [Fact]
        public void LevelsLanguagesAndDatabaseParams()
        {
            Assert.Equal("LS", PltEmulate.LevelDesc("2"));
            Assert.Equal("AP", PltEmulate.LevelDesc("AP"));
            // An unknown level code raises ExpectedException instead of giving a fallback.
            // Language codes behave differently: an unmapped LCID such as 9999 gives PT.
            Assert.Throws<ExpectedException>(() => PltEmulate.LevelDesc("LE"));
            Assert.Equal("ES", PltEmulate.GetLanguageCode(3082));
            Assert.Equal("EN", PltEmulate.GetLanguageCode(1033));
            Assert.Equal("PT", PltEmulate.GetLanguageCode(9999));
            string server = "", user = "", pwd = "", db = "";
            // The password holds an equals sign, so each pair is split on its first '=' only, and
            // Pwd=a=b yields a=b. The database comes back with PRI in front, so DEMO becomes
            // PRIDEMO.
            PltEmulate.GetDBparams("Server=srv;Uid=sa;Pwd=a=b;Database=DEMO", ref server, ref user, ref pwd, ref db);
            Assert.Equal(new[] { "srv", "sa", "a=b", "PRIDEMO" }, new[] { server, user, pwd, db });
        }

        [Fact]
        public void ParseStartErpParamsReadsShortAndLongKeys()
        {
            var keys = new BaseFields();
            // Keys are accepted in short form (e, W) and long form (USER, Level), in mixed case.
            // The unknown key X is skipped.
            keys.Add("e", "DEMO"); keys.Add("USER", "ana"); keys.Add("W", "pw"); keys.Add("Level", "0"); keys.Add("X", "ignored");
            string inst = "old", co = "", usr = "", pwd = "", line = "", posto = "";
            // inst held old but is overwritten with Default because no instance key is given.
            // posto stays empty.
            PltEmulate.ParseStartErpParams(ref keys, ref inst, ref co, ref usr, ref pwd, ref line, ref posto);
            Assert.Equal(new[] { "Default", "DEMO", "ana", "pw", "0", "" }, new[] { inst, co, usr, pwd, line, posto });
            // With the extra true argument, the same keys that passed above are rejected.
            Assert.Throws<ArgumentException>(() => PltEmulate.ParseStartErpParams(ref keys, ref inst, ref co, ref usr, ref pwd, ref line, ref posto, true));

            var noCompany = new BaseFields();
            noCompany.Add("U", "ana"); noCompany.Add("L", "0");
            Assert.Equal("ERP Company was not supplied.", Assert.Throws<ArgumentException>(() =>
                PltEmulate.ParseStartErpParams(ref noCompany, ref inst, ref co, ref usr, ref pwd, ref line, ref posto)).Message);
            BaseFields none = null;
            // A null collection is reported as ArgumentException.
            Assert.Throws<ArgumentException>(() => PltEmulate.ParseStartErpParams(ref none, ref inst, ref co, ref usr, ref pwd, ref line, ref posto));
        }

        [Fact]
        public void DTFromStdBeListaTypesColumnsByTheListsInfo()
        {
            dynamic list = prim.CreateObjInstance("StdBE100", "StdBELista");
            // The second argument is the column's type code as the list reports it. The asserts
            // show that code 3 becomes an int column.
            list.AdicionaColuna("Artigo", 202);
            list.AdicionaColuna("Qtd", 3);
            // The first row stores Qtd as the string 2, yet the table holds the int 2. So cells
            // are converted to the column's type, not kept as each value's own type.
            list.AdicionaLinha("A1", "2");
            list.AdicionaLinha("B2", 5);
            var dt = PltEmulate.DTFromStdBeLista(list);
            Assert.Equal(typeof(int), dt.Columns["Qtd"].DataType);
            Assert.Equal(2, dt.Rows[0]["Qtd"]);
            Assert.Equal("B2", dt.Rows[1]["Artigo"]);
            // A null list gives an empty table with no columns. A non-list argument throws an
            // Exception with a fixed message.
            Assert.Equal(0, PltEmulate.DTFromStdBeLista(null).Columns.Count);
            Assert.Equal("Error converting rs to DataTable.", Assert.Throws<Exception>(() => PltEmulate.DTFromStdBeLista("not a list")).Message);
        }

        [Fact]
        public void ConvertEnumEstadoRegistoGivesTheHostsEnum()
        {
            // The session is needed because the result is a value of the host's own enum, checked
            // here by its name.
            Assert.Equal("erInserido", PltEmulate.Convert_EnumEstadoRegisto(prim, PltEmulate.EUM_ESTADO_REGISTO_INSERIDO).ToString());
            Assert.Equal("erSemAlteracao", PltEmulate.Convert_EnumEstadoRegisto(prim, 0).ToString());
            // 4 is outside the mapped states and raises ExpectedException.
            Assert.Throws<ExpectedException>(() => PltEmulate.Convert_EnumEstadoRegisto(prim, 4));
        }
    }
}
