/*
 * Helpers for production orders (GPR_OrdemFabrico) in the ERP engine: removing an order, saving a
 * business object, generating the next order code and adding consumed components to a stock
 * document. Each operation is a static method taking the engine explicitly, with an instance
 * overload that forwards using this object's EngineERP. The component helper works in two ways: it
 * runs some SQL at once and appends other SQL to a caller-owned list.
 */
using System;
using System.Collections.Generic;
using SOLRITO.Utils;
using System.Data;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersGPR
    {
        public partial class GprOrdensFabrico
        {
            /// <summary>
            /// Does nothing when ExistsUQ reports no such order for the normalized code.
            /// </summary>
            public static void RemoveUQ(PRImotor EngineERP, string strOF)
			{
				strOF = Conv.FStr(strOF);
				if(ExistsUQ(EngineERP, strOF))
				{
					string strSQL;
					try
					{
						// The update and the Remove share one transaction, so if Remove throws,
						// Confirmada=0 is rolled back as well and the exception is rethrown
						// unchanged.
						EngineERP.BeginTransaction();
						strSQL = Sql.FormatSql("UPDATE GPR_OrdemFabrico SET Confirmada=0 WHERE OrdemFabrico=@1@", true, "@", false, strOF);
						EngineERP.ExecuteSQL(strSQL);
						EngineERP.BSO.Producao.OrdensFabrico.Remove(strOF);

						EngineERP.CommitTransaction();
					}
					catch (Exception)
					{
						EngineERP.RollbackTransaction();
						throw;
					}
				}
			}

            public void RemoveUQ(string strOF)
            {
                HelpersGPR.GprOrdensFabrico.RemoveUQ(this.EngineERP, strOF);
            }

            public static void Save(PRImotor EngineERP, dynamic objBe, ref string strWarningMsg)
            {
                // Cleared first so that the caller sees only warnings that Actualiza writes for
                // this call.
                strWarningMsg = "";
                EngineERP.BSO.Producao.OrdensFabrico.Actualiza(objBe, ref strWarningMsg);
            }

            public void Save(dynamic objBe, ref string strWarningMsg)
            {
                Save(this.EngineERP, objBe, ref strWarningMsg);
            }

            public static string GetDocUQ(dynamic objBe)
            {
                // Returns the order code as the document's unique key, converted through
                // Conv.FStr.
                return Conv.FStr(objBe.OrdemFabrico);
            }

            public static string GetNewCode(PRImotor EngineERP, string strProduto, DateTime dtData)
            {
                string strSQL;
                DataTable dt = null;
                long myCode;
                try
                {
                    // Takes the highest five-character sequence (characters 3 to 7) among codes
                    // whose first two characters match the database's current two-digit year.
                    // IsNull yields 0 when there are no such codes, so the first code of a year
                    // gets sequence 1.
                    strSQL = @"
                        SELECT CAST(N as int) 
                        FROM (
                           SELECT IsNull(Max(SubString(OrdemFabrico, 3, 5)), 0) N 
                           FROM GPR_OrdemFabrico 
                           WHERE Left(OrdemFabrico, 2) = Right(Cast(Year(getdate()) as varchar), 2) 
                        ) x 
                        " + Environment.NewLine;

                    dt = EngineERP.ExecuteQueryReturnDT(strSQL);
                    if (dt.Rows.Count > 0)
                        myCode = Conv.FLng(dt.Rows[0][0]);
                    else
                        myCode = 0;
                    // Example: if the highest code this year is YY00042.00, N is 42, myCode
                    // becomes 43 and the result is YY00043.00.
                    myCode += 1;

                    DateTime dt1 = DateTime.Now;
                    // Pads to five digits by prefixing zeros and keeping the rightmost five, then
                    // adds the fixed ".00" suffix.
                    string strOFCompleta = dt1.ToString("yy") + Strs.SubStringRight("00000" + Convert.ToString(myCode), 5) + ".00";
                    return strOFCompleta;
                }
                catch (Exception CompException)
                {
                    // Any failure in the query or the formatting is wrapped, with the original
                    // exception kept as the inner exception.
                    throw new Exception("Error generating ProductionOrder code.", CompException);
                }
                finally
                {
                    if (dt != null) dt = null;
                }
            }

            public string GetNewCode(string strProduto, DateTime dtData)
            {
                return HelpersGPR.GprOrdensFabrico.GetNewCode(this.EngineERP, strProduto, dtData);
            }

            private static void AddSOF_Line(PRImotor EngineERP, dynamic objBeSOF, string strOF, 
            string strCompArtigo, string strComponentLoteUnico, string strCompLote, double dblCompQty, string strArmazem,
            string strUnidade, double dblCompPrecUnit, List<string> lstSQLexec)
            {
                //prepara artigo - lote
                if (strComponentLoteUnico.Length > 0)
                {
                    // A single-lot value, when given, replaces the per-line lot.
                    strCompLote = strComponentLoteUnico;
                }
                if (strCompLote.Length > 0)
                {
                    string strSQL;
                    strSQL =
                    @"
		            IF NOT EXISTS( SELECT 1 FROM ArtigoLote WHERE (Artigo=@1@) AND (Lote=@2@) )
			            INSERT INTO ArtigoLote (Artigo, Lote, Activo) SELECT @1@, @2@, 1 
		            ";
                    strSQL = Sql.FormatSql(strSQL, true, "@", false
                    , strCompArtigo, strCompLote
                    );
                    // Executed immediately, not queued, so the article/lot row exists before
                    // AddLine references the lot.
                    EngineERP.ExecuteSQL(strSQL);
                }
                //actualiza componentes da ordemFab
                string strSQL_2;
                strSQL_2 =
                @"
	            UPDATE oc 
	            SET QtConsumida= QtConsumida+@1@ 
	            FROM       GPR_OrdemFabrico            o 
	            INNER JOIN GPR_OrdemFabricoComponentes oc ON (o.IDOrdemFabrico=oc.IDOrdemFabrico) 
	            WHERE (o.OrdemFabrico=@2@) AND (oc.Componente=@3@) 
	            ";
                strSQL_2 = Sql.FormatSql(strSQL_2, true, "@", false
                    , dblCompQty, strOF, strCompArtigo
                    ) + Environment.NewLine;
                // Queued rather than executed: the caller owns lstSQLexec and must run it later,
                // adding dblCompQty to QtConsumida of this component on this order.
                lstSQLexec.Add(strSQL_2);

                //insere comp na sofLinhas
                EngineERP.EngineGCP.Internals.AddLine(objBeSOF, strCompArtigo, dblCompQty, strArmazem, strArmazem, strUnidade, strCompLote, dblCompPrecUnit);
            }

            private void AddSOF_Line(dynamic objBeSOF, string strOF, 
            string strCompArtigo, string strComponentLoteUnico, string strCompLote, double dblCompQty, string strArmazem,
            string strUnidade, double dblCompPrecUnit, List<string> lstSQLexec)
            {
                HelpersGPR.GprOrdensFabrico.AddSOF_Line(this.EngineERP, objBeSOF, strOF, strCompArtigo, strComponentLoteUnico, strCompLote, dblCompQty, strArmazem, strUnidade, dblCompPrecUnit, lstSQLexec);
            }

            public object CreateBEO(string strAlternativa, string strProduto, double dblQuantidade, DateTime dtData, string strDescricao = "", string strCliente = "", string strDocInternoId = "", string strLinhaDocInternoId = "")
            {
                // Forwards to the static overload with this instance's EngineERP.
                return ( CreateBEO(this.EngineERP, strAlternativa, strProduto, dblQuantidade, dtData, strDescricao, strCliente, strDocInternoId, strLinhaDocInternoId) ); 
            }

        }

        
    }
}
