using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Sunny.Lib
{
    /// <summary>
    /// Signs and encrypts text; every result is Base64.
    /// </summary>
    public class EncryptAndDecryptHelper
    {
        /// <summary>
        /// Signs the data's bytes with the private key of the certificate file (RSA, PKCS#1).
        /// </summary>
        public static string SignatureByAsymmetricAlgorithm(SignAlgorithm signAlgorithm, string data, Encoding encoding, AsymmetrySetting setting)
        {
            using (var cert = new X509Certificate2(setting.Key))
            using (var rsa = cert.GetRSAPrivateKey())
            {
                var signature = rsa.SignData(encoding.GetBytes(data), new HashAlgorithmName(signAlgorithm.ToString()), RSASignaturePadding.Pkcs1);
                return Convert.ToBase64String(signature);
            }
        }

        /// <summary>
        /// Encrypts with the public key of the certificate file (RSA, PKCS#1 v1.5).
        /// </summary>
        public static string Encrypt(AsymmetryAlgorithm asymmetricAlgorithm, string data, Encoding encoding, AsymmetrySetting setting)
        {
            using (var cert = new X509Certificate2(setting.Key))
            using (var rsa = cert.GetRSAPublicKey())
            {
                return Convert.ToBase64String(rsa.Encrypt(encoding.GetBytes(data), RSAEncryptionPadding.Pkcs1));
            }
        }

        /// <summary>
        /// Encrypts with the named algorithm; Key and Iv are the bytes of their strings in the
        /// given encoding.
        /// </summary>
        public static string Encrypt(SymmetryAlgorithm symmetricAlgorithm, string data, Encoding encoding, SymmetrySetting setting)
        {
            using (var algorithm = System.Security.Cryptography.SymmetricAlgorithm.Create(symmetricAlgorithm.ToString()))
            using (var encryptor = algorithm.CreateEncryptor(encoding.GetBytes(setting.Key), encoding.GetBytes(setting.Iv)))
            {
                var bytes = encoding.GetBytes(data);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }
    }
}
