/*
 * Carries two error texts besides the base message: FriendlyError, a short text meant to show a
 * user, and DetailedError, the full details. Each constructor but the empty one fills both from
 * the given message, the given exception, or both. GetObjectData writes both texts into the
 * serialization data after the base exception's own data.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Extends the standard .net exception, intended to be used when need to provide some
    /// plain text error for the user, that is different from the details.
    /// </summary>
    [Serializable]
    public class ExpectedException : Exception
    {
        public string FriendlyError
        {
            get;
            set;
        }

        public string DetailedError
        {
            get;
            set;
        }

        public ExpectedException()
        {
        }

        /// <summary>
        /// ex must not be null, because ex.Message is read for the base call. FriendlyError gets
        /// only its message; DetailedError gets ex.ToString(), which also holds its type and stack
        /// trace.
        /// </summary>
        public ExpectedException(Exception ex)
            : base(ex.Message, ex)
        {
            this.FriendlyError = ex.Message;
            this.DetailedError = ex.ToString();
        }

        public ExpectedException(string message)
            : base(message)
        {
            this.FriendlyError = message;
            this.DetailedError = message;
        }

        /// <summary>
        /// The message alone is passed to the base exception. ex supplies only the DetailedError
        /// text here.
        /// </summary>
        public ExpectedException(string message, Exception ex)
            : base(message)
        {
            this.FriendlyError = message;
            this.DetailedError = ex.ToString();
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            // The names "FriendlyError" and "DetailedError" are the keys stored in the
            // SerializationInfo.
            info.AddValue("FriendlyError", this.FriendlyError);
            info.AddValue("DetailedError", this.DetailedError); 
        }

    }
}
