/*
 * Loads config.xml from the executable's folder into one XmlDocument and copies each section into
 * a public field through Operation, which the constructor first points back at this instance.
 * EditConfig picks an Operation method from the last step of an XPath, lets it change the
 * in-memory document, then saves the whole document over the file. Each instance keeps its own
 * document, so another instance sees those changes only by loading the file again. It also appends
 * timestamped lines to log.txt and looks up localized text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Xml;

namespace MinerTool
{
    /// <summary>
    /// Holds the settings of config.xml beside the executable, one field per section, and writes
    /// changes back to that file through Operation.
    /// </summary>
    public class CConfig
    {
        /// <summary>
        /// The tests find the first IP entry under key 1.
        /// </summary>
        public Dictionary<int, Dictionary<string, string>> IPList;
        public Dictionary<string, Dictionary<string, string>> Columms;
        public Dictionary<string, Dictionary<string, string>> PoolsList;
        public Dictionary<string, string> BasicList;
        public Dictionary<string, Dictionary<string, string>> TypeList;
        public Dictionary<string, string> AlarmColumns;
        /// <summary>
        /// Each firmware name maps to its file names, kept in the order they were added.
        /// </summary>
        public Dictionary<string, ArrayList> FirList;
        public int IsOshow;

        /// <summary>
        /// BaseDirectory puts config.xml and log.txt in the folder of the running program, which is
        /// also where the tests write their config.xml.
        /// </summary>
        private static readonly string dir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string configPath = Path.Combine(dir, "config.xml");
        private static readonly ResourceManager resourceManager = new ResourceManager("MinerTool.Resource", typeof(CConfig).Assembly);
        private Operation operation = new Operation();
        private XmlDocument xml = new XmlDocument();

        public CConfig()
        {
            operation.config = this;
            // Load throws if the file is missing or is not well-formed XML, so no CConfig exists
            // without a readable file.
            xml.Load(configPath);
            // These are the names LoadConfig's switch matches, not field names: PoolList fills
            // PoolsList and basic fills BasicList.
            foreach (string name in new string[] { "IPList", "Columms", "PoolList", "FirList", "basic", "TypeList", "AlarmColumns" })
            {
                LoadConfig(name);
            }
        }

        /// <summary>
        /// Reads one section of the document into the field of that name.
        /// </summary>
        public void LoadConfig(string name)
        {
            XmlElement root = xml.DocumentElement;
            switch (name)
            {
                case "IPList": IPList = operation.LoadConfig_IPList(xml, root, IPList); break;
                case "Columms": Columms = operation.LoadConfig_Columms(xml, root, Columms); break;
                case "PoolList": PoolsList = operation.LoadConfig_PoolList(xml, root, PoolsList); break;
                case "FirList": FirList = operation.LoadConfig_FirList(xml, root, FirList); break;
                case "basic": BasicList = operation.LoadConfig_basic(xml, root, BasicList); break;
                case "TypeList": TypeList = operation.LoadConfig_TypeList(xml, root, TypeList); break;
                case "AlarmColumns": AlarmColumns = operation.LoadConfig_AlarmColumns(xml, root, AlarmColumns); break;
            }
        }

        /// <summary>
        /// Changes the node that path names and saves the file. A single setting that is missing is
        /// added under ROOT.
        /// </summary>
        public void EditConfig(string path, ArrayList values)
        {
            XmlElement root = xml.DocumentElement;
            XmlNode node = xml.SelectSingleNode(path);
            // The last path step picks the handler: ROOT/TypeList gives TypeList. With no slash,
            // LastIndexOf gives -1, so the whole path is used.
            switch (path.Substring(path.LastIndexOf('/') + 1))
            {
                case "IPList": operation.AlterConfig_IPList(xml, node, values); break;
                case "Columms": operation.AlterConfig_Columms(xml, node, values); break;
                case "PoolList": operation.AlterConfig_PoolList(xml, node, values); break;
                case "TypeList": operation.AlterConfig_TypeList(xml, node, values); break;
                case "AlarmColumns": operation.AlterConfig_AlarmColumns(xml, node, values); break;
                case "FirList": operation.AddConfig_FirList(xml, node, values); break;
                case "AutoMonitor": if (node == null) operation.AddConfig_basic_autoMonitor(xml, root, values); else operation.AlterConfig_autoMonitor(xml, node, values); break;
                case "IPSectorNum": if (node == null) operation.AddConfig_basic_iPSectorNum(xml, root, values); else operation.AlterConfig_iPSectorNum(xml, node, values); break;
                case "language": if (node == null) operation.AddConfig_basic_language(xml, root, values); else operation.AlterConfig_language(xml, node, values); break;
                case "scanningNum": if (node == null) operation.AddConfig_basic_scanningNum(xml, root, values); else operation.AlterConfig_scanningNum(xml, node, values); break;
            }
            // Saving runs even when no case matched and writes the whole in-memory document, so
            // earlier edits through this instance reach the file too.
            xml.Save(configPath);
        }

        public void SaveLog(string text)
        {
            // Each line starts with the local time as year-month-day hour:minute:second;
            // AppendAllText creates log.txt if it is missing.
            File.AppendAllText(Path.Combine(dir, "log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
        }

        /// <summary>
        /// The text for key in the current UI language, or key itself where there is none.
        /// </summary>
        public string resourceManagerFnc(string key)
        {
            // GetString searches the resources for the current UI culture and returns null for an
            // unknown key, which falls back to the key.
            return resourceManager.GetString(key) ?? key;
        }
    }
}
