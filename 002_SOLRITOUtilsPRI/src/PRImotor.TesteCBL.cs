/*
 * Builds a document through late-bound objects created by reflection from PathPrimaveraApl and
 * gives it two lines of 100 on account 111 with opposite natures, C then D. It then passes the
 * document to BSO to be filled and saved. All values are fixed, so each call submits the same
 * document dated 1 January 2023.
 */
using System;

namespace SOLRITO.Utils.PRI
{
    public partial class PRImotor
    {

        public void TesteCBL()
        {
            // dynamic defers every property and method check to run time, so a misspelt member
            // fails only when this executes.
            dynamic NewObject1 = Reflection.CreateObjectInstance("CblBE100", "CblBEDocumento", PathPrimaveraApl, true, false);
            NewObject1.TipoLancamento = "000";
            NewObject1.Diario = "41";
            NewObject1.NumDiario = -1;
            NewObject1.Doc = "411";
            NewObject1.NumDoc = -1;
            NewObject1.DataDoc = new DateTime(2023, 1, 01);
            NewObject1.Ano = 2023;
            NewObject1.Mes = 1;
            NewObject1.MesContab = 1;
            NewObject1.Dia = 1;
            NewObject1.Modulo = "L";
            NewObject1.Moeda = "EUR";
            dynamic NewObject2 = Reflection.CreateObjectInstance("CblBE100", "CblBELinhaDocGeral", PathPrimaveraApl, true, false);
            NewObject2.Conta = "111";
            NewObject2.Natureza = "C";
            NewObject2.Valor = 100;
            NewObject2.ValorOrigem = 100;
            NewObject2.ValorAlt = 100;
            NewObject2.Cambio = 1;
            NewObject2.CambioOrigem = 1;
            NewObject2.CambioMAlt = 1;
            NewObject2.TipoLinha = "F";
            NewObject1.LinhasGeral.Insere(NewObject2);
            // A fresh instance is needed because the first line object is already inserted;
            // reusing it would alter that line.
            NewObject2 = Reflection.CreateObjectInstance("CblBE100", "CblBELinhaDocGeral", PathPrimaveraApl, true, false);
            NewObject2.Conta = "111";
            NewObject2.Natureza = "D";
            NewObject2.Valor = 100;
            NewObject2.ValorOrigem = 100;
            NewObject2.ValorAlt = 100;
            NewObject2.Cambio = 1;
            NewObject2.CambioOrigem = 1;
            NewObject2.CambioMAlt = 1;
            NewObject2.TipoLinha = "F";
            NewObject1.LinhasGeral.Insere(NewObject2);
            // Runs before Actualiza so the saved document includes whatever PreencheReflexoes sets
            // on it.
            BSO.Contabilidade.Documentos.PreencheReflexoes(NewObject1, null);
            BSO.Contabilidade.Documentos.Actualiza(NewObject1);
        }



    }
}
