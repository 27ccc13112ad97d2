using System;
using System.Linq;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Holds the platform call for sequential identifiers. The entry point name must match the
    /// export in rpcrt4.dll exactly.
    /// </summary>
    public class NativeMethods
    {
        /// <summary>
        /// Import the UuidCreateSequential function from the rpcrt4.dll library.
        /// </summary>
        /// <param name="ID">The GUID to be generated.</param>
        /// <returns>Returns S_OK if the call succeeded, returns a failure code otherwise.</returns>
        [System.Runtime.InteropServices.DllImport("rpcrt4.dll", EntryPoint = "UuidCreateSequential")]
        internal static extern int UuidCreateSequential(ref Guid ID);
    }
}
