using System;
using System.Globalization;

namespace VirtualClam
{
    // the content of the product key file: "DateExpired|FingerPrintHash|K"
    public class ProductKey
    {
        private string value;

        // UTC ticks of the expiry
        public long DateExpired { get; private set; }
        public string FingerPrintHash { get; private set; }
        // the secret, encrypted
        public string K { get; private set; }

        public string Value
        {
            get { return this.value; }
            set
            {
                string text = value.Trim();
                string[] parts = text.Split('|');
                long dateexpired;
                if (parts.Length != 3 || !long.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out dateexpired)
                    || parts[1] == "" || parts[2] == "")
                {
                    throw new FormatException("The text is not a product key.");
                }
                this.DateExpired = dateexpired;
                this.FingerPrintHash = parts[1];
                this.K = parts[2];
                this.value = text;
            }
        }
    }
}
