namespace Sunny.Tools
{
    /// <summary>
    /// Parameter names and the configuration section name used by UnionPayHelper.
    /// </summary>
    public class UnionPayConst
    {
        public static string Sign = "signature";
        public static string SignMethod = "signMethod";
        public static string Encoding = "charset";
        public static string ConfigName = "unionpay";
    }
}
