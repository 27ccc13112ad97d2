/*
 * Turns a sub-module licence object, received as a dynamic value, into a readable multi-line text
 * block between braces. Each property is read by late binding, converted through Conv and then
 * written on its own line. Numeric type codes are printed with a label, or as "Desconhecido" plus
 * the number when no label matches.
 */
namespace SOLRITO.Utils.PRI {

   using System;
   using System.Text;
   
   public partial class Plat {
      
      /// <exclude/>
      public partial class PltLicensing {

         // Metodo "Static" para suportar funcioanlidade "ToString" cá em Plat.PltLicensing -- 2024.08.07
         public static string SubModLicToString(dynamic pSubModulo) {
            // A null argument gives an empty string rather than an empty brace block.
            if (pSubModulo == null) {
               return "";
            } //if (pSubModulo == null)
            string lId, lVersao, lLimite;
            int lTipo, lTipoCals, lTipoLimite, lCals;
            bool lActivo;
            bool lVersaoDemo;

            // Id is upper-cased, so the printed value does not depend on the case of the source.
            lId = Conv.FStr(pSubModulo.Id).ToUpper();
            lVersao = Conv.FStr(pSubModulo.Versao);
            lLimite = Conv.FStr(pSubModulo.Limite);
            lTipo = Conv.FInt(pSubModulo.Tipo);
            lTipoLimite = Conv.FInt(pSubModulo.TipoLimite);
            lCals = Conv.FInt(pSubModulo.Cals);
            lTipoCals = Conv.FInt(pSubModulo.TipoCals);
            lActivo = Conv.FBool(pSubModulo.Activo);
            lVersaoDemo = Conv.FBool(pSubModulo.VersaoDemo);

            StringBuilder XStr = new StringBuilder();

            // Fields are written in alphabetical order, one per line with a three-space indent;
            // string fields sit inside brackets so empty or space-padded values stay visible.
            XStr.Append("{" + Environment.NewLine);
            XStr.Append("   Activo: " + (lActivo ? "true" : "false") + Environment.NewLine);
            XStr.Append("   Cals: " + lCals.ToString() + Environment.NewLine);
            XStr.Append("   Id: [" + lId + "]" + Environment.NewLine);
            XStr.Append("   Limite: [" + lLimite + "]" + Environment.NewLine);
            // Tipo
            XStr.Append("   Tipo: ");
            // Only code 0 has a label here; for example, Tipo 5 prints "Desconhecido: 5".
            if (lTipo == 0) {
               XStr.Append("0-Normal" + Environment.NewLine);
            } else {
               XStr.Append("Desconhecido: " + lTipo.ToString() + Environment.NewLine);
            } //if (lTipo==0) 
            // TipoCals
            XStr.Append("   TipoCals: ");
            if (lTipoCals == 0) {
               XStr.Append("0-NumUtilizadores" + Environment.NewLine);
            } else {
               XStr.Append("Desconhecido: " + lTipoCals.ToString() + Environment.NewLine);
            } //if (lTipoCals==0)
            // TipoLimite
            XStr.Append("   TipoLimite: ");
            // Codes 0 to 3 map to labels; for example, TipoLimite 2 prints "2-Limite por Data",
            // and -1 prints "Desconhecido: -1".
            switch (lTipoLimite) {
               case 0: {
                     XStr.Append("0-SemLimite" + Environment.NewLine);
                     break;
                  }
               case 1: {
                     XStr.Append("1-Limite por Ano" + Environment.NewLine);
                     break;
                  }
               case 2: {
                     XStr.Append("2-Limite por Data" + Environment.NewLine);
                     break;
                  }
               case 3: {
                     XStr.Append("3-Limite por Dias" + Environment.NewLine);
                     break;
                  }
               default: {
                     XStr.Append("Desconhecido: " + lTipoLimite.ToString() + Environment.NewLine);
                     break;
                  }
            } //switch (lTipoLimite)
            XStr.Append("   Versao: [" + lVersao + "]" + Environment.NewLine);
            XStr.Append("   VersaoDemo: " + (lVersaoDemo ? "true" : "false") + Environment.NewLine);
            // The closing brace line also ends with Environment.NewLine, so the whole result ends
            // with a line break.
            XStr.Append("}" + Environment.NewLine);
            return XStr.ToString();
         } //SubModLicToString

      } //PltLicensing


   } // Plat

} //namespace SLIM.Utils.PRI
