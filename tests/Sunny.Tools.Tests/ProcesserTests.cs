/*
 * Runs the Processer form's three processes through its radio buttons, input box and process
 * button, and checks each output against values recomputed here. Setting reads keys, paths and
 * algorithm names straight from the running program's configuration file as XML, so the
 * expectations follow whatever App.config ships. Input items are separated by '|'. Outputs are
 * '&'-joined name=value strings with the signature last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Sunny.Tools.Tests
{
    public class ProcesserTests : IDisposable
    {
        private readonly ToolWindow window = new ToolWindow();
        private readonly Processer processer;

        public ProcesserTests()
        {
            processer = window.Tool<Processer>();
        }

        public void Dispose()
        {
            window.Dispose();
        }

        private string Process(string processName, string input)
        {
            // The radio button's name is "rbtn_" followed by the process name.
            ToolWindow.Find<RadioButton>(processer, "rbtn_" + processName).Checked = true;
            ToolWindow.Find<RichTextBox>(processer, "rtb_Input").Text = input;
            ToolWindow.Click(processer, "btnProcess");
            return ToolWindow.Find<RichTextBox>(processer, "rtb_Output").Text;
        }

        /// <summary>
        /// A value of the shipped App.config's mySectionGroup, read as plain XML.
        /// </summary>
        private static string Setting(string section, string name)
        {
            // The running AppDomain's configuration file, parsed as plain XML rather than through
            // the section handlers.
            return XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                .Root.Element("mySectionGroup").Element(section).Element(name).Value;
        }

        private static string Md5Hex(string text)
        {
            using (var md5 = MD5.Create())
            {
                // Lowercase two-digit hex of each byte of the MD5 of the UTF-8 text.
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        [Fact]
        public void AlipaySignsTheSortedNonEmptyParameters()
        {
            // The empty subject is dropped. The names sort ordinally, so "_input_charset" comes
            // first. sign_type stays in the output but not in the signed text, and the private key
            // is appended straight after total_fee with no '&'.
            var output = Process("Alipay", "service=create_direct_pay_by_user|partner=2088000000000001|_input_charset=utf-8|sign_type=MD5|out_trade_no=T1001|total_fee=0.01|subject=");

            const string signed = "_input_charset=utf-8&out_trade_no=T1001&partner=2088000000000001&service=create_direct_pay_by_user";
            Assert.Equal(signed + "&sign_type=MD5&total_fee=0.01&sign=" + Md5Hex(signed + "&total_fee=0.01" + Setting("alipay", "PrivateKey")), output);
        }

        [Fact]
        public void UnionPaySignsByItsMd5Rule()
        {
            var output = Process("UnionPay", "version=1.0.0|charset=UTF-8|transType=01|merId=105550149170027|orderNumber=T1002|orderAmount=100|signMethod=MD5");

            // Every signed pair ends in '&' and signMethod is left out of it. The MD5 hex of the
            // private key follows, and the MD5 of the whole is the signature. Ordinal order puts
            // orderAmount before orderNumber, since 'A' < 'N'.
            const string signed = "charset=UTF-8&merId=105550149170027&orderAmount=100&orderNumber=T1002&";
            var expectedSign = Md5Hex(signed + "transType=01&version=1.0.0&" + Md5Hex(Setting("unionpay", "PrivateKey")));
            Assert.Equal(signed + "signMethod=MD5&transType=01&version=1.0.0&signature=" + expectedSign, output);
        }

        [Fact]
        public void InputIsSplitAtTheFirstEqualsAndARepeatedNameKeepsItsLastValue()
        {
            // "memo=a=b" splits at the first '=' into memo and "a=b", and orderNumber keeps T2.
            // The expected output has no "flag", which has no value, in the signed text or in the
            // request.
            var output = Process("UnionPay", "charset=UTF-8|memo=a=b|orderNumber=T1|orderNumber=T2|flag");

            var expectedSign = Md5Hex("charset=UTF-8&memo=a=b&orderNumber=T2&" + Md5Hex(Setting("unionpay", "PrivateKey")));
            Assert.Equal("charset=UTF-8&memo=a=b&orderNumber=T2&signature=" + expectedSign, output);
        }

        [Fact]
        public void AMissingCharsetShowsTheErrorAndTheWindowGoesOnWorking()
        {
            // The expected text comes from the runtime's own exception for that key, so no message
            // wording is fixed here. The second call shows the window still processes after the
            // error.
            var missing = Assert.Throws<KeyNotFoundException>(() => new Dictionary<string, string>()["_input_charset"]);
            Assert.Equal(missing.Message, Process("Alipay", "service=create_direct_pay_by_user|sign_type=MD5|total_fee=0.01"));

            Assert.Contains("&sign=", Process("Alipay", "service=s|_input_charset=utf-8|sign_type=MD5"));
        }

        [Fact]
        public void TestCertRequestCanBeReadByTheReceivingSide()
        {
            const string input = "orderid=A1001|amount=10.00";
            var output = Process("TestCert", input);
            // Each item splits at its first '=', since Base64 values can end in '=' padding.
            var fields = output.Split('&').ToDictionary(p => p.Substring(0, p.IndexOf('=')), p => p.Substring(p.IndexOf('=') + 1));

            // Apart from the encrypted fields and the signature, the output holds exactly the six
            // lowercase names, echoing the configured values.
            Assert.Equal(new Dictionary<string, string>
            {
                { "asymmetryalgorithm", Setting("testcert", "AsymmetryAlgorithm") },
                { "asymmetryencoding", Setting("testcert", "AsymmetryEncoding") },
                { "signalgorithm", Setting("testcert", "SignAlgorithm") },
                { "signencoding", Setting("testcert", "SignEncoding") },
                { "symmetryalgorithm", Setting("testcert", "SymmetryAlgorithm") },
                { "symmetryencoding", Setting("testcert", "SymmetryEncoding") },
            }, fields.Where(p => !p.Key.StartsWith("encrypted") && p.Key != "signature").ToDictionary(p => p.Key, p => p.Value));

            string key, iv;
            using (var receiver = new X509Certificate2("receive.pfx", ""))
            using (var rsa = receiver.GetRSAPrivateKey())
            {
                // Only receive.pfx's private key opens the key and IV; they decrypt with RSA
                // PKCS#1 to the configured strings.
                key = Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(fields["encryptedkey"]), RSAEncryptionPadding.Pkcs1));
                iv = Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(fields["encryptediv"]), RSAEncryptionPadding.Pkcs1));
            }
            Assert.Equal(Setting("testcert", "Key"), key);
            Assert.Equal(Setting("testcert", "Iv"), iv);

            // UTF-8 and AES are fixed here, so this holds only while the config names those.
            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(iv)))
            {
                var message = Convert.FromBase64String(fields["encryptedmessage"]);
                Assert.Equal(input, Encoding.UTF8.GetString(decryptor.TransformFinalBlock(message, 0, message.Length)));
            }

            // The configured send-side certificate's public key must verify the signature over the
            // plain input.
            using (var sender = new X509Certificate2(Setting("testcert", "SendSideCertPath"), ""))
            using (var rsa = sender.GetRSAPublicKey())
            {
                Assert.True(rsa.VerifyData(Encoding.UTF8.GetBytes(input), Convert.FromBase64String(fields["signature"]), new HashAlgorithmName(Setting("testcert", "SignAlgorithm")), RSASignaturePadding.Pkcs1));
            }
        }
    }
}
