/*
 * Keeps one ODBC connection, rebuilt whenever ConnStringPRI changes, and at most one open
 * transaction, shared by every query method. BeginTransaction must be followed by
 * CommitTransaction or RollbackTransaction, because DbConn pins the connection while a transaction
 * is set. GetParamsConnectionDB does not use the connection; it reads the registry.
 */
using System;
using System.Data;
using System.Data.Odbc;

namespace SOLRITO.Utils.PRI
{
    /// <summary>
    /// Commands on the company database named by ConnStringPRI, through an ODBC connection and the
    /// DbConnections helpers; while a transaction is open they run inside it.
    /// </summary>
    public partial class PRImotor
    {
        /// <summary>
        /// _dbConnString records the string _dbConn was built from, so DbConn can notice when the
        /// company's connection string changes.
        /// </summary>
        OdbcConnection _dbConn;
        string _dbConnString;
        /// <summary>
        /// This transaction is passed to every DbConnections call; while it is non-null, DbConn
        /// returns _dbConn without rebuilding it.
        /// </summary>
        OdbcTransaction _dbTrn;

        private OdbcConnection DbConn()
        {
            // During a transaction the connection is kept as it is, even if ConnStringPRI has
            // changed, because the transaction belongs to it.
            if (_dbTrn != null) return _dbConn;
            if (_dbConn == null || _dbConnString != ConnStringPRI)
            {
                DbConnections.CloseConn(_dbConn);
                _dbConn = new OdbcConnection(ConnStringPRI);
                _dbConnString = ConnStringPRI;
            }
            // A closed or broken connection is reopened here, so callers never open it themselves.
            if (_dbConn.State != ConnectionState.Open) DbConnections.ReopenConn(_dbConn);
            return _dbConn;
        }

        public DataTable ExecuteQueryReturnDT(string strSQL)
        {
            return DbConnections.ExecuteQueryReturnDT(DbConn(), "Table", strSQL, _dbTrn);
        }

        public object ExecuteQueryReturnScalar(string strSQL, bool blnIgnoreError = false)
        {
            return DbConnections.ExecuteQueryReturnScalar(DbConn(), strSQL, _dbTrn, blnIgnoreError);
        }

        public object ExecuteQueryReturnScalar(string strTable, string strField, string strWhere, bool blnIgnoreError)
        {
            // Example: table "Artigos", field "Descricao" and where "Artigo='A1'" give "SELECT
            // Descricao FROM Artigos WHERE Artigo='A1'"; an empty where drops the WHERE clause.
            string strSQL = "SELECT " + strField + " FROM " + strTable;
            if (Conv.FStr(strWhere).Length > 0) strSQL += " WHERE " + strWhere;
            return ExecuteQueryReturnScalar(strSQL, blnIgnoreError);
        }

        public bool ExecuteQueryReturnExists(string strTable, string strField, object objValue)
        {
            OdbcCommand cmd = new OdbcCommand("SELECT " + strField + " FROM " + strTable + " WHERE " + strField + " = ?");
            cmd.Parameters.AddWithValue("@1", objValue);
            // Existence is decided by comparing the scalar result with null.
            return ExecuteQueryReturnScalar(cmd) != null;
        }

        public object ExecuteQueryReturnScalar(IDbCommand cmd)
        {
            return DbConnections.ExecuteQueryReturnScalar(DbConn(), cmd, _dbTrn);
        }

        public void ExecuteSQL(string strSQL)
        {
            DbConnections.ExecuteNonQuery(DbConn(), strSQL, _dbTrn);
        }

        public void BeginTransaction()
        {
            // DbConn runs before _dbTrn is set, so the transaction is begun on a current, open
            // connection.
            _dbTrn = DbConn().BeginTransaction();
        }

        public void CommitTransaction()
        {
            // Calling this with no open transaction throws a NullReferenceException; the same
            // holds for RollbackTransaction.
            _dbTrn.Commit();
            _dbTrn = null;
        }

        public void RollbackTransaction()
        {
            _dbTrn.Rollback();
            _dbTrn = null;
        }

        /// <summary>
        /// The instance's database settings as the host keeps them, in plain form, in the values
        /// SERVIDOR, LOGIN, PASSWORD and TIPOENGINE of the instance's ADM registry key.
        /// </summary>
        public void GetParamsConnectionDB(int intLine, string strInstance, string strVersion, ref string strServer, ref string strUser, ref string strPassword, ref int intEngineType)
        {
            // The line number is passed to the registry reader as text; the engine type comes back
            // as text and is converted with Conv.FInt.
            string strLine = Conv.FStr(intLine);
            strServer = Plat.PltRegistryPrimavera.DaValorStringAPL(strVersion, strLine, strInstance, "ADM", "SERVIDOR");
            strUser = Plat.PltRegistryPrimavera.DaValorStringAPL(strVersion, strLine, strInstance, "ADM", "LOGIN");
            strPassword = Plat.PltRegistryPrimavera.DaValorStringAPL(strVersion, strLine, strInstance, "ADM", "PASSWORD");
            intEngineType = Conv.FInt(Plat.PltRegistryPrimavera.DaValorStringAPL(strVersion, strLine, strInstance, "ADM", "TIPOENGINE"));
        }
    }
}
