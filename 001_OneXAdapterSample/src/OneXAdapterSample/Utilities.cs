using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace OneXAdapterSample
{
    /// <summary>
    /// Certificate check for the https and wss connections to the phone system.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Accepts a certificate that is valid or only lacks a trusted chain (a phone system's own
        /// self-signed certificate); a certificate for another host or none at all is refused.
        /// </summary>
        public static bool CertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None || sslPolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors;
        }
    }
}
