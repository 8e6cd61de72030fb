using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using ClamClient;
using Xunit;

namespace ClamDependencyLoader.Tests
{
    public class ProductKeyTests
    {
        // the framework's TripleDES, as the product's website encrypts
        private static string Encrypt(string text, string key)
        {
            using (TripleDES tdes = TripleDES.Create())
            {
                tdes.Key = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(key));
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        [Fact]
        public void AProductKeyFileThatIsNotAKeyStopsTheStart()
        {
            Steps.WriteClam("<meta><id>990003</id></meta>");
            MainForm form = Steps.NewForm();
            Steps.Call(form, "LoadClam");
            Steps.Call(form, "CreateAppDirectories");
            File.WriteAllText(ClamClientInfo.Storage.ProductKeyPath, "123|only two parts");
            try
            {
                string message = Steps.Message(() => Steps.Call(form, "SecurityChecks"));
                Assert.StartsWith("An error occurred when reading the product key", message);
                Assert.Contains(ClamClientInfo.Storage.ProductKeyPath, message);
            }
            finally
            {
                File.Delete(ClamClientInfo.Storage.ProductKeyPath);
            }
        }

        [Fact]
        public void BehindTheCheckTheDependenciesAreDecryptedAndServed()
        {
            string productkey2 = "the secret that SecurityChecks decrypts";
            Assembly[] assemblies = { typeof(FactAttribute).Assembly, typeof(Xunit.Abstractions.ITest).Assembly };
            MainForm form = Steps.NewForm();
            string items = "";
            for (int i = 0; i < assemblies.Length; i++)
            {
                string file = assemblies[i].GetName().Name + ".dll";
                string value = Encrypt(Convert.ToBase64String(File.ReadAllBytes(assemblies[i].Location)), productkey2);
                items += "<dep_" + (i + 1) + "><id>" + form.GetMD5HashData(file) + "</id><value>" + value + "</value></dep_" + (i + 1) + ">";
            }
            Steps.WriteClam("<meta><id>990004</id></meta><sign><p>secret</p></sign><enc><p>key</p></enc><items><secondary>" + items + "</secondary></items>");
            Steps.Call(form, "LoadClam");
            Steps.Call(form, "CreateAppDirectories");
            Steps.Call(form, "CreateTempFiles");
            Steps.Field(form, "productkey2").SetValue(form, productkey2);

            Steps.Call(form, "DoDecrypt");

            foreach (Assembly assembly in assemblies)
            {
                Assembly served = (Assembly)Steps.Call(form, "CurrentDomain_AssemblyResolve", null, new ResolveEventArgs(assembly.FullName));
                Assert.Equal(assembly.FullName, served.FullName);
            }
            Assert.Null(Steps.Call(form, "CurrentDomain_AssemblyResolve", null, new ResolveEventArgs("NotListed, Version=1.0.0.0")));
            Assert.Empty(Directory.GetFileSystemEntries(ClamClientInfo.Storage.Temp.TempRoot));
        }

        [Fact]
        public void TripleDesRefusesAWrongKey()
        {
            Assert.ThrowsAny<CryptographicException>(() => TripleDes.Decrypt(Encrypt("hidden text", "right key"), "wrong key", true));
        }

        [Fact]
        public void TextsThatAreNotProductKeysAreRefused()
        {
            VirtualClam.ProductKey key = new VirtualClam.ProductKey();
            foreach (string text in new[] { "", "123|fingerprint", "soon|fingerprint|secret", "123||secret", "123|fingerprint|secret|more" })
            {
                Assert.Throws<FormatException>(() => key.Value = text);
            }
        }
    }
}
