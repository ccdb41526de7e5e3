/*
 * Signs request parameters with an MD5 digest and returns them as one request string. The static
 * constructor loads the private key once. ProcessParameters sorts the parameters, GetSign joins
 * them as key=value text and hashes that text plus the key through MD5Hash, and the digest is
 * stored under 'sign'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using Sunny.Lib;

namespace Sunny.Tools
{
    public class AlipayHelper
    {
        /// <summary>
        /// Loaded once by the static constructor; if that throws, every later use of the class
        /// fails.
        /// </summary>
        private static AlipayUnionPaySignConfiguration signConfig;

        static AlipayHelper()
        {
            LoadSpecialConfigurationValue();
        }

        public static string ProcessParameters(Dictionary<string, string> paras)
        {
            // For example, {b=2, a=1, _input_charset=utf-8, sign_type=MD5} sorts ordinally to
            // _input_charset, a, b, sign_type, so GetSign signs '_input_charset=utf-8&a=1&b=2'
            // plus the key. Both indexed entries must be present and non-empty.
            paras = SortRequestParameters(paras);

            // Make Sign
            var mySign = GetSign(paras, paras[AlipayConst.Encoding], paras[AlipayConst.SignType], signConfig.PrivateKey);
            // An existing sign is overwritten; it never enters its own digest, because GetSign
            // skips sign and sign_type.
            if (paras.ContainsKey(AlipayConst.Sign))
            {
                paras[AlipayConst.Sign] = mySign;
            }
            else
            {
                paras.Add(AlipayConst.Sign, mySign);
            }

            return HttpHelper.ConcatenatedParameters2RequestString(paras);
        }

        private static void LoadSpecialConfigurationValue()
        {
            signConfig = CustomerConfigurationSectionHandler<AlipayUnionPaySignConfiguration>.GetConfigurationObject("mySectionGroup", AlipayConst.ConfigName);
        }

        /// <summary>
        /// Get sign
        /// </summary>
        /// <param name="inputPara">参数</param>
        /// <param name="providerCharset">字符编码</param>
        /// <param name="sign_type">签名方式</param>
        /// <param name="privateKey">私钥</param>
        /// <returns>sign value</returns>
        private static string GetSign(Dictionary<string, string> inputPara, string providerCharset, string sign_type, string privateKey)
        {
            if (sign_type.ToUpper() != "MD5")
            {
            }

            Dictionary<string, string> filterPara = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> item in inputPara)
            {
                // Keys are compared ignoring case, so 'SIGN' is also left out.
                if (item.Key.ToUpper() != AlipayConst.Sign.ToUpper() && item.Key.ToUpper() != AlipayConst.SignType.ToUpper() && item.Value != "" && item.Value != null)
                {
                    filterPara.Add(item.Key, item.Value);
                }
            }

            StringBuilder sbInputParam = new StringBuilder();
            foreach (KeyValuePair<string, string> item in filterPara)
            {
                sbInputParam.AppendFormat("{0}={1}&", item.Key, item.Value);
            }

            // Drops the trailing '&'. When called from ProcessParameters, at least the non-empty
            // _input_charset entry remains, so there is always one to drop.
            sbInputParam.Remove(sbInputParam.Length - 1, 1);
            // The key is appended with no separator.
            return MD5Hash(sbInputParam.ToString() + privateKey, ConvertHelper.GetEncodingByName(providerCharset));
        }

        /// <summary>
        /// Sort
        /// </summary>
        /// <param name="dictionary">Source Dictionary</param>
        /// <returns>After Sort</returns>
        internal static Dictionary<string, string> SortRequestParameters(Dictionary<string, string> dictionary)
        {
            var sortedKeys = new string[dictionary.Keys.Count];
            dictionary.Keys.CopyTo(sortedKeys, 0);
            Array.Sort(sortedKeys, StringComparer.Ordinal);
            var result = new Dictionary<string, string>();

            foreach (var key in sortedKeys)
            {
                // Null or empty values are dropped, so they are neither signed nor passed on.
                if (!string.IsNullOrEmpty(dictionary[key]))
                {
                    result.Add(key, dictionary[key]);
                }
            }
            return result;
        }

        /// <summary>
        /// 签名字符串
        /// </summary>
        /// <param name="content">需要签名的字符串</param>
        /// <param name="encodeType">编码格式</param>
        /// <returns>MD5 Content</returns>
        internal static string MD5Hash(string content, Encoding encodeType)
        {
            MD5 md5 = MD5.Create();
            if (encodeType == null)
            {
                encodeType = Encoding.Default;
            }
            byte[] hashBytes = md5.ComputeHash(encodeType.GetBytes(content));
            StringBuilder builder = new StringBuilder();
            // Each of the 16 digest bytes becomes two lowercase hex digits, giving 32 characters;
            // for example, 0x0A becomes '0a'.
            for (int i = 0; i <= (hashBytes.Length - 1); i++)
            {
                builder.Append(hashBytes[i].ToString("x2"));
            }
            return builder.ToString();
        }
    }
}
