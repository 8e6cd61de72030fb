using System;

namespace ClamClient
{
    public static class FingerPrint
    {
        // identifies this computer by what the framework tells of it, mixed with the salt
        public static string Value(string salt)
        {
            return string.Join("|", salt, Environment.MachineName, Environment.ProcessorCount, Environment.OSVersion.VersionString);
        }
    }
}
