/***********************************************************************************************
 * This is an implementation of the WebClient specifically for SLIM
 **********************************************************************************************/

using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Re-implementation of WebClient to comply SLIM Standards.
    /// </summary>
    public class SlimWebClient : WebClient
    {
        /// <summary>
        /// Timeout of the connection in milliseconds.
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// Certificate file loaded by subsequent methods.
        /// </summary>
        X509Certificate2 Certificate;

        /// <summary>
        /// Initiates a new instance of SlimWebClient.
        /// </summary>
        /// <param name="intTimeout">Timeout of the connection in milliseconds (default 10min).</param>
        /// <param name="strCertName">Certificate to be used with requests.</param>
        public SlimWebClient(int intTimeout = 600000, string strCertName = null)
        {
            // 600000 ms is ten minutes; it is applied per request in GetWebRequest.
            Timeout = intTimeout;
            // The certificate is resolved once, here, so a missing or ambiguous certificate fails
            // at construction rather than at the first download.
            if (strCertName != null)
            {
                Certificate = GetClientCertificate(strCertName);
            }
        }
    
        /// <summary>
        /// Concrete implementation of GetWebRequest.
        /// </summary>
        /// <param name="uri">Original uri request.</param>
        /// <returns>WebRequest.</returns>
        protected override WebRequest GetWebRequest(Uri uri)
        {
            // Only HTTP requests get the timeout, keep-alive and certificate settings; other
            // schemes pass through unchanged.
            WebRequest _srequest = base.GetWebRequest(uri);
            if (_srequest is HttpWebRequest)
            {
                ((HttpWebRequest)_srequest).KeepAlive = false;
                ((HttpWebRequest)_srequest).Timeout = this.Timeout;

                // With no certificate name given, requests go out without a client certificate.
                if (this.Certificate != null)
                {
                    ((HttpWebRequest)_srequest).ClientCertificates.Add(this.Certificate);
                }
            }
            return _srequest;
        }

        /// <summary>
        /// Looks up a certificate in the current user's personal store by subject name, returning
        /// only currently valid ones because validOnly is true.
        /// </summary>
        public static X509Certificate2 GetClientCertificate(string strCertName)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly);

                X509Certificate2Collection collection = store.Certificates.Find(X509FindType.FindBySubjectName, strCertName, true);
                // Both zero matches and more than one match are refused, so the subject name must
                // identify exactly one certificate.
                if (collection.Count == 1)
                {
                    return collection[0];
                }
                else
                {
                    throw new Exception("Unable to locate the client certificate.");
                }               


            }
            catch
            {
                throw;
            }
            finally
            {
                // The store is closed on every path, including the throw above.
                store.Close();
            }
        }

    }
}
