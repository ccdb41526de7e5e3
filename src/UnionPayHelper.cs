using System.Collections.Generic;
using System.Text;
using Sunny.Lib;

namespace Sunny.Tools
{
    /// <summary>
    /// Builds a signed request string by UnionPay's MD5 rule: the sorted parameters, each as
    /// "name=value&amp;", followed by the MD5 of the private key, all hashed with MD5.
    /// </summary>
    public class UnionPayHelper
    {
        private static AlipayUnionPaySignConfiguration signConfig =
            CustomerConfigurationSectionHandler<AlipayUnionPaySignConfiguration>.GetConfigurationObject("mySectionGroup", UnionPayConst.ConfigName);

        public static string ProcessParameters(Dictionary<string, string> paras)
        {
            // Sorting also drops empty values, so they are neither signed nor sent.
            paras = AlipayHelper.SortRequestParameters(paras);
            paras[UnionPayConst.Sign] = GetSign(paras, ConvertHelper.GetEncodingByName(paras[UnionPayConst.Encoding]), signConfig.PrivateKey);
            return HttpHelper.ConcatenatedParameters2RequestString(paras);
        }

        private static string GetSign(Dictionary<string, string> inputPara, Encoding encoding, string privateKey)
        {
            var sbInputParam = new StringBuilder();
            foreach (var item in inputPara)
            {
                if (item.Key != UnionPayConst.Sign && item.Key != UnionPayConst.SignMethod)
                {
                    sbInputParam.AppendFormat("{0}={1}&", item.Key, item.Value);
                }
            }
            sbInputParam.Append(AlipayHelper.MD5Hash(privateKey, encoding));
            return AlipayHelper.MD5Hash(sbInputParam.ToString(), encoding);
        }
    }
}
