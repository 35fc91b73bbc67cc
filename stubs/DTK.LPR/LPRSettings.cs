// Stand-in for the plate-reading library's engine settings (namespace DTK.LPR), which no package
// registry serves: only the members MibeVio and this stand-in's engine use.
using System;
using System.IO;
using System.Xml;

namespace DTK.LPR
{
    public class LPRSettings
    {
        /// <summary>
        /// Two-letter country codes separated by commas, e.g. "GB,DE"; the first is given to every
        /// plate read.
        /// </summary>
        public string Countries
        {
            get;
            set;
        }

        /// <summary>
        /// Plates narrower than this, in pixels, are dropped.
        /// </summary>
        public int MinPlateWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Plates wider than this, in pixels, are dropped.
        /// </summary>
        public int MaxPlateWidth
        {
            get;
            set;
        }

        public LPRSettings()
        {
            Countries = "";
            MinPlateWidth = 40;
            MaxPlateWidth = 2000;
        }

        public void GetConfigXml(out string configXml)
        {
            XmlDocument xmlDocument = new XmlDocument();

            XmlNode xmlNode;

            XmlNode root = xmlDocument.CreateNode(XmlNodeType.Element, "LPRSettings", "");

            xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, "Countries", "");
            xmlNode.InnerText = Countries;
            root.AppendChild(xmlNode);

            xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, "MinPlateWidth", "");
            xmlNode.InnerText = MinPlateWidth.ToString();
            root.AppendChild(xmlNode);

            xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, "MaxPlateWidth", "");
            xmlNode.InnerText = MaxPlateWidth.ToString();
            root.AppendChild(xmlNode);

            xmlDocument.AppendChild(root);

            configXml = xmlDocument.OuterXml;
        }

        /// <summary>
        /// An empty string keeps the current values; a missing element keeps its value.
        /// </summary>
        public void SetConfigXml(string configXml)
        {
            if (configXml.Length > 0)
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(new StringReader(configXml));

                foreach (XmlNode node in xmlDocument.DocumentElement.ChildNodes)
                {
                    if (node.Name == "Countries")
                        Countries = node.InnerText;
                    if (node.Name == "MinPlateWidth")
                        MinPlateWidth = Int32.Parse(node.InnerText);
                    if (node.Name == "MaxPlateWidth")
                        MaxPlateWidth = Int32.Parse(node.InnerText);
                }
            }
        }
    }
}
