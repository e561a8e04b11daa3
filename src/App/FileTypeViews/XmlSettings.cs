/*
 * Stores two timing settings as child elements of a single XML root, in a file under
 * SplashScreen.DataPath. The typed getters and setters pass a StringTable key to ReadSetting or
 * WriteSetting, and both reload the file on every call. Reads return the supplied default when the
 * file, the document or the element is missing or unreadable. Writes create the file or element as
 * needed and swallow every failure.
 */
using System.IO;
using System.Xml;
using FileMancerAdmin;
using Resources;

namespace App.FileTypeViews
{
    internal class XmlSettings
    {
        private static string settingsFile = StringTable.GetString731();
        /// <summary>
        /// Also the value that ReadReferenceTimes compares the samples against to decide that no
        /// timing data was stored.
        /// </summary>
        private static string defaultTimingSamples = StringTable.GetText81();
        private static string defaultTimingFactor = StringTable.GetString732();
        public static string GetTimingSamples()
        {
            return ReadSetting(StringTable.GetString728(), defaultTimingSamples);
        }

        public static void SetTimingSamples(string value)
        {
            WriteSetting(StringTable.GetString728(), value);
        }

        public static string GetTimingFactor()
        {
            return ReadSetting(StringTable.GetString729(), defaultTimingFactor);
        }

        public static void SetTimingFactor(string value)
        {
            WriteSetting(StringTable.GetString729(), value);
        }

        private static string GetSettingsPath()
        {
            return Path.Combine(SplashScreen.DataPath, settingsFile);
        }

        internal static string ReadSetting(string key, string defaultValue)
        {
            if (!File.Exists(GetSettingsPath()))
            {
                return defaultValue;
            }

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With a null resolver, the loader does not fetch external resources that the
                // document refers to.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(GetSettingsPath());
                // The key is evaluated as an XPath relative to the root, so it must be a plain
                // element name to match what WriteSetting creates.
                if (!(xmlDocument.DocumentElement.SelectSingleNode(key) is XmlElement xmlElement))
                {
                    return defaultValue;
                }

                return xmlElement.InnerText;
            }
            catch
            {
                return defaultValue;
            }
        }

        public static void WriteSetting(string key, string value)
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                XmlElement root = null;
                if (!File.Exists(GetSettingsPath()))
                {
                    root = xmlDocument.CreateElement(StringTable.GetString730());
                    xmlDocument.AppendChild(root);
                }
                else
                {
                    try
                    {
                        xmlDocument.Load(GetSettingsPath());
                        root = xmlDocument.DocumentElement;
                    }
                    catch
                    {
                        // An unreadable file is replaced by a fresh root that holds only this key,
                        // so any previously stored settings are lost on save.
                        xmlDocument = new XmlDocument();
                        root = xmlDocument.CreateElement(StringTable.GetString730());
                        xmlDocument.AppendChild(root);
                    }
                }
                XmlElement element = xmlDocument.DocumentElement.SelectSingleNode(key) as XmlElement;
                if (element == null)
                {
                    // The key also becomes the new element's name. CreateElement throws for keys
                    // that are not valid XML names, and the outer catch then drops the write.
                    element = xmlDocument.CreateElement(key);
                    root.AppendChild(element);
                }
                element.InnerText = value;
                xmlDocument.Save(GetSettingsPath());
            }
            catch
            {
            }
        }
    }
}
