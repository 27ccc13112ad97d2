/*
 * Supplies an application code and four int-keyed lists of SQL scripts: base and upgrade, for a
 * database and a central store.
 */
using System.Collections.Generic;

namespace SOLRITO.Utils.UpgradeDB
{

	public interface IUpgradeDbParams
	{
		string APP_CODE();
		List<KeyValuePair<int, string>> GetBaseSQL_DB();
		List<KeyValuePair<int, string>> GetUpgradeSQL_DB();
		List<KeyValuePair<int, string>> GetBaseSQL_Central();
		List<KeyValuePair<int, string>> GetUpgradeSQL_Central();
	}
}
