/*
 * Looks up and checks users in the Active Directory domain the process runs in, using
 * System.DirectoryServices. GetCurrentDomainPath reads the domain root from RootDSE. The search
 * methods start a DirectorySearcher at that root with a user filter, and every caller-supplied
 * name passes through EscapeFilterValue before it goes into a filter. AuthenticateUser takes its
 * own domain path and treats a successful bind with the given credentials as a valid login.
 */
using System.DirectoryServices;
using System.Text;

namespace SOLRITO.Utils
{
    /// <summary>
    /// This class has methods to authenticate and search users from Active Directory.
    /// </summary>
    public class LDAP
    {

        public static string GetCurrentDomainPath()
        {
            DirectoryEntry objADAM;       // The x500 object.

            objADAM = new DirectoryEntry("LDAP://RootDSE");
            return "LDAP://" + objADAM.Properties["defaultNamingContext"][0];
        }

        /// <summary>
        /// Returns every object under the domain root that is both category User and class person.
        /// The returned SearchResultCollection is IDisposable and is left for the caller to
        /// dispose.
        /// </summary>
        public static SearchResultCollection GetAllUsers()
        {
            DirectoryEntry de = new DirectoryEntry(GetCurrentDomainPath());

            // create an instance of the DirectorySearcher object
            DirectorySearcher searcher = new DirectorySearcher(de);

            // set the search filter
            searcher.Filter = "(&(objectCategory=User)(objectClass=person))";
            SearchResultCollection results;

            // find all matches
            results = searcher.FindAll();
            return results;
        }

        /// <summary>
        /// Reports whether at least one User-category object has a cn equal to the escaped name.
        /// The using blocks dispose the entry, the searcher and the results on either return.
        /// </summary>
        public static bool CheckIfUSerExists(string Username)
        {
            DirectoryEntry de = new DirectoryEntry(GetCurrentDomainPath());

            // create an instance of the DirectorySearcher object
            DirectorySearcher searcher = new DirectorySearcher(de);

            // set the search filter
            searcher.Filter = "(&(objectCategory=User)(cn=" + EscapeFilterValue(Username) + "))";
            SearchResultCollection results;

            // find all matches
            using (de)
            using (searcher)
            using (results = searcher.FindAll())
            if (results.Count == 0)
            {
                return false;

            } else
            {
                return true;
            }
        }

        /// <summary>
        /// Checks credentials by binding with them. DirectoryEntry connects lazily, so FindOne
        /// forces the bind, and any exception, such as rejected credentials or an unreachable
        /// domain, becomes false. A null or empty password is refused before any connection is
        /// made.
        /// </summary>
        public static bool AuthenticateUser(string DomainName, string Username, string Password)
        {
            try
            {
                if (string.IsNullOrEmpty(Password)) return false;
                string strLDAP = "LDAP://" + DomainName;
                DirectoryEntry de = new DirectoryEntry(strLDAP, Username, Password);

                // create an instance of Directory Searcher
                DirectorySearcher DS = new DirectorySearcher(de);
                DS.FindOne();          
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Matches on the name attribute rather than cn. FindOne returns null when nothing matches,
        /// and that null is passed back to the caller.
        /// </summary>
        public static SearchResult GetUserData(string Username)
        {
            DirectoryEntry de = new DirectoryEntry(GetCurrentDomainPath());

            // create an instance of the DirectorySearcher object
            DirectorySearcher DS = new DirectorySearcher(de);

            // set the search filter
            DS.Filter = "(&(objectCategory=User)(objectClass=person)  (name=" + EscapeFilterValue(Username) + "))";

            // find all matches
            SearchResult objSearchResult = DS.FindOne();
            return objSearchResult;
        }

        /// <summary>
        /// Rewrites each character that has meaning in an LDAP filter value as a backslash plus two
        /// hex digits, so 'a*b(' becomes 'a\2ab\28' and a typed asterisk only matches a literal
        /// one. Null or empty input is returned unchanged.
        /// </summary>
        private static string EscapeFilterValue(string strValue)
        {
            if (string.IsNullOrEmpty(strValue)) return strValue;

            StringBuilder sbEscaped = new StringBuilder();
            foreach (char c in strValue)
            {
                switch (c)
                {
                    case '\\': sbEscaped.Append("\\5c"); break;
                    case '*':  sbEscaped.Append("\\2a"); break;
                    case '(':  sbEscaped.Append("\\28"); break;
                    case ')':  sbEscaped.Append("\\29"); break;
                    case '\0': sbEscaped.Append("\\00"); break;
                    default:   sbEscaped.Append(c);      break;
                }
            }
            return sbEscaped.ToString();
        }
    }
}
