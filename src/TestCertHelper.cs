/*
 * Builds a protected request string from plain parameter text, using certificates named in
 * configuration. The text is signed with the sending-side certificate, and the configured
 * symmetric key and IV are each encrypted with the receiving-side certificate. The text itself is
 * encrypted with the symmetric algorithm under that key and IV. The results, together with the
 * algorithm and encoding names, then go out through HttpHelper. Configuration is loaded once by
 * the static constructor, before any call.
 */
using System.Collections.Generic;
using Sunny.Lib;

namespace Sunny.Tools
{
    public class TestCertHelper
    {
        /// <summary>
        /// Set by the static constructor and shared by every call.
        /// </summary>
        private static TestCertConfiguration config;

        public static string ProcessParameters(string paraStr)
        {
            var signTemp = string.Empty;
            var keyTemp = string.Empty;
            var ivTemp = string.Empty;
            var encryptStr = string.Empty;

            // With null or empty text, all four crypto fields stay empty strings, while the
            // algorithm and encoding names are still sent.
            if (!string.IsNullOrEmpty(paraStr))
            {
                signTemp = EncryptAndDecryptHelper.SignatureByAsymmetricAlgorithm(config.SignAlgorithm, paraStr, ConvertHelper.GetEncodingByName(config.SignEncoding),
                    new AsymmetrySetting() { KeyType = KeyType.CertFile, Key = config.SendSideCertPath });
                keyTemp = EncryptAndDecryptHelper.Encrypt(config.AsymmetryAlgorithm, config.Key, ConvertHelper.GetEncodingByName(config.AsymmetryEncoding),
                    new AsymmetrySetting() { KeyType = KeyType.CertFile, Key = config.RecieveSideCertPath });
                ivTemp = EncryptAndDecryptHelper.Encrypt(config.AsymmetryAlgorithm, config.Iv, ConvertHelper.GetEncodingByName(config.AsymmetryEncoding),
                    new AsymmetrySetting() { KeyType = KeyType.CertFile, Key = config.RecieveSideCertPath });
                encryptStr = EncryptAndDecryptHelper.Encrypt(config.SymmetryAlgorithm, paraStr, ConvertHelper.GetEncodingByName(config.SymmetryEncoding),
                    new SymmetrySetting() { Key = config.Key, Iv = config.Iv });
            }

            // Make Final RequestString
            return HttpHelper.ConcatenatedParameters2RequestString(new Dictionary<string, string>()
            {
                {"encryptedmessage", encryptStr},
                {"encryptedkey", keyTemp},
                {"encryptediv", ivTemp},
                {"signature", signTemp},

                {"asymmetryalgorithm", config.AsymmetryAlgorithm.ToString()},
                {"asymmetryencoding", config.AsymmetryEncoding},
                {"signalgorithm", config.SignAlgorithm.ToString()},
                {"signencoding", config.SignEncoding},
                {"symmetryalgorithm", config.SymmetryAlgorithm.ToString()},
                {"symmetryencoding", config.SymmetryEncoding}
            });
        }

        static TestCertHelper()
        {
            LoadSpecialConfigurationValue();
        }

        private static void LoadSpecialConfigurationValue()
        {
            config = CustomerConfigurationSectionHandler<TestCertConfiguration>.GetConfigurationObject("mySectionGroup", TestCertConst.ConfigName);
            // Environment variables in the two certificate paths are expanded once here, so later
            // calls use the expanded paths.
            config.SendSideCertPath = EnvironmentHelper.ExpandEnvironmentVariables(config.SendSideCertPath);
            config.RecieveSideCertPath = EnvironmentHelper.ExpandEnvironmentVariables(config.RecieveSideCertPath);
        }
    }
}
