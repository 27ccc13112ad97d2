/*
 * Shares a local folder on the network, creating the folder first when it is missing, and gives
 * the share a list of permission entries. Each entry pairs a domain and an account with a share
 * permission and a flag. One CreateSharedFolder overload builds a single entry from one account
 * and a full-control switch. The other takes the caller's list as it is. Both report the status
 * returned by SharedFolder.ShareExistingFolder through the ref OK and ErrorMsg arguments. On an
 * exception they set those arguments and then rethrow it.
 */
using System;
using System.Collections.Generic;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Holds one entry of the share's access list: the account as a domain and a user or group
    /// name, plus the permission and flag passed along with it.
    /// </summary>
    public class ShareFolderPermissionEntry
    {
        // Account
        private string _DomainName = string.Empty;
        public string DomainName
        {
            get { return _DomainName; }
            set { _DomainName = value; }
        }

        private string _UserOrGroupName = string.Empty;
        public string UserOrGroupName
        {
            get { return _UserOrGroupName; }
            set { _UserOrGroupName = value; }
        }

        // ACE
        private SharedFolder.SharePermissions _Permission;
        public SharedFolder.SharePermissions Permission
        {
            get { return _Permission; }
            set { _Permission = value; }
        }

        /// <summary>
        /// Defaults to true, the same value the single-account CreateSharedFolder passes. How the
        /// flag is read is left to SharedFolder.ShareExistingFolder.
        /// </summary>
        private bool _AllowOrDeny = true;
        public bool AllowOrDeny
        {
            get { return _AllowOrDeny; }
            set { _AllowOrDeny = value; }
        }

        /// <summary>
        /// Leaves both account names as empty strings, Permission at its enum default and
        /// AllowOrDeny true.
        /// </summary>
        public ShareFolderPermissionEntry()
        {
        }

        public ShareFolderPermissionEntry(string Domain, string AccountName, SharedFolder.SharePermissions DesiredPermission, bool AlloworDenyPermission)
        {
            DomainName = Domain;
            UserOrGroupName = AccountName;
            Permission = DesiredPermission;
            AllowOrDeny = AlloworDenyPermission;
        }
    }

    /// <summary>
    /// https://social.msdn.microsoft.com/Forums/en-US/3a31cff2-73e6-4519-bc92-cb660af8f2e1/add-share-and-ntfs-permission-at-the-sametime-using-c?forum=csharpgeneral
    /// https://stackoverflow.com/questions/182457/programmatically-sharing-folders-under-windows
    /// http://www.pinvoke.net/default.aspx/netapi32.netshareadd
    /// http://www.dailycoding.com/Posts/c_code_to_create_shared_folder_in_network.aspx
    /// http://www.edugeek.net/forums/windows-7/162459-share-full-control-access-check.html
    /// https://stackoverflow.com/questions/1336920/getting-full-access-to-folder-to-be-shared
    /// </summary>
    public class SharedFoldersUtils
    {
        /// <summary>
        /// Grants UsernameOrGroup FullControl when FullControl is true and Read otherwise, as a
        /// single list entry.
        /// </summary>
        public static void CreateSharedFolder(string ShareLocalPath, string ShareName, string ShareDescription, string Domain, string UsernameOrGroup, bool FullControl, ref bool OK, ref string ErrorMsg)
        {
            // Outputs are reset first, so a value left over from an earlier call never survives a
            // successful one.
            OK = true;
            ErrorMsg = "";
            try
            {
                // -------------------------------------------------------------
                // Pastas
                if (!Folder.Exists(ShareLocalPath))
                {
                    // The folder is created only when missing; an existing folder is shared with
                    // its contents untouched.
                    Folder.Create(ShareLocalPath);
                }

                // -------------------------------------------------------------
                // Compartilha
                List<ShareFolderPermissionEntry> _Acl = new List<ShareFolderPermissionEntry>();
                SharedFolder.SharePermissions _Perms;
                if (FullControl)
                {
                    _Perms = SharedFolder.SharePermissions.FullControl;
                }
                else {
                    _Perms = SharedFolder.SharePermissions.Read;
                }
                ShareFolderPermissionEntry samAce = new ShareFolderPermissionEntry(Domain, UsernameOrGroup, _Perms, true);
                _Acl.Add(samAce);
                SharedFolder.NET_API_STATUS _Status = SharedFolder.ShareExistingFolder(ShareName, ShareDescription, ShareLocalPath, _Acl);
                // A failing status does not throw; it shows up only as OK false and the status
                // name in ErrorMsg.
                if (_Status != SharedFolder.NET_API_STATUS.NERR_Success)
                {
                    OK = false;
                    ErrorMsg = "Share was not created. Error returned: " + _Status.ToString();
                }
            }
            catch (Exception ex)
            {
                OK = false;
                ErrorMsg = ex.ToString();
                // The ref arguments are written before the rethrow, so the caller's variables
                // already hold the failure text when the exception reaches it.
                throw;
            }
        }

        /// <summary>
        /// Passes PermissionsList straight to ShareExistingFolder; how null or empty lists are
        /// handled is decided there.
        /// </summary>
        public static void CreateSharedFolder(string ShareLocalPath, string ShareName, string ShareDescription, List<ShareFolderPermissionEntry> PermissionsList, ref bool OK, ref string ErrorMsg)
        {
            OK = true;
            ErrorMsg = "";
            try
            {
                // -------------------------------------------------------------
                // Pastas
                if (!Folder.Exists(ShareLocalPath))
                {
                    Folder.Create(ShareLocalPath);
                }

                // -------------------------------------------------------------
                // Compartilha
                SharedFolder.NET_API_STATUS _Status = SharedFolder.ShareExistingFolder(ShareName, ShareDescription, ShareLocalPath, PermissionsList);
                if (_Status != SharedFolder.NET_API_STATUS.NERR_Success)
                {
                    OK = false;
                    ErrorMsg = "Share was not created. Error returned: " + _Status.ToString();
                }
            }
            catch (Exception ex)
            {
                OK = false;
                ErrorMsg = ex.ToString();
                throw;
            }
        }
    }
}
