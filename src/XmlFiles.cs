/*
 * Reads and writes Config.XML in a given folder, holding a photo path and a skin name under a
 * Config root. CreateXML writes the defaults. Each getter and SaveSkinNode reload the file from
 * disk through Load, so nothing is cached and the file must already exist, or loading throws.
 */
using System.IO;
using System.Xml;

namespace Caneraman
{
    //配置文件 Config.XML：照片路径和皮肤
    public class XmlFiles
    {
        private string _dir;
        private string _file;

        public XmlFiles(string path)
        {
            _dir = path;
            _file = Path.Combine(path, "Config.XML");
        }

        //新建配置文件：照片在 Photo 文件夹，皮肤为默认
        public void CreateXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Config");
            doc.AppendChild(root);
            // The default photo path is the Photo folder inside the same folder as Config.XML.
            root.AppendChild(doc.CreateElement("PhoPath")).InnerText = Path.Combine(_dir, "Photo");
            root.AppendChild(doc.CreateElement("Skin")).InnerText = "默认";
            doc.Save(_file);
        }

        public string GetPhoPath()
        {
            return Load().SelectSingleNode("/Config/PhoPath").InnerText;
        }

        public string GetSkinPath()
        {
            return Load().SelectSingleNode("/Config/Skin").InnerText;
        }

        /// <summary>
        /// Rewrites the whole file with only the Skin text changed. If the Skin node is missing,
        /// SelectSingleNode gives null and the assignment throws.
        /// </summary>
        public void SaveSkinNode(string skin)
        {
            XmlDocument doc = Load();
            doc.SelectSingleNode("/Config/Skin").InnerText = skin;
            doc.Save(_file);
        }

        private XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(_file);
            return doc;
        }
    }
}
