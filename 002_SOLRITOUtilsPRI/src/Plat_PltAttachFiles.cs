using System;
using System.Data;
using System.IO;

namespace SOLRITO.Utils.PRI
{
    public partial class Plat
    {

        /// <summary>
        /// Contêm métodos utilizados pelas aplicações do ERP que restruturador no PDX. (métodos static).
        /// </summary>
        public class PltAttachFiles
        {
            private PRImotor EngineERP;

            /// <summary>
            /// Append new members at the end only; the numeric value of each member is what gets
            /// stored.
            /// </summary>
            public enum TabelaAnexos
            {
                anxBancos,
                anxClientes,
                anxFornecedores,
                anxOutrosTerceiros,
                anxArtigos,
                anxFuncionarios,
                anxSocios,
                anxEntidadesPublicas,
                anxActividadesMedicas,
                anxHistoricoDoencasProfissionais,
                anxAcidentesTrabalho,
                anxAuditorias,
                anxConsultasSHST,
                anxIntervencoes,
                anxIRT,
                anxEstabelecimentos,
                anxSeguros,
                anxSindicatos,
                anxSegSocial,
                anxContratosTrabalho,
                anxIndependentes,
                anxObras,
                anxContactos,
                anxActividades,
                anxOportVenda,
                anxEntidadesExternas,
                anxProjectos,
                anxContratos,
                anxFichasEAP,
                anxSubsidios,
                anxDecretos,
                anxMotivosImparidade,
                anxDiariosTrabalho,
                anxDiariosTrabalhoPendentes,
                anxParagens,
                anxArtigoOperacoes,
                anxFichasTecnicas,
                anxCentrosTrabalho,
                anxOrdensProducao,
                anxOrdensCompra,			/*Compras*/
                anxCompras,
                anxVendas,
                anxInternos,
                anxDocumentosContabilisticos,
                anxOcorrenciasRHP,
                anxFACContratos,
                anxFACCessoes,
                anxFACAdiantamentos,
                anxFACCustosBancarios,
                anxFACRegularizacoes,
                anxFACFechosContratos,
                anxSTTipoObjeto,
                anxSTObjeto,
                anxSTMarcaModelo,
                anxSTProcesso,
                anxSTIntervencao,
                anxSTContratos,
                anxGCPPlanoPrestacoes,
                anxMandatosDD,
                anxPCMContratos,
                anxGPROrcamentos,
                anxGPROperacaoOrdemFabrico,
                anxGPRArtigoAlternativa,
            }

            #region "Construtores, destrutores"


            public PltAttachFiles(PRImotor Engine)
            {
                EngineERP = Engine;
            }

            #endregion

            public static void NewAttach(PRImotor Motor, string PathFile, TabelaAnexos eTable, Guid ID, string Code, string Description, string AttachType)
            {
                // The enum's ordinal is passed as the table code, so reordering or inserting
                // members in TabelaAnexos changes the codes stored in Anexos.
                int i_Tabela = Conv.FInt(eTable);
                NewAttach(Motor, PathFile, Convert.ToString(i_Tabela), ID, Code, Description, AttachType);
            }

            /// <summary>Gravar um Anexo</summary>
            /// <param name="Motor">Engine do ERP</param>
            /// <param name="PathFile">Percurso do Ficheiro</param>
            /// <param name="Table">Tabela do anexo</param>
            /// <param name="ID">Código do anexo</param>
            /// <param name="Code">Chave primária da tabela mãe</param>
            /// <param name="Description">Descrição do Anexo</param>
            /// <param name="AttachType">Tipo do documento (Word, Excel, Normal ou Virtual)</param>
            public static void NewAttach(PRImotor Motor, string PathFile, string Table, Guid ID, string Code, string Description, string AttachType)
            {
                string strSql;
                bool Transaction = false;
                try
                {
                    PathFile = Conv.FStr(PathFile);
                    if (PathFile.Length == 0)
                        throw (new Exception("Attach file not supplied"));

                    if (!File.Exists(PathFile))
                        throw (new Exception("Attach file does not exist: [" + PathFile + "]"));

                    if (Motor == null)
                        throw (new Exception("PRI Motor not supplied"));

                    //Obter o par de anexos do ficheiro registry.
                    //O PDX sugere/inicializa uma definição para PERCURSOANEXOS -> @LocalAplication\Attach, no entanto
                    //no registry pode estar definido outro percurso.
                    string PathAttachmFile = SOLRITO.Utils.PRI.Plat.PltRegistryPrimavera.DaPercursoAnexos(Motor.ERP_VERSION, Motor.PriLevel(), Motor.PriInstance());
                    // Path.Make is applied so the folder can be prefixed directly to the file
                    // name.
                    PathAttachmFile = SOLRITO.Utils.Path.Make(PathAttachmFile);

                    //Full path and file name of the ATTACH
                    string sFolder = ""; string sName = ""; string sExt = "";
                    SOLRITO.Utils.Path.Split(PathFile, ref sFolder, ref sName, ref sExt);

                    string sPathNovoAnexo = ID.ToString();
                    // The stored file is named {ID}.<extension>, so the deletions below rebuild the
                    // path from the ID and the extension of FicheiroOrig.
                    string sFullPathFileAttach = PathAttachmFile + "{" + sPathNovoAnexo + "}." + sExt;


                    // The row is inserted before the file is copied, so a copy failure rolls back
                    // the row. A file already written cannot be rolled back.
                    Motor.BeginTransaction();
                    Transaction = true;
                    strSql = "INSERT INTO Anexos " + Environment.NewLine +
                    "( ID, Tabela, Chave, FicheiroOrig, Descricao, Data, Utilizador, Idioma, Web,  Tipo ) " + Environment.NewLine +
                    "SELECT  " + Environment.NewLine +
                    "  @1@, @2@, @3@, @4@, @5@, getdate(), @6@, 2070, 0, @7@ " + Environment.NewLine;
                    // Placeholder @n@ values are formatted into the SQL in the order given.
                    // Language 2070 and Web 0 are fixed.
                    strSql = Sql.FormatSql(strSql, true, "@", false, sPathNovoAnexo, Table, Code, sName + "." + sExt, Description, Motor.PriUsername(), AttachType);
                    Motor.ExecuteSQL(strSql);

                    // Apagar ficheiro de destino
                    File.Delete(sFullPathFileAttach, true);

                    // Copiar ficheiro para pasta de anexos
                    File.Copy(PathFile, sFullPathFileAttach, true, false);

                    Motor.CommitTransaction();
                    Transaction = false;
                }
                catch
                {
                    if (Transaction) Motor.RollbackTransaction();
                    throw;
                }
            }

            /// <summary>
            /// Apagar um Anexo
            /// </summary>
            /// <param name="Motor">Engine do ERP</param>
            /// <param name="ID">Código do Anexo</param>
            public static void DeleteAttach(PRImotor Motor, System.Guid ID)
            {
                string strSql;
                DataTable dtDados;
                bool lTransaction = false;
                try
                {
                    ID = Conv.FGuid(ID);
                    // An empty GUID is rejected before any transaction opens.
                    if (ID == Conv.DEFVALUE_GUID())
                        throw (new Exception("Attach ID not supplied"));

                    Motor.BeginTransaction();
                    lTransaction = true;

                    // Apagar anexo da tabela de anexos
                    strSql = "SELECT FicheiroOrig FROM Anexos WHERE ID=@1@";
                    strSql = Sql.FormatSql(strSql, true, "@", false, ID);
                    dtDados = Motor.ExecuteQueryReturnDT(strSql);
                    // An unknown ID is not an error; the transaction just commits with nothing
                    // deleted.
                    if (dtDados.Rows.Count > 0)
                    {
                        string sExt = Path.GetExt(Conv.FStr(dtDados.Rows[0]["FicheiroOrig"]));

                        //Problema da janela da PdO que obtém para AttachmPath o local aplicação em Attach\
                        //Se esse caso ocorrer obtemos o anexo a partir do registry
                        string sAttachmPath = SOLRITO.Utils.PRI.Plat.PltRegistryPrimavera.DaPercursoAnexos(Motor.ERP_VERSION, Motor.PriLevel(), Motor.PriInstance());
                        sAttachmPath = SOLRITO.Utils.Path.Make(sAttachmPath);

                        // Built with the extension only, which matches the {ID}.<extension> form
                        // the file is stored under.
                        string sFullPathFileAttach = sAttachmPath + "{" + ID.ToString() + "}." + sExt;
                        strSql = "DELETE FROM Anexos WHERE ID=@1@" + Environment.NewLine;
                        strSql = Sql.FormatSql(strSql, true, "@", false, ID);
                        Motor.ExecuteSQL(strSql);

                        // Apagar ficheiro da pasta de anexos
                        File.Delete(sFullPathFileAttach, true);
                    }

                    Motor.CommitTransaction();
                    lTransaction = false;
                }
                catch
                {
                    if (lTransaction) Motor.RollbackTransaction();
                    throw;
                }
            }

            /// <summary>
            /// Apagar um anexo
            /// </summary>
            /// <param name="Motor">Engine do Primavera</param>
            /// <param name="Table"></param>
            /// <param name="Code"></param>
            public static void DeleteAttachs(PRImotor Motor, string Table, string Code)
            {
                string strSql;
                bool lTransaction = false;
                try
                {
                    Code = Conv.FStr(Code);
                    if (Code.Length == 0)
                        throw (new Exception("Entity not supplied"));

                    // The folder is read once, before the transaction, and reused for every row.
                    string sAttachmPath = SOLRITO.Utils.PRI.Plat.PltRegistryPrimavera.DaPercursoAnexos(Motor.ERP_VERSION, Motor.PriLevel(), Motor.PriInstance());
                    sAttachmPath = SOLRITO.Utils.Path.Make(sAttachmPath);

                    Motor.BeginTransaction();
                    lTransaction = true;

                    // Apagar anexo da tabela de anexos
                    strSql = "SELECT ID, FicheiroOrig FROM Anexos WHERE (Tabela=@1@) AND (Chave=@2@)";
                    strSql = Sql.FormatSql(strSql, true, "@", false, Table, Code);

                    DataTable dtAnexos = Motor.ExecuteQueryReturnDT(strSql);
                    // Each attachment row is deleted and then its file removed. A failure midway
                    // rolls back the rows, but files already deleted stay deleted.
                    foreach (DataRow row in dtAnexos.Rows)
                    {
                        string sExt = Path.GetExt(Conv.FStr(row["FicheiroOrig"]));
                        Guid sIDAnexo = Conv.FGuid(row["ID"]);

                        string sFullPathFileAttach = sAttachmPath + "{" + sIDAnexo.ToString() + "}." + sExt;
                        strSql = "DELETE FROM Anexos WHERE ID=@1@" + Environment.NewLine;
                        strSql = Sql.FormatSql(strSql, true, "@", false, sIDAnexo);
                        Motor.ExecuteSQL(strSql);

                        // Apagar ficheiro da pasta de anexos
                        File.Delete(sFullPathFileAttach, true);
                    }

                    Motor.CommitTransaction();
                    lTransaction = false;
                }
                catch
                {
                    if (lTransaction) Motor.RollbackTransaction();
                    throw;
                }
            }

        }
    }
}
