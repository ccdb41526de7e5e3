/*
 * Configuration key names for the test certificate settings, plus the section name TestCertHelper
 * loads.
 */
namespace Sunny.Tools
{
    public class TestCertConst
    {
        public static string SendSideCertPathConst = "SendSideCertPath";
        public static string SendSideCertPasswordConst = "SendSideCertPassword";
        public static string RecieveSideCertPathConst = "RecieveSideCertPath";
        public static string RecieveCertPasswordConst = "RecieveSideCertPassword";

        /// <summary>
        /// Each algorithm setting is paired with an encoding setting, one pair each for signing,
        /// asymmetric and symmetric encryption.
        /// </summary>
        public static string SignAlgorithm = "SignAlgorithm";
        public static string SignEncoding  = "SignEncoding";

        public static string AsymmetryAlgorithm = "AsymmetryAlgorithm";
        public static string AsymmetryEncoding = "AsymmetryEncoding";

        public static string SymmetryAlgorithm = "SymmetryAlgorithm";
        public static string SymmetryEncoding = "SymmetryEncoding";

        public static string KeyConst = "Key";
        public static string IvConst = "Iv";

        /// <summary>
        /// Passed with the group 'mySectionGroup' when TestCertHelper loads its configuration.
        /// </summary>
        public static string ConfigName = "testcert";
    }
}
