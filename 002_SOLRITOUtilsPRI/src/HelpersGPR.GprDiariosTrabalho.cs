/*
 * Instance wrapper that keeps an ERP engine so callers of the work-part methods need not pass one.
 */
#region usings


#endregion

namespace SOLRITO.Utils.PRI
{
	public partial class HelpersGPR
	{
		public partial class GprDiariosTrabalho
		{
			private PRImotor EngineERP;

			public GprDiariosTrabalho(PRImotor Engine)
			{
				this.EngineERP = Engine;
			}
		}
	}
}
