using System;
using System.IO;

namespace ClamClient
{
    public static class ClamClientInfo
    {
        public static class Storage
        {
            // the content file, looked for in the working folder
            public static string ClamFilename = "cl.am";
            // the content id that LoadClam reads from the content file
            public static int ContentId;

            public static string SettingsRoot
            {
                get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ClamClient", ContentId.ToString()); }
            }

            public static string ProductKeyPath
            {
                get { return Path.Combine(SettingsRoot, "productkey"); }
            }

            public static class Temp
            {
                public static string TempRoot
                {
                    get { return Path.Combine(Path.GetTempPath(), "ClamClient", ContentId.ToString()); }
                }

                public static string RSA
                {
                    get { return Path.Combine(TempRoot, "rsa"); }
                }

                public static string FPRSA
                {
                    get { return Path.Combine(TempRoot, "fprsa.xml"); }
                }
            }
        }
    }
}
