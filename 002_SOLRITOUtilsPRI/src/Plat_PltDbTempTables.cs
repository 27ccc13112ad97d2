namespace SOLRITO.Utils.PRI
{
    public partial class Plat
    {
        public partial class PltDbTempTables
        {
            private PRImotor EngineERP;

            #region "Construtores, destrutores"

            public PltDbTempTables(PRImotor Engine)
            {
                EngineERP = Engine;
            }

            #endregion

            /// <summary>
            /// Criar uma tabela temporária na BD
            /// </summary>
            /// <param name="TableName">Nome da tabela temporária</param>
            /// <param name="Query">Query a utilizar</param>
            /// <returns></returns>
	        public string CreateTable(string TableName, string Query)
	        {
		        // Creation is delegated to the engine's temporary-table service and its result is
		        // returned as a string; it needs the engine given to the constructor.
		        return Conv.FStr(EngineERP.Plataforma.TabelasTemporarias.CriaTabela(TableName, Query));
	        }
        }
    }
}
