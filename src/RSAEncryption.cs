using System;
using System.IO;
using System.Security.Cryptography;

namespace ClamWebsite.Classes.RSAEncryptionLib
{
    public class RSAEncryption
    {
        private RSACryptoServiceProvider rsa;

        // loads a public key in the XML form that RSA.ToXmlString(false) writes
        public void LoadPublicFromXml(string path)
        {
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            provider.FromXmlString(File.ReadAllText(path));
            this.rsa = provider;
        }

        public byte[] PublicEncryption(byte[] data)
        {
            if (this.rsa == null)
            {
                throw new InvalidOperationException("No public key has been loaded.");
            }
            return this.rsa.Encrypt(data, false);
        }
    }
}
