/*
 * Drives the Cert tool form through its controls against the current user's personal certificate
 * store. The constructor adds the receive, send, DSA and two same-subject certificates to that
 * store and makes a fresh temporary folder. Dispose takes them out again, deletes the folder with
 * its contents and disposes the window. xUnit builds a new instance for each test and disposes it
 * afterwards, so every test starts from the same store. Search fills the store location, store
 * name, find type and find value, clicks search and returns the listed text, which the save steps
 * then act on.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Xunit;

namespace Sunny.Tools.Tests
{
    public class CertTests : IDisposable
    {
        private readonly ToolWindow window = new ToolWindow();
        private readonly Cert cert;
        /// <summary>
        /// Both pfx files open with an empty password. Their subjects both contain "Sunny.Tools",
        /// and the save test relies on that to match exactly these two.
        /// </summary>
        private readonly X509Certificate2 receive = new X509Certificate2("receive.pfx", "");
        private readonly X509Certificate2 send = new X509Certificate2(Path.Combine("certs", "send.pfx"), "");
        // Mono can't name this certificate's signature algorithm (DSA with SHA-256), so that getter throws.
        private readonly X509Certificate2 dsa = new X509Certificate2("dsa.cer");
        // Two certificates with the one subject "CN=Copy/Sample".
        private readonly X509Certificate2Collection copies = new X509Certificate2Collection { new X509Certificate2("copy1.cer"), new X509Certificate2("copy2.cer") };
        /// <summary>
        /// A new GUID-named folder for each test instance, so saved files from one run never meet
        /// another's.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public CertTests()
        {
            cert = window.Tool<Cert>();
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                // ReadWrite is needed to add. This is the same store Search reaches with
                // "CurrentUser" and "My".
                store.Open(OpenFlags.ReadWrite);
                store.Add(receive);
                store.Add(send);
                store.Add(dsa);
                store.AddRange(copies);
            }
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                // Removes by the same certificate objects that were added, so the user's store
                // ends as it began even when a test fails.
                store.Remove(receive);
                store.Remove(send);
                store.Remove(dsa);
                store.RemoveRange(copies);
            }
            Directory.Delete(folder, true);
            window.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            return ToolWindow.Find<T>(cert, name);
        }

        private string Search(string storeName, string findValue)
        {
            Find<ComboBox>("comBoxStoreLocation").SelectedItem = "CurrentUser";
            Find<ComboBox>("comBoxStoreName").SelectedItem = storeName;
            Find<ComboBox>("comBoxFindType").SelectedItem = "FindBySubjectName";
            Find<TextBox>("txtFindValue").Text = findValue;
            ToolWindow.Click(cert, "btnSearh");
            return Find<RichTextBox>("txtCertList").Text;
        }

        [Fact]
        public void SearchListsEveryPropertyOfEachMatch()
        {
            var list = Search("My", "Receive Sample");

            // Every public instance property of X509Certificate2, inherited ones included, must
            // appear as "Name:" in the listing.
            Assert.All(typeof(X509Certificate2).GetProperties(BindingFlags.Instance | BindingFlags.Public), p => Assert.Contains(p.Name + ":", list));
            Assert.Contains("Thumbprint:" + receive.Thumbprint, list);
            Assert.DoesNotContain(send.Thumbprint, list);
            Assert.True(Find<GroupBox>("groupBox3").Enabled);

            // No match lists the text "Null" and disables the group box, while a match enables it.
            Assert.Equal("Null", Search("My", "no such subject"));
            Assert.False(Find<GroupBox>("groupBox3").Enabled);

            // An empty store name still finds the certificate that was added to My.
            Assert.Contains("Thumbprint:" + receive.Thumbprint, Search("", "Receive Sample"));

            // A getter that throws does not stop the listing.
            Assert.Contains("Thumbprint:" + dsa.Thumbprint, Search("My", "DSA Sample"));
            // The listing goes on after the throwing getter, and the group box stays enabled.
            Assert.True(Find<GroupBox>("groupBox3").Enabled);
        }

        [Fact]
        public void SaveWritesEachMatchAsTheChosenType()
        {
            // Matches receive and send but not the copies, whose subject lacks this text, hence
            // two success messages.
            Search("My", "Sunny.Tools");
            Find<TextBox>("tb_CertPath").Text = folder;
            Find<ComboBox>("comboBox_CertType").SelectedItem = "Pfx";
            Find<TextBox>("tb_Password").Text = "secret";
            // The message box texts shown during the click are collected, and the boxes are closed
            // so the click can return.
            var messages = ToolWindow.CloseMessageBoxes(() => ToolWindow.Click(cert, "btn_Save"));

            Assert.Equal(2, messages.Count(m => m.EndsWith("save success!")));
            foreach (var saved in new[] { receive, send })
            {
                // Each pfx is named by the certificate's Subject, opens with the password typed
                // in, and keeps the thumbprint.
                var pfx = new X509Certificate2(Path.Combine(folder, saved.Subject + ".pfx"), "secret");
                Assert.Equal(saved.Thumbprint, pfx.Thumbprint);
            }

            // A failed save is shown, and the next certificate is still saved.
            Directory.CreateDirectory(Path.Combine(folder, receive.Subject + ".cer"));
            Find<ComboBox>("comboBox_CertType").SelectedItem = "Cert";
            messages = ToolWindow.CloseMessageBoxes(() => ToolWindow.Click(cert, "btn_Save"));

            // The directory named like receive's .cer file makes that write fail. So there are two
            // messages: one failure, then one success for send.
            Assert.Equal(2, messages.Count);
            Assert.Single(messages, m => m.EndsWith("save success!"));
            // The Cert type writes the certificate's raw DER bytes.
            Assert.Equal(send.RawData, File.ReadAllBytes(Path.Combine(folder, send.Subject + ".cer")));

            // A subject with a path character, shared by two certificates: each gets its own file in the folder.
            var copiesFolder = Directory.CreateDirectory(Path.Combine(folder, "copies")).FullName;
            // The '/' in the shared subject cannot stand in a file name as it is. Contents are
            // compared as sorted Base64, so file names and order are not checked, only that both
            // certificates land in the folder as separate files.
            Search("My", "Copy/Sample");
            Find<TextBox>("tb_CertPath").Text = copiesFolder;
            messages = ToolWindow.CloseMessageBoxes(() => ToolWindow.Click(cert, "btn_Save"));

            Assert.Equal(2, messages.Count(m => m.EndsWith("save success!")));
            Assert.Equal(copies.Cast<X509Certificate2>().Select(c => Convert.ToBase64String(c.RawData)).OrderBy(c => c),
                         Directory.GetFiles(copiesFolder).Select(f => Convert.ToBase64String(File.ReadAllBytes(f))).OrderBy(c => c));
        }
    }
}
