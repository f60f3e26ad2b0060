/*
 * Keeps five settings (source folder, destination folder, title, author and maker) as static
 * properties, backed by an XML file named config.dat in the application's startup folder. The
 * static constructor loads the file once and copies each value out of its element under the config
 * root. Save writes the properties back into that same loaded document and then over the file, so
 * property changes persist only when Save is called.
 */
using System;
using System.Xml;

namespace ApkKK
{
    public class Config
    {
        static XmlDocument XmlDoc;
        static string filepath;
        /// <summary>
        /// Runs once on first use of Config; if loading or a lookup throws, the type initializer
        /// fails, and every later use of Config in the process fails too.
        /// </summary>
        static Config()
        {
            filepath = System.Windows.Forms.Application.StartupPath + "\\config.dat";
            XmlDoc = new XmlDocument();
            try
            {
                XmlDoc.Load(filepath);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            SourceFolder = GetValue("sourcefolder");
            DesFolder = GetValue("desfolder");
            Title = GetValue("title");
            Author = GetValue("author");
            Maker = GetValue("maker");
        }

        public static void Save()
        {
            SetValue("sourcefolder", SourceFolder);
            SetValue("desfolder", DesFolder);
            SetValue("title", Title);
            SetValue("author", Author);
            SetValue("maker", Maker);
            XmlDoc.Save(filepath);
        }

        public static string SourceFolder { get; set; }
        public static string DesFolder { get; set; }
        public static string Title { get; set; }
        public static string Author { get; set; }
        public static string Maker { get; set; }

        /// <summary>
        /// Both this and SetValue need the element /config/key to exist already, since
        /// SelectSingleNode returns null otherwise and the access throws; SetValue never creates
        /// elements.
        /// </summary>
        static string GetValue(string key)
        {
            XmlNode node = XmlDoc.SelectSingleNode("/config/" + key);
            return node.InnerText;
        }

        static void SetValue(string key, string value)
        {
            XmlNode node = XmlDoc.SelectSingleNode("/config/" + key);
            node.InnerText = value;
        }
    }
}
