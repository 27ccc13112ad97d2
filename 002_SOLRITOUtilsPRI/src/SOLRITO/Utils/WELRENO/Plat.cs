/*
 * Turns licensing sub-module records, received as dynamic objects, into readable text. Each record
 * becomes a brace-delimited block of labelled lines, and the list methods join the per-item blocks
 * in enumeration order.
 */
namespace SOLRITO.Utils.PRI
{
    public partial class Plat
    {
        public partial class PltLicensing
        {
            #region Licensing Sub Modulo

            /// <summary>
            /// Fields pass through Conv before formatting: the name is upper-cased and the date
            /// written as yyyy-MM-dd, so a record registered 5 March 2021 shows "DataRegisto:
            /// [2021-03-05]".
            /// </summary>
            public static string SubModUserToString(dynamic pSubModulo)
            {
                // A null record yields an empty string instead of throwing.
                if (pSubModulo == null)
                {
                    return "";
                }
                dynamic ret;
                ret = "{" + System.Environment.NewLine;
                ret += "   Atribuido: " + (Conv.FBool(pSubModulo.Atribuido) ? "true" : "false") + System.Environment.NewLine;
                ret += "   SubModulo: [" + Conv.FStr(pSubModulo.Submodulo).ToUpper() + "]" + System.Environment.NewLine;
                ret += "   DataRegisto: [" + Conv.FDate(pSubModulo.DataRegisto).ToString("yyyy-MM-dd") + "]" + System.Environment.NewLine;
                ret += "}" + System.Environment.NewLine;
                return ret;
            }

            public static string ListaSubModUserToString(dynamic pSubModulos)
            {
                if (pSubModulos == null)
                {
                    return "";
                }
                string ret = "";
                foreach (var item in pSubModulos)
                {
                    // The cast keeps the concatenation typed as string; an empty list returns "".
                    ret += (string)SubModUserToString(item);
                }
                return ret;
            }
            #endregion

            #region Licensing Sub Modulo

            public static string ListaSubModLicToString(dynamic pSubModulos)
            {
                if (pSubModulos == null)
                {
                    return "";
                }
                string ret = "";
                foreach (var item in pSubModulos)
                {
                    // Blocks are appended with no separator beyond each block's trailing newline.
                    ret += (string)SubModLicToString(item);
                }
                return ret;
            }
            #endregion
        }
    }
}
