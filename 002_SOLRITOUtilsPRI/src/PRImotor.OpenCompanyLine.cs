/*
 * Maps a text product-line code to a platform-type value and forwards every other argument
 * unchanged to the OpenCompany overload that takes that value, so callers can name the line by
 * digit, short code or full name.
 */
namespace SOLRITO.Utils.PRI {
	public partial class PRImotor {
		public void OpenCompany(string Company, string Login, string Password, string Line, string Modulo = "GCP", string strInstance = "Default", string Version = "100", bool blnAbrirExtensibility = false) {
			// Matching ignores case because Line is upper-cased first, so "lp" and "Lp" both reach
			// the professional branch; a null Line throws before any case is tested.
			switch (Line.ToUpper()) {
				case "0":
				case "LE":
				case "E":
				case "EMPRESARIAL":
				case "ENTERPRISE":
					OpenCompany(Company, Login, Password, PltEmulate.EnumTipoPlataforma.tpEmpresarial, Modulo, strInstance, Version, blnAbrirExtensibility);
					break;

				case "1":
				case "LP":
				case "P":
				case "PROFISSIONAL":
					OpenCompany(Company, Login, Password, PltEmulate.EnumTipoPlataforma.tpProfissional, Modulo, strInstance, Version, blnAbrirExtensibility);
					break;

				case "2":
				case "LS":
				case "S":
				case "STARTER":
					OpenCompany(Company, Login, Password, PltEmulate.EnumTipoPlataforma.tpFirst, Modulo, strInstance, Version, blnAbrirExtensibility);
					break;

				case "3":
				case "LV":
				case "V":
				case "EVOLUTION":
					OpenCompany(Company, Login, Password, PltEmulate.EnumTipoPlataforma.tpEvolution, Modulo, strInstance, Version, blnAbrirExtensibility);
					break;

				// These codes open with the same enterprise platform type as "LE".
				case "AP":
				case "PUBLICA":
					OpenCompany(Company, Login, Password, PltEmulate.EnumTipoPlataforma.tpEmpresarial, Modulo, strInstance, Version, blnAbrirExtensibility);
					break;

				// Any unlisted code, such as "X", raises ArgumentException showing the value as
				// given.
				default:
					throw new System.ArgumentException(string.Format("Invalid PRI Line: [{0}]", Line));
			}
		}
	}
}
