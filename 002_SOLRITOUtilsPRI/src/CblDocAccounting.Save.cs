/*
 * Empties four line collections of a dynamic accounting document object and, separately, hands a
 * document object to the engine's accounting Actualiza call; the two methods share no state.
 */
namespace SOLRITO.Utils.PRI
{
	public partial class HelpersCBL
	{
		public partial class CblDocAccounting
		{
			public static void RemoveAllLines(dynamic objBe)
			{
				if (objBe == null)
					return;
				// Counts down from NumItens to 1, so a removal never shifts items still to visit;
				// with 3 items it removes 3, 2, then 1.
				for (int i = (int)objBe.LinhasCentros.NumItens; i >= 1; i--)
					objBe.LinhasCentros.Remove(i);
				for (int i = (int)objBe.LinhasFuncoes.NumItens; i >= 1; i--)
					objBe.LinhasFuncoes.Remove(i);
				for (int i = (int)objBe.LinhasGeral.NumItens; i >= 1; i--)
					objBe.LinhasGeral.Remove(i);
				for (int i = (int)objBe.LinhasCCorrente.NumItens; i >= 1; i--)
					objBe.LinhasCCorrente.Remove(i);
			}
			
			public void Save(dynamic objBe)
			{
				EngineERP.BSO.Contabilidade.Documentos.Actualiza(objBe);
			}

		}
	}
}
