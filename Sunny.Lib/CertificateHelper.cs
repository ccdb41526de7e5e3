using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Sunny.Lib
{
    public class CertificateHelper
    {
        /// <summary>
        /// The certificates of the store that match; null where the store cannot be opened or
        /// searched with that value.
        /// </summary>
        public static X509Certificate2Collection GetCertificate2CollectionFromCertStore(string findValue, X509FindType findType, StoreName storeName, StoreLocation storeLocation)
        {
            var store = new X509Store(storeName, storeLocation);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                return store.Certificates.Find(findType, findValue, false);
            }
            catch (CryptographicException)
            {
                return null;
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// Writes the certificate, exported as that content type with the password, to the file.
        /// </summary>
        public static void SaveCertToFile(string fileSpec, X509Certificate2 cert, string password, X509ContentType contentType)
        {
            File.WriteAllBytes(fileSpec, cert.Export(contentType, password));
        }
    }
}
