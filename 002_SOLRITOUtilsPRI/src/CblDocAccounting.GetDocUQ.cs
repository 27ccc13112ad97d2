/*
 * Builds a text key for an accounting document by joining its NumDiario, Diario and Ano values in
 * the form NumDiario/Diario[Ano].
 */
using SOLRITO.Utils;
using System.Dynamic;
using System.Data.SqlClient;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        public partial class CblDocAccounting
        {
            public static string GetDocUQ(dynamic objBe)
            {
                // The members are bound at run time, so an object without any of these three
                // members fails here rather than at compile time.
                string value = Conv.FStr(objBe.NumDiario) + "/" +
                            Conv.FStr(objBe.Diario) + "[" +
                            Conv.FStr(objBe.Ano) + "]";

                return value;
            }




        }
    }
}
