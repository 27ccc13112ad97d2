
/*
 * Totals a dynamic accounting document's general lines into debit and credit sums for three
 * amounts each (origin, base and alternative), and forwards reflection flags to the ERP engine's
 * accounting documents service. Neither method keeps state, and the totals come back only through
 * ref parameters.
 */
using System.Xml.Schema;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        // ----------------------------------------------------------------------------
        // 2017.11.10 Documentos de Contabilidade
        // ----------------------------------------------------------------------------

        public partial class CblDocAccounting
        {
            public static void ComputeDocTotals(dynamic objBe, ref double dblValueCR, ref double dblValueDB,
                    ref double dblValueBaseCR, ref double dblValueBaseDB, 
                    ref double dblValueAltCR, ref double dblValueAltDB)
            {
                // All six outputs are reset first, so values already in the caller's variables
                // never carry in, and an empty LinhasGeral gives all zeros.
                dblValueCR = 0;
                dblValueDB = 0;
                dblValueBaseCR = 0;
                dblValueBaseDB = 0;
                dblValueAltCR = 0;
                dblValueAltDB = 0;

                foreach (dynamic x in objBe.LinhasGeral)
                {
                    string stNature = Conv.FStr(x.Natureza);
                    double dblLinValueOrig = Conv.FDbl(x.ValorOrigem);
                    double dblLinBase = Conv.FDbl(x.Valor);
                    double dblLinAlt = Conv.FDbl(x.ValorAlt);
                    // The match is exact and case-sensitive, so any other Natureza, including
                    // empty, counts as credit. For example, lines D 100 and C 40 give dblValueDB
                    // 100 and dblValueCR 40.
                    if (stNature == "D")
                    {
                        dblValueDB = dblValueDB + dblLinValueOrig;
                        dblValueBaseDB = dblValueBaseDB + dblLinBase;
                        dblValueAltDB = dblValueAltDB + dblLinAlt;
                    }
                    else
                    {
                        dblValueCR = dblValueCR + dblLinValueOrig;
                        dblValueBaseCR = dblValueBaseCR + dblLinBase;
                        dblValueAltCR = dblValueAltCR + dblLinAlt;
                    }
                }
            }

            public void PreencheReflexoes(dynamic objBe, 
                    bool ReflecteClassesIva, bool ReflecteAnalitica, 
                    bool ReflecteCentrosCusto, bool ReflecteFuncoes, bool ReflecteClassesSelo,
                    bool ReflecteFluxosCaixa, bool ReflecteProjectos)
            {
                // All flags pass through unchanged, and this instance method uses no instance
                // state.
                EngineERP.BSO.Contabilidade.Documentos.PreencheReflexoes(objBe,
                        ReflecteClassesIva, ReflecteAnalitica,
                        ReflecteCentrosCusto, ReflecteFuncoes, ReflecteClassesSelo,
                        ReflecteFluxosCaixa, ReflecteProjectos);
            }
        }
    }
}
