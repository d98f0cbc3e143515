using System.IO;
using System.Xml;

namespace Ranger {
    /// <summary>
    /// The program's settings, kept between runs in a small XML file in Manager.DefaultPath.
    /// </summary>
    public class Config {
        /// <summary>
        /// The settings file. The path is read on every use, because Manager makes its Config
        /// before it sets DefaultPath.
        /// </summary>
        private string SettingsFile => Path.Combine(Manager.DefaultPath, "Ranger.config");

        /// <summary>
        /// The data file opened at start, or "" when none is stored
        /// </summary>
        public string GetDefaultFilename() {
            if (!File.Exists(SettingsFile))
                return "";
            var doc = new XmlDocument();
            doc.Load(SettingsFile);
            XmlNode node = doc.SelectSingleNode("/config/defaultfile");
            return node == null ? "" : node.InnerText;
        }

        /// <summary>
        /// Stores the data file to open at start
        /// </summary>
        public void SetDefaultFilename(string name) {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("config"))
                .AppendChild(doc.CreateElement("defaultfile")).InnerText = name;
            doc.Save(SettingsFile);
        }
    }
}
