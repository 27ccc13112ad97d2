/*
 * Shares an existing folder with an access list built from the given permission entries. Each
 * account name is resolved to a SID, the entries become a DACL inside a self-relative security
 * descriptor, and that descriptor's bytes are pinned while NetShareAdd reads them. The native
 * status code is returned as it comes, with no exception on failure.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Shares an existing folder through the Windows share API (netapi32); runs on Windows only.
    /// </summary>
    public class SharedFolder
    {
        /// <summary>
        /// Access masks written into each access entry of the share's DACL.
        /// </summary>
        public enum SharePermissions
        {
            Read = 0x1200A9,
            FullControl = 0x1F01FF
        }

        /// <summary>
        /// Status codes returned by NetShareAdd; callers compare the result against these names.
        /// </summary>
        public enum NET_API_STATUS : uint
        {
            NERR_Success = 0,
            ERROR_ACCESS_DENIED = 5,
            ERROR_INVALID_PARAMETER = 87,
            ERROR_INVALID_NAME = 123,
            ERROR_INVALID_LEVEL = 124,
            NERR_UnknownDevDir = 2116,
            NERR_RedirectedPath = 2117,
            NERR_DuplicateShare = 2118,
            NERR_BufTooSmall = 2123
        }

        /// <summary>
        /// Sequential Unicode layout matches the native structure field by field; reordering or
        /// retyping fields would break marshalling.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHARE_INFO_502
        {
            public string shi502_netname;
            public uint shi502_type;
            public string shi502_remark;
            public int shi502_permissions;
            public int shi502_max_uses;
            public int shi502_current_uses;
            public string shi502_path;
            public string shi502_passwd;
            public int shi502_reserved;
            public IntPtr shi502_security_descriptor;
        }

        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern NET_API_STATUS NetShareAdd(string strServer, int level, ref SHARE_INFO_502 buf, out uint parm_err);

        /// <summary>
        /// Shares localPath as shareName with an access list made of the given entries.
        /// </summary>
        public static NET_API_STATUS ShareExistingFolder(string shareName, string description, string localPath, List<ShareFolderPermissionEntry> permissions)
        {
            // The list count sets the ACL's initial capacity. An empty list leaves a present but
            // empty DACL, which grants no access.
            DiscretionaryAcl dacl = new DiscretionaryAcl(false, false, permissions.Count);
            foreach (ShareFolderPermissionEntry entry in permissions)
            {
                // With no domain the name is resolved as given; otherwise it becomes
                // "DOMAIN\name".
                string account = string.IsNullOrEmpty(entry.DomainName) ? entry.UserOrGroupName : entry.DomainName + "\\" + entry.UserOrGroupName;
                // Translate throws IdentityNotMappedException when the account cannot be resolved,
                // so the share is not created.
                SecurityIdentifier sid = (SecurityIdentifier)new NTAccount(account).Translate(typeof(SecurityIdentifier));
                dacl.AddAccess(entry.AllowOrDeny ? AccessControlType.Allow : AccessControlType.Deny, sid, (int)entry.Permission, InheritanceFlags.None, PropagationFlags.None);
            }
            // There is no owner, group or SACL; only the DACL is present.
            CommonSecurityDescriptor sd = new CommonSecurityDescriptor(false, false, ControlFlags.DiscretionaryAclPresent, null, null, null, dacl);
            byte[] sdBytes = new byte[sd.BinaryLength];
            sd.GetBinaryForm(sdBytes, 0);
            // The array is pinned so its address stays valid while the native call reads the
            // descriptor.
            GCHandle pin = GCHandle.Alloc(sdBytes, GCHandleType.Pinned);
            try
            {
                // shi502_type is left at 0, which is STYPE_DISKTREE, a disk share; a max_uses of
                // -1 means unlimited connections.
                SHARE_INFO_502 info = new SHARE_INFO_502
                {
                    shi502_netname = shareName,
                    shi502_remark = description,
                    shi502_path = localPath,
                    shi502_max_uses = -1,
                    shi502_security_descriptor = pin.AddrOfPinnedObject()
                };
                uint parmErr;
                // A null server targets the local computer, and level 502 tells the API the buffer
                // is a SHARE_INFO_502. parmErr is not returned to the caller.
                return NetShareAdd(null, 502, ref info, out parmErr);
            }
            finally
            {
                // The pin is released even when NetShareAdd throws.
                pin.Free();
            }
        }
    }
}
