// Stand-in of the host ERP's ErpBS100 assembly (stubs/ERP): the production module of the business
// object. Saved production orders are kept in memory by order code;
// a save hands back the warning set for its order.
using System;
using System.Collections.Generic;

namespace ErpBS100
{
    public partial class ErpBSOrdensFabrico
    {
        readonly Dictionary<string, object> _ordens = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The warning that saving an order gives, by order code.</summary>
        public Dictionary<string, string> Avisos { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void Actualiza(object ordem, ref string avisos)
        {
            string codigo = Convert.ToString(ordem.GetType().GetProperty("OrdemFabrico").GetValue(ordem, null));
            _ordens[codigo] = ordem;
            if (Avisos.TryGetValue(codigo, out string aviso)) avisos = aviso;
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

    public partial class ErpBSModuloExercicios
    {
        public ErpBSOrdensFabrico OrdensFabrico { get; } = new ErpBSOrdensFabrico();
    }
}
