// Stand-in of the host ERP's ErpBS100 assembly (stubs/ERP): the production module of the business
// object. Saved production orders are kept in memory by order code; the year-opening steps
// record what they were asked to run.
using System;
using System.Collections.Generic;

namespace ErpBS100
{
    public partial class ErpBSOrdensFabrico
    {
        readonly Dictionary<string, object> _ordens = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public void Actualiza(object ordem, string avisos)
        {
            string codigo = Convert.ToString(ordem.GetType().GetProperty("OrdemFabrico").GetValue(ordem, null));
            if (string.IsNullOrEmpty(codigo)) throw new ArgumentException("The production order has no code.");
            _ordens[codigo] = ordem;
        }

        public object Edita(string ordemFabrico)
        {
            object ordem;
            if (!_ordens.TryGetValue(ordemFabrico ?? "", out ordem))
                throw new InvalidOperationException("Production order " + ordemFabrico + " does not exist.");
            return ordem;
        }

        public void Remove(string ordemFabrico)
        {
            if (!_ordens.Remove(ordemFabrico ?? ""))
                throw new InvalidOperationException("Production order " + ordemFabrico + " does not exist.");
        }
    }

    public partial class ErpBSCriacaoExercicios
    {
        /// <summary>Steps run, as "Base" or the operation code, each with its two years.</summary>
        public List<string> Executadas { get; } = new List<string>();

        public bool ValidaOperacoesBase(int anoAnterior, int anoNovo, ref string aviso) => true;

        public bool ExecutaOperacoesBase(int anoAnterior, int anoNovo, string aviso)
        {
            Executadas.Add("Base " + anoAnterior + ">" + anoNovo);
            return true;
        }

        public bool ValidaOperacao(string operacao, int anoAnterior, int anoNovo, ref string aviso) => true;

        public bool ExecutaOperacao(string operacao, int anoAnterior, int anoNovo, string aviso)
        {
            Executadas.Add(operacao + " " + anoAnterior + ">" + anoNovo);
            return true;
        }
    }

    public partial class ErpBSProducao
    {
        public ErpBSOrdensFabrico OrdensFabrico { get; } = new ErpBSOrdensFabrico();
        public ErpBSCriacaoExercicios CriacaoExercicios { get; } = new ErpBSCriacaoExercicios();
    }

    public partial class ErpBS
    {
        public ErpBSProducao Producao { get; } = new ErpBSProducao();
    }
}
