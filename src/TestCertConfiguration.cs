using Sunny.Lib;

namespace Sunny.Tools
{
    /// <summary>
    /// The testcert section; its element names are TestCertConst's. The encodings are encoding
    /// names.
    /// </summary>
    public class TestCertConfiguration
    {
        public string SendSideCertPath { get; set; }
        public string RecieveSideCertPath { get; set; }
        public SignAlgorithm SignAlgorithm { get; set; }
        public string SignEncoding { get; set; }
        public AsymmetryAlgorithm AsymmetryAlgorithm { get; set; }
        public string AsymmetryEncoding { get; set; }
        public SymmetryAlgorithm SymmetryAlgorithm { get; set; }
        public string SymmetryEncoding { get; set; }
        public string Key { get; set; }
        public string Iv { get; set; }
    }
}
