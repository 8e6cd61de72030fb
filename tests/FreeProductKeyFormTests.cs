using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ClamClient;
using Xunit;

namespace ClamDependencyLoader.Tests
{
    public class FreeProductKeyFormTests
    {
        [Fact]
        public void AnExpiredKeyOpensTheDialogThatAsksTheServerWithTheEncryptedFingerprint()
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
            Steps.WriteClam("<meta><id>990005</id><version>1.5</version><name>Sample</name></meta><sign><p>secret</p></sign><enc><p>"
                + SecurityElement.Escape(rsa.ToXmlString(false)) + "</p></enc>");
            MainForm form = Steps.NewForm();
            Steps.Call(form, "LoadClam");
            Steps.Call(form, "CreateAppDirectories");
            Steps.Call(form, "CreateTempFiles");

            // the licence server refuses, as the real one does for a content it does not know
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(ConfigurationManager.AppSettings["KeyServer"]);
            listener.Start();
            string asked = null;
            Thread server = new Thread(() =>
            {
                HttpListenerContext context = listener.GetContext();
                asked = context.Request.Url.PathAndQuery;
                byte[] body = Encoding.UTF8.GetBytes("No keys today.");
                context.Response.StatusCode = 403;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            server.Start();

            // once the dialog is up, press "Get free key", then close it as the user would
            string title = null, message = null, outcome = null;
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 };
            user.Tick += (sender, e) =>
            {
                user.Stop();
                FreeProductKeyForm dialog = (FreeProductKeyForm)Steps.Field(form, "obtainproductkeywindow").GetValue(form);
                Steps.Call(dialog, "GetKeyButton_Click", null, EventArgs.Empty);
                title = dialog.Text;
                message = dialog.Controls["MessageLabel"].Text;
                outcome = dialog.Controls["OutcomeLabel"].Text;
                dialog.Close();
            };
            user.Start();
            bool gotnewproductkey = (bool)Steps.Call(form, "ObtainProductKey", true);
            server.Join();
            listener.Close();

            Assert.False(gotnewproductkey);
            Assert.Equal("Sample - Free activation required", title);
            Assert.Contains("expired", message);
            Assert.Contains("No keys today.", outcome);
            Assert.StartsWith("/GetSkey?id=990005&version=1.5&fp=", asked);
            string fp = asked.Substring(asked.IndexOf("&fp=") + 4);
            byte[] encrypted = Enumerable.Range(0, fp.Length / 2).Select(i => Convert.ToByte(fp.Substring(2 * i, 2), 16)).ToArray();
            string fphash = (string)Steps.Call(form, "GetSHA1HashData", FingerPrint.Value((string)Steps.Field(form, "salt").GetValue(form)));
            Assert.Equal(fphash, Encoding.UTF8.GetString(rsa.Decrypt(encrypted, false)));
            Assert.False(File.Exists(ClamClientInfo.Storage.ProductKeyPath));
        }
    }
}
