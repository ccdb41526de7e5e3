/*
 * Parameter key names AlipayHelper reads while signing, plus the configuration section name it
 * loads.
 */
using System.Text;

namespace Sunny.Tools
{
    public class AlipayConst
    {
        public static string Sign = "sign";
        public static string SignType = "sign_type";
        public static string Encoding = "_input_charset";
        public static string ConfigName = "alipay";
    }
}
