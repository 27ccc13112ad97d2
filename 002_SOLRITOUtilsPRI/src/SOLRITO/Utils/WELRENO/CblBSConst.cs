/*
 * Declares single-letter codes in two groups, MODULO_ and TIPOLINHA_CBL_, compiled into callers as
 * literals.
 */
namespace SOLRITO.Utils.WELRENO
{
	public class CblBSConst
	{
		public const string MODULO_CBL = "L";
		public const string MODULO_CCOP = "O";
		public const string MODULO_EAP = "E";
		public const string MODULO_RHP = "P";

		public const string TIPOLINHA_CBL_ANALITICA = "A";
		public const string TIPOLINHA_CBL_FINANCEIRA = "F";
		/// <summary>
		/// "O" also appears in MODULO_CCOP, so a bare "O" means something only within its group.
		/// </summary>
		public const string TIPOLINHA_CBL_CENTROCUSTO = "O";
		public const string TIPOLINHA_CBL_FUNCAO = "C";
	}
}
