using System.Data.Odbc;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersContext
    {
        private PRImotor EngineERP;
        public HelpersContext(PRImotor Engine)
        {
            EngineERP = Engine;
        }

        /// <summary>
        /// Reads one field of the company from the Empresas table of the company list database
        /// (PriEmpre, "PRIEMPRE" when empty) on the company database's server; an empty
        /// CompanyCode means the open company.
        /// </summary>
        public object GetCompanyDataSingleField(string strField, string CompanyCode, string PriEmpre)
        {
            OdbcConnectionStringBuilder csb = new OdbcConnectionStringBuilder(EngineERP.ConnStringPRI);
            csb["Database"] = Conv.FStr(PriEmpre).Length > 0 ? PriEmpre : "PRIEMPRE";
            if (Conv.FStr(CompanyCode).Length == 0) CompanyCode = EngineERP.PriCompany();
            OdbcConnection conn = new OdbcConnection(csb.ConnectionString);
            try
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand("SELECT " + strField + " FROM Empresas WHERE Codigo = ?");
                cmd.Parameters.AddWithValue("@1", CompanyCode);
                return DbConnections.ExecuteQueryReturnScalar(conn, cmd);
            }
            finally
            {
                DbConnections.CloseConn(conn);
            }
        }
    }
}
