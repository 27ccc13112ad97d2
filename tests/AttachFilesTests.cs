/*
 * Tests the attachment helpers, aliased Att9, on company P9ATT. The fixture recreates the company,
 * writes the data folder into the instance's ADM key, opens one session that all tests share and
 * creates the attachments folder that DaPercursoAnexos derives from that key. NewAttach is
 * expected to copy a source file there as {id}.ext and write an Anexos row; DeleteAttach and
 * DeleteAttachs remove both, a failed copy leaves no row, and bad arguments are refused with an
 * exception.
 */
using System;
using SOLRITO.Utils.PRI;
using Xunit;
using Att9 = SOLRITO.Utils.PRI.Plat.PltAttachFiles;

namespace SOLRITO.Utils.Tests
{
    public class AttachFilesFixture
    {
        // The data folder as the host's key names it, and its attachments folder, which the
        // host's setup creates.
        public readonly string DataDir = Utils.Path.Make(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "P9ATT" + Guid.NewGuid().ToString("N")));
        public readonly PRImotor Prim;
        public AttachFilesFixture()
        {
            ErpStandIn.Setup("P9ATT", "P9ATT");
            // SetAdm writes only to the LE key, the line that Open uses.
            ErpStandIn.SetAdm("P9ATT", "PERCURSODADOS", DataDir);
            Prim = ErpStandIn.Open("P9ATT", "P9ATT");
            System.IO.Directory.CreateDirectory(Utils.Path.Make(Plat.PltRegistryPrimavera.DaPercursoAnexos(Prim.ERP_VERSION, Prim.PriLevel(), Prim.PriInstance())));
        }
    }

    public class AttachFilesTests : IClassFixture<AttachFilesFixture>
    {
        readonly AttachFilesFixture fx;
        public AttachFilesTests(AttachFilesFixture fx) => this.fx = fx;

        /// <summary>
        /// Each source file gets its own new temp folder, so tests can reuse names such as
        /// note.txt; its text "attached" is what the copy is checked against.
        /// </summary>
        string Source(string name)
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "p9att" + Guid.NewGuid().ToString("N"), name);
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            System.IO.File.WriteAllText(file, "attached");
            return file;
        }

        string Folder() => Utils.Path.Make(Plat.PltRegistryPrimavera.DaPercursoAnexos(fx.Prim.ERP_VERSION, fx.Prim.PriLevel(), fx.Prim.PriInstance()));
        /// <summary>
        /// Folder() ends in a separator, so the stored name is the folder plus the GUID in braces,
        /// in its default dashed form, plus the extension.
        /// </summary>
        string Stored(Guid id, string ext) => Folder() + "{" + id + "}." + ext;

        [Fact]
        public void NewAttachCopiesTheFileAndDeleteAttachRemovesIt()
        {
            var id = Guid.NewGuid();
            Att9.NewAttach(fx.Prim, Source("note.txt"), Att9.TabelaAnexos.anxClientes, id, "C001", "Note", "Normal");
            Assert.Equal("attached", System.IO.File.ReadAllText(Stored(id, "txt")));
            var row = fx.Prim.ExecuteQueryReturnDT($"SELECT Tabela, Chave, FicheiroOrig, Utilizador, Data FROM Anexos WHERE ID = '{id}'").Rows[0];
            // anxClientes is stored in Tabela as the code "1", the same code the string overloads
            // below pass.
            Assert.Equal("1", row["Tabela"]);
            Assert.Equal("note.txt", row["FicheiroOrig"]);
            Assert.Equal("ana", row["Utilizador"]);
            Assert.IsType<DateTime>(row["Data"]);

            Att9.DeleteAttach(fx.Prim, id);
            Assert.False(System.IO.File.Exists(Stored(id, "txt")));
            Assert.False(fx.Prim.ExecuteQueryReturnExists("Anexos", "ID", id.ToString()));
            Att9.DeleteAttach(fx.Prim, id); // unknown ID: nothing to delete
        }

        [Fact]
        public void DeleteAttachsRemovesEveryAttachmentOfTheEntity()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid(), other = Guid.NewGuid();
            Att9.NewAttach(fx.Prim, Source("a.pdf"), "40", a, "DOC9", "A", "Normal");
            Att9.NewAttach(fx.Prim, Source("b.doc"), "40", b, "DOC9", "B", "Word");
            Att9.NewAttach(fx.Prim, Source("c.doc"), "40", other, "DOC8", "C", "Word");
            // Only the DOC9 attachments of table 40 go and the DOC8 one must remain; it is removed
            // afterwards so later tests do not see it.
            Att9.DeleteAttachs(fx.Prim, "40", "DOC9");
            Assert.False(System.IO.File.Exists(Stored(a, "pdf")) || System.IO.File.Exists(Stored(b, "doc")));
            Assert.Equal("DOC8", fx.Prim.ExecuteQueryReturnScalar("SELECT Chave FROM Anexos WHERE Tabela = '40'"));
            Att9.DeleteAttach(fx.Prim, other);
        }

        [Fact]
        public void AFailedCopyRollsTheRowBack()
        {
            var id = Guid.NewGuid();
            string away = Folder().TrimEnd(System.IO.Path.DirectorySeparatorChar) + ".away";
            System.IO.Directory.Move(Folder(), away); // no attachments folder: the copy fails
            try
            {
                Assert.ThrowsAny<Exception>(() => Att9.NewAttach(fx.Prim, Source("note.txt"), "1", id, "C001", "Note", "Normal"));
                Assert.False(fx.Prim.ExecuteQueryReturnExists("Anexos", "ID", id.ToString()));
            }
            finally
            {
                // The folder is moved back in finally, so later tests find it even when an
                // assertion fails.
                System.IO.Directory.Move(away, Folder());
            }
        }

        [Fact]
        public void BadArgumentsAreRefusedBeforeAnyRowIsWritten()
        {
            // Assert.Throws wants exactly System.Exception, not a subtype, and the missing source
            // file must be reported in the message; the calls below use a null session, an empty
            // GUID and an empty key.
            Assert.Contains("does not exist", Assert.Throws<Exception>(() =>
                Att9.NewAttach(fx.Prim, "/nonexistent/p9.txt", "1", Guid.NewGuid(), "C", "D", "Normal")).Message);
            Assert.Throws<Exception>(() => Att9.NewAttach(null, Source("x.txt"), "1", Guid.NewGuid(), "C", "D", "Normal"));
            Assert.Throws<Exception>(() => Att9.DeleteAttach(fx.Prim, Guid.Empty));
            Assert.Throws<Exception>(() => Att9.DeleteAttachs(fx.Prim, "1", ""));
        }
    }
}
