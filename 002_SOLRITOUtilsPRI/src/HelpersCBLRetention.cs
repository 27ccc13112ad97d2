/*
 * Attaches a withholding-tax line to a GL line of an accounting document, working only through
 * late-bound reflection on the ERP business objects. The method reads the document code, account
 * and nature from the passed objects. It then checks three configuration tables in turn: the
 * fiscal year, the document type and the account in the chart of accounts. It returns without
 * doing anything as soon as any check fails. Only when all checks pass does it create a
 * withholding object, fill its entity, income type, rate and amounts, and assign it to the GL
 * line.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Dict = System.Collections.Generic.KeyValuePair<string, string>;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        public partial class CblDocAccounting
        {
            //Method for Adding Only WithHold Line
            public void AddLineWithHold(object objBe, //Documento no qual se está a trabalhar
                                        object objBeLineGL, //Linha GL à qual se está associada a linha de retenção
                                        double dblPerc,
                                        double dblValueSujeito,
                                        double dblValueIsento,
                                        double dblValueRetido,
                                        Int16 intYear = 0,
                                        string strEntityType = "",
                                        string strEntity = "",
                                        string strEntityVATNumber = "",
                                        string strIncomeType = "B",
                                        string strPlaceOperation = "0")
            {


                // Declared outside the try so the finally block can drop the reference whether the
                // method returns early, completes or throws.
                object objBeLineWH = null;

                try
                {

                    string strQuery = "";
                    DataTable dt = null;
                    // A null document or GL line means there is nothing to attach, so the method
                    // returns instead of throwing.
                    if (objBe == null) return;
                    if (objBeLineGL == null) return;

                    // Properties are read by name through InvokeMember, so a property missing at
                    // runtime raises an exception that the catch below wraps.
                    string strDoc = Conv.FStr(objBe.GetType().InvokeMember("Doc", System.Reflection.BindingFlags.GetProperty, null, objBe, null));
                    if (strDoc.Length == 0) return;


                    string strAccount = Conv.FStr(objBeLineGL.GetType().InvokeMember("Conta", System.Reflection.BindingFlags.GetProperty, null, objBeLineGL, null));

                    string stNatAccount = Conv.FStr(objBeLineGL.GetType().InvokeMember("Natureza", System.Reflection.BindingFlags.GetProperty, null, objBeLineGL, null));
                    // Both values are required: the account locates the chart-of-accounts row, and
                    // the nature is compared with that row's nature further down.
                    if (strAccount.Length == 0) return;
                    if (stNatAccount.Length == 0) return;

                    //Check CblYear Configurations
                    if (intYear == 0)
                    {
                        // When the caller passes 0, the year comes from the document's Ano
                        // property. If that also yields 0, the next line stops the method.
                        intYear = (Int16)Conv.FSho(objBe.GetType().InvokeMember("Ano", System.Reflection.BindingFlags.GetProperty, null, objBe, null));
                    }
                    if (intYear == 0) return;
                    // The year is numeric, so it is formatted straight into the SQL. String values
                    // in the later queries have their single quotes doubled instead.
                    strQuery = string.Format(" SELECT TrataRetencao FROM ExerciciosCBL WHERE (Ano={0}) ", intYear);
                    dt = EngineERP.ExecuteQueryReturnDT(strQuery);
                    // A year with no ExerciciosCBL row, or with TrataRetencao false, turns
                    // withholding off for every document of that year.
                    if (dt.Rows.Count == 0) return;
                    if (Conv.FBool(dt.Rows[0]["TrataRetencao"]) == false) return;

                    //Check CblDoc Configurations
                    strQuery = " SELECT Retencao FROM DocumentosCBL WHERE (Documento='" + strDoc.Replace("'", "''") + "') ";
                    // A document type with no DocumentosCBL row, or with Retencao false, ends the
                    // method here.
                    dt = EngineERP.ExecuteQueryReturnDT(strQuery);
                    if (dt.Rows.Count == 0) return;
                    if (Conv.FBool(dt.Rows[0]["Retencao"]) == false) return;

                    //Check CblAccount Configurations
                    strQuery = string.Format(" SELECT Natureza, Retencao FROM PlanoContas WHERE (Ano={0}) AND (Conta='{1}') ", intYear, strAccount.Replace("'", "''"));
                    // The account is looked up for the resolved year only, so an account defined
                    // just for another year makes the method return.
                    dt = EngineERP.ExecuteQueryReturnDT(strQuery);
                    if (dt.Rows.Count == 0) return;
                    if (Conv.FBool(dt.Rows[0]["Retencao"]) == false) return;
                    string strNat = Conv.FStr(dt.Rows[0]["Natureza"]);
                    if (strNat.Length == 0) return;

                    //Check relation between Account and GL Line
                    bool blnOk = false;
                    // The line qualifies when its nature equals the account's, or whenever the
                    // account's nature is "A". For example, account "A" with line "D" passes,
                    // while account "C" with line "D" returns.
                    if (stNatAccount == strNat) blnOk = true;
                    if (strNat == "A") blnOk = true;
                    if (blnOk == false) return;



                    //New Line WithHold
                    objBeLineWH = EngineERP.CreateObjInstance(DLL_NAME(), CLASS_BEOlineWithhold(), true, false);


                    // The withholding line points back to the GL line through that line's ID. Its
                    // reference year is the resolved intYear, never the caller's 0.
                    objBeLineWH.GetType().InvokeMember("IDMovimento", System.Reflection.BindingFlags.SetProperty, null, objBeLineWH, new Object[] { objBeLineGL.GetType().InvokeMember("ID", System.Reflection.BindingFlags.GetProperty, null, objBeLineGL, null) });
                    objBeLineWH.GetType().InvokeMember("AnoRefRetencao", System.Reflection.BindingFlags.SetProperty, null, objBeLineWH, new Object[] { intYear });

                    // The optional entity strings pass through Conv.FStr before their lengths are
                    // tested.
                    strEntityType = Conv.FStr(strEntityType);
                    strEntity = Conv.FStr(strEntity);
                    strEntityVATNumber = Conv.FStr(strEntityVATNumber);

                    // Each empty entity field falls back separately to the GL line's value, so a
                    // caller can override just one of the three.
                    if (strEntityType.Length == 0)
                    {
                        strEntityType = Conv.FStr(objBeLineGL.GetType().InvokeMember("TipoEntidade", System.Reflection.BindingFlags.GetProperty, null, objBeLineGL, null));
                    }
                    if (strEntity.Length == 0)
                    {
                        strEntity = Conv.FStr(objBeLineGL.GetType().InvokeMember("Entidade", System.Reflection.BindingFlags.GetProperty, null, objBeLineGL, null));
                    }
                    if (strEntityVATNumber.Length == 0)
                    {
                        strEntityVATNumber = Conv.FStr(objBeLineGL.GetType().InvokeMember("EntidadeNIF", System.Reflection.BindingFlags.GetProperty, null, objBeLineGL, null));
                    }

                    objBeLineWH.GetType().InvokeMember("TipoEntidade", System.Reflection.BindingFlags.SetProperty, null, objBeLineWH, new Object[] { strEntityType });
                    objBeLineWH.GetType().InvokeMember("Entidade", System.Reflection.BindingFlags.SetProperty, null, objBeLineWH, new Object[] { strEntity });
                    objBeLineWH.GetType().InvokeMember("NumContrib", System.Reflection.BindingFlags.SetProperty, null, objBeLineWH, new Object[] { strEntityVATNumber });

                    // The same income-type value is written to both TipoRendimento and Categoria.
                    objBeLineWH.GetType().InvokeMember("TipoRendimento", System.Reflection.BindingFlags.SetProperty, null, objBeLineWH, new Object[] { Conv.FStr(strIncomeType) }); //can be set by user on function params
                    objBeLineWH.GetType().InvokeMember("Categoria", System.Reflection.BindingFlags.SetProperty, null, objBeLineWH, new Object[] { Conv.FStr(strIncomeType) }); //can be set by user on function params
                    objBeLineWH.GetType().InvokeMember("LocalOperacao", System.Reflection.BindingFlags.SetProperty, null, objBeLineWH, new Object[] { Conv.FStr(strPlaceOperation) }); //can be set by user on function params

                    // The double arguments are cast to decimal and stored as given. Nothing checks
                    // that the retained value matches the subject value times the rate.
                    objBeLineWH.GetType().InvokeMember("TaxaRetencao", System.Reflection.BindingFlags.SetProperty, null, objBeLineWH, new Object[] { (decimal)dblPerc });
                    objBeLineWH.GetType().InvokeMember("ValorSujeito", System.Reflection.BindingFlags.SetProperty, null, objBeLineWH, new Object[] { (decimal)dblValueSujeito });
                    objBeLineWH.GetType().InvokeMember("ValorIsento", System.Reflection.BindingFlags.SetProperty, null, objBeLineWH, new Object[] { (decimal)dblValueIsento });
                    objBeLineWH.GetType().InvokeMember("ValorRetido", System.Reflection.BindingFlags.SetProperty, null, objBeLineWH, new Object[] { (decimal)dblValueRetido });

                    // LinhaRetencao is cleared before the new object is assigned, so any
                    // withholding line already on the GL line is replaced.
                    objBeLineGL.GetType().InvokeMember("LinhaRetencao", System.Reflection.BindingFlags.SetProperty, null, objBeLineGL, new Object[] { null }); //Empty Pointer
                    objBeLineGL.GetType().InvokeMember("LinhaRetencao", System.Reflection.BindingFlags.SetProperty, null, objBeLineGL, new Object[] { objBeLineWH });

                    return;
                }
                catch (Exception ex)
                {
                    // Any failure, including reflection and query errors, is rethrown with this
                    // message and the original exception as its inner exception.
                    throw new Exception("Error adding WithHold line to Accounting doc line.", ex);
                }
                finally
                {
                    // Only the local reference is cleared. The GL line keeps its own reference to
                    // the withholding object set above.
                    objBeLineWH = null;
                }
            }
        }
    }
}
