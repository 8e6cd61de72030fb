using System;
using System.Globalization;
using System.Xml;

namespace ClamWebsite.Classes
{
    public class XMLSettings
    {
        private XmlDocument document;

        public XMLSettings(string filename)
        {
            this.document = new XmlDocument();
            this.document.Load(filename);
        }

        // path: element names separated by '/', below the root element ("meta/id")
        public T GetSetting<T>(string path, T defaultValue)
        {
            XmlNode node = this.document.DocumentElement.SelectSingleNode(path);
            if (node == null)
            {
                return defaultValue;
            }
            try
            {
                return (T)Convert.ChangeType(node.InnerText, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return defaultValue;
            }
            catch (OverflowException)
            {
                return defaultValue;
            }
        }
    }
}
