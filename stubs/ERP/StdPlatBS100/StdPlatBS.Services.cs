// Stand-in of the host ERP's StdPlatBS100 assembly (stubs/ERP), platform services: the report
// export formats, the platform's temporary-table service (keeps the tables it handed out) and
// the licence's demo flag and sub-module list (an unlicensed installation runs as a demo).
using System.Collections.Generic;

namespace StdPlatBS100
{
    public enum CRPEExportFormat
    {
        efCrystalRep, efTexto, efWord, efExcel5, efHTML_32Std, efRichText, efHTML_40Std, efXml, efPdf,
    }

    public partial class StdBSLicenca
    {
        public bool VersaoDemo => !Licenciado;
        public List<object> ListaSubmodulos { get; } = new List<object>();
    }

    public partial class StdBSTabelasTemporarias
    {
        public Dictionary<string, string> Tabelas { get; } = new Dictionary<string, string>();

        /// <summary>Hands out the session's name of the table (#name) and keeps its query.</summary>
        public string CriaTabela(string nome, string query)
        {
            string tabela = "#" + nome;
            Tabelas[tabela] = query;
            return tabela;
        }

        public void DestroiTabela(string nome) => Tabelas.Remove(nome);
    }

    public partial class StdPlatBS
    {
        public StdBSTabelasTemporarias TabelasTemporarias { get; } = new StdBSTabelasTemporarias();
    }
}
