/*
 * Builds one current-account line from an accounting document header and one of its GL lines, then
 * appends it to the header's LinhasCCorrente collection. For payments it first looks up the
 * original accounting movement and its header by id, and copies that source document's type,
 * series, number and description into the line. For receipts those fields come from the header
 * itself. Amounts, entity and nature come from the GL line, and any failure is rethrown as one
 * user-facing error.
 */
using System;
using System.Data;
using SOLRITO.Utils.ErrorHandling;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        public partial class CblDocAccounting
        {
            /// <summary>
            /// Adds the payment/cash receipt line to documents GL Table.
            /// </summary>
            /// <param name="objBe">The obj relative to caba line header; BEItemCabecCBL</param>
            /// <param name="objBeLineGL">The obj relative to GL line</param>
            /// <param name="blnIsPayment">Documento é pagamento (fornecedor) ou recebimento (cliente)</param>
            /// <param name="strIdMovCblOrig">ID Mov CBL original do documento origgem a que se refere o pagamento / vclt</param>
            public void AddLinePayment(dynamic objBe, dynamic objBeLineGL, Boolean blnIsPayment, string strIdMovCblOrig)
            {
                dynamic rstBE;
                try
                {
                    string strSql;
                    DataTable dtMovOrig = null;

                    // A null header or GL line adds nothing and raises no error.
                    if (objBe == null) return;
                    if (objBeLineGL == null) return;

                    if (blnIsPayment)
                    {
                        strIdMovCblOrig = Conv.FStr(strIdMovCblOrig);
                        // A payment must point at an original movement, so an empty id after
                        // string conversion skips the line entirely.
                        if (strIdMovCblOrig.Length == 0) return;

                        strSql = @"
							SELECT l.IdCabec, l.Id, c.Descricao, c.Documento, c.Serie, c.NumDoc 
                            FROM CabecMovCBL c 
                            INNER JOIN Movimentos l ON (c.Id=l.IdCabec) 
                            WHERE (l.Id=@1@) 
							";
                        // The id fills the @1@ placeholder through Sql.FormatSql rather than being
                        // joined into the text here.
                        strSql = Sql.FormatSql(strSql, true, "@", false, strIdMovCblOrig);
                        dtMovOrig = EngineERP.ExecuteQueryReturnDT(strSql);
                        // An id that matches no movement also skips the line, which guarantees
                        // Rows[0] exists in the payment branch below.
                        if (dtMovOrig.Rows.Count == 0) return;
                    }

                    // The business-entity class name depends on the ERP version, so the object is
                    // created late-bound and its members are set dynamically.
                    rstBE = EngineERP.CreateObjInstance("BasBE" + EngineERP.ERP_VERSION, CLASS_BEOlinePayment(), true, false);
                    rstBE.DataDoc = Conv.FDate(objBe.DataDoc);
                    rstBE.Dia = Conv.FInt(objBe.Dia);
                    rstBE.Mes = Conv.FInt(objBe.Mes);
                    rstBE.Ano = Conv.FInt(objBe.Ano);
                    rstBE.Entidade = Conv.FStr(objBeLineGL.Entidade);
                    rstBE.TipoEntidade = Conv.FStr(objBeLineGL.TipoEntidade);
                    int intNumItens = Conv.FInt(objBe.LinhasCCorrente.NumItens);
                    // Numbering continues after the existing lines: with 3 lines present the new
                    // one gets 4. This relies on the count being read before Insere below.
                    rstBE.NumLinha = intNumItens + 1;
                    rstBE.NumPrestacao = 0;
                    rstBE.IdDocOrigem = Conv.FStr(objBe.ID);
                    rstBE.IdMovCBL = Conv.FStr(objBeLineGL.ID);
                    rstBE.Id = EngineERP.BSO.DSO.Plat.FuncoesGlobais.CriaGuid(true);
                    rstBE.ModuloDoc = "L";

                    rstBE.Moeda = Conv.FStr(objBe.Moeda);
                    rstBE.MoedaDoc = Conv.FStr(objBe.Moeda);
                    rstBE.Natureza = Conv.FStr(objBeLineGL.Natureza);
                    // Valor and ValorDoc both hold the amount in the original currency, while
                    // ValorBase and ValorAlt take the GL line's base and alternative amounts.
                    rstBE.Valor = Conv.FDec(objBeLineGL.ValorOrigem);
                    rstBE.ValorBase = Conv.FDec(objBeLineGL.Valor);
                    rstBE.ValorAlt = Conv.FDec(objBeLineGL.ValorAlt);
                    rstBE.ValorDoc = Conv.FDec(objBeLineGL.ValorOrigem);

                    rstBE.DescricaoDocOrigem = string.Format("{0} {1}/{2}", objBe.Doc, objBe.Serie, objBe.NumDoc);
                    rstBE.Filial = "000";
                    rstBE.ModuloOrigem = "L";
                    if (blnIsPayment)
                    {
                        rstBE.TipoDoc = Conv.FStr(dtMovOrig.Rows[0]["Documento"]);
                        rstBE.Serie = Conv.FStr(dtMovOrig.Rows[0]["Serie"]);
                        rstBE.NumDoc = Conv.FInt(dtMovOrig.Rows[0]["NumDoc"]);
                        rstBE.IdDoc = Conv.FStr(dtMovOrig.Rows[0]["IdCabec"]);
                        rstBE.IdMovOrigemCBL = Conv.FStr(dtMovOrig.Rows[0]["Id"]);
                        string sDesc = Conv.FStr(dtMovOrig.Rows[0]["Descricao"]);
                        sDesc = Strs.SubString(sDesc, 0, 50);   //Descricao Movimento CBL não pode exceder 50 chars
                        rstBE.DescricaoDoc = sDesc;
                    }
                    else
                    {
                        // For a receipt the header's own document fields are assigned directly,
                        // without the conversions used elsewhere.
                        rstBE.TipoDoc = objBe.Doc;
                        rstBE.Serie = objBe.Serie;
                        rstBE.NumDoc = objBe.NumDoc;
                        rstBE.IdDoc = objBe.ID;
                        // A receipt line has no separate source movement, so it names its own GL
                        // movement as the origin.
                        rstBE.IdMovOrigemCBL = rstBE.IdMovCBL;
                        rstBE.DescricaoDoc = Strs.SubString((string)Conv.FStr(objBe.Descricao), 0, 50);     //Descricao Movimento CBL não pode exceder 50 chars
                    }
                        
                    // The header id ends up in both IdDocOrigem and IdCabecMovCBL.
                    rstBE.IdCabecMovCBL = rstBE.IdDocOrigem;
                    objBe.LinhasCCorrente.Insere(rstBE);
                    
                }

                catch (Exception ex)
                {
                    // Errors from the lookup, from creating the object and from Insere all surface
                    // under this one message, with the cause kept as the inner exception.
                    throw Exceptions.BuildNewException(UserMsg.RES_ERR_ADDING_LINE_PAYMENT_GL_DOC, ex);
                }
                finally
                {
                    rstBE = null;
                }
            }
        }
    }
}
