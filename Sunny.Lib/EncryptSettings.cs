namespace Sunny.Lib
{
    /// <summary>
    /// Hash algorithm of an RSA signature.
    /// </summary>
    public enum SignAlgorithm
    {
        SHA1,
        SHA256,
    }

    public enum AsymmetryAlgorithm
    {
        RSA,
    }

    public enum SymmetryAlgorithm
    {
        AES,
        TripleDES,
    }

    public enum KeyType
    {
        /// <summary>
        /// The key is the path of a certificate file.
        /// </summary>
        CertFile,
    }

    public class AsymmetrySetting
    {
        public KeyType KeyType { get; set; }
        public string Key { get; set; }
    }

    public class SymmetrySetting
    {
        public string Key { get; set; }
        public string Iv { get; set; }
    }
}
