// Stand-in of the host ERP's StdBE100 assembly (stubs/ERP): the 1-based collection that the
// business entities of every module use for their lines.
using System.Collections;
using System.Collections.Generic;

namespace StdBE100
{
    public partial class StdBEColeccao : IEnumerable
    {
        readonly List<object> _itens = new List<object>();

        public int NumItens => _itens.Count;
        public dynamic GetEdita(int indice) => _itens[indice - 1];
        public void Insere(object item) => _itens.Add(item);
        public void Remove(int indice) => _itens.RemoveAt(indice - 1);
        public IEnumerator GetEnumerator() => _itens.GetEnumerator();
    }
}
