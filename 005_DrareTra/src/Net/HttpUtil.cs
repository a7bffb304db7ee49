using System.Net;

namespace DrareTra.Net
{
    public static class HttpUtil
    {
        /// <summary>
        /// Accepts the server's certificate whatever its chain, as the cloud's gateways are
        /// reached by address as well as by name.
        /// </summary>
        public static void SetCertificatePolicy()
        {
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
        }
    }
}
