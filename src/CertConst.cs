/*
 * Enum names and fixed lists that fill the certificate form's combo boxes. Enum.GetNames orders
 * names by underlying value, so list positions follow the enum values.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Sunny.Tools
{
    public class CertConst
    {
        public static string[] StoreNames = Enum.GetNames(typeof(StoreName));
        public static string[] StoreLocations = Enum.GetNames(typeof(StoreLocation));
        public static string[] FindTypes = Enum.GetNames(typeof(X509FindType));
        public static readonly string[] CertDisplayProperties = new string[] 
        {
            "Extensions","FriendlyName", "IssuerName", "NotAfter", "NotBefore", 
            "HasPrivateKey", "PublicKey", "RawData", "SerialNumber", "SubjectName", 
            "SignatureAlgorithm", "Thumbprint", "Version", "Handle", "Issuer", "Subject"
        };

        /// <summary>
        /// Only Cert and Pfx are offered, matching the two file suffixes the form chooses between.
        /// </summary>
        public static string[] X509ContentTypes = new string[] { 
            X509ContentType.Cert.ToString(), 
            X509ContentType.Pfx.ToString(), 
        };
    }
}
