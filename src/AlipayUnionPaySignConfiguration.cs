namespace Sunny.Tools
{
    /// <summary>
    /// The alipay and unionpay sections: the private key appended to the signed content.
    /// </summary>
    public class AlipayUnionPaySignConfiguration
    {
        public string PrivateKey { get; set; }
    }
}
