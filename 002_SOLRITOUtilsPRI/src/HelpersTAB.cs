using System;
using System.Data.Odbc;

namespace SOLRITO.Utils.PRI
{
    public class HelpersTAB
    {
        private PRImotor EngineERP;
        public HelpersTAB(PRImotor Engine)
        {
            EngineERP = Engine;
            Currency = new TabCurrency(Engine);
        }

        public TabCurrency Currency { get; }

        public class TabCurrency
        {
            private PRImotor EngineERP;
            public TabCurrency(PRImotor Engine)
            {
                EngineERP = Engine;
            }

            /// <summary>
            /// Rate of the currency in force at datDate: the one of the latest date on or before it
            /// in Cambios. With no such rate, 0 when blnIgnoreError, otherwise an error.
            /// </summary>
            public double GetExchangeRate(string strCurrency, DateTime datDate, bool blnIgnoreError)
            {
                OdbcCommand cmd = new OdbcCommand("SELECT Cambio FROM Cambios WHERE Moeda = ? AND Data = (SELECT MAX(Data) FROM Cambios WHERE Moeda = ? AND Data <= ?)");
                cmd.Parameters.AddWithValue("@1", strCurrency);
                cmd.Parameters.AddWithValue("@2", strCurrency);
                cmd.Parameters.Add("@3", OdbcType.DateTime).Value = datDate;
                object objRate = EngineERP.ExecuteQueryReturnScalar(cmd);
                if (objRate == null && !blnIgnoreError)
                    throw new ExpectedException(string.Format("Não há câmbio da moeda [{0}] em {1:yyyy-MM-dd}.", strCurrency, datDate));
                return Conv.FDbl(objRate);
            }
        }
    }
}
