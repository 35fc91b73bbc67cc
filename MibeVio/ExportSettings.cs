/*
 * Holds export options (CSV output, image saving, running a program, ignoring duplicates) and
 * round-trips them through a flat XML string. Setting CSVFilePath to a non-empty path opens the
 * public streamWriter in append mode, creating the file and its directory if needed. Any failure
 * there leaves streamWriter null, so callers must check it before writing. LoadConfig assigns
 * through the properties, so loading a config also opens the CSV writer, and GetConfig writes each
 * property back as a child of an ExportSettings root.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace MibeVio
{
    public class ExportSettings
    {
        public bool ExortCSV
        {
            get;
            set;
        }

        private string csvFilePath = "";
        public string CSVFilePath
        {
            get { return csvFilePath; }

            set
            {
                csvFilePath = value;
                // An empty path only records the value, and any writer that is already open stays
                // open.
                if (csvFilePath.Length > 0)
                {
                    try
                    {
                        // Any writer left from an earlier path is closed first, even when the new
                        // path fails, so the class holds at most one open CSV file.
                        if (streamWriter != null)
                        {
                            streamWriter.Close();
                        }
                        // A bare file name gives an empty directory: the file goes in the current
                        // one.
                        string t = Path.GetDirectoryName(csvFilePath);
                        if (t.Length > 0 && !Directory.Exists(t))
                        {
                            Directory.CreateDirectory(t);
                        }
                        // File.Create returns an open stream, and closing it at once releases the
                        // handle before StreamWriter opens the same file.
                        if (!File.Exists(csvFilePath))
                        {
                            File.Create(csvFilePath).Close();
                        }
                        // Append mode keeps the lines already in the file from earlier runs.
                        streamWriter = new StreamWriter(csvFilePath, true);
                    }
                    catch (Exception)
                    {
                        // The new path stays in csvFilePath even though no writer is open, so
                        // GetConfig still saves it.
                        streamWriter = null;
                    }
                }
            }
        }

        public bool SaveImages
        {
            get;
            set;
        }

        public string ImageFolder
        {
            get;
            set;
        }

        public bool ExecuteProgram
        {
            get;
            set;
        }

        public string ProgramPath
        {
            get;
            set;
        }

        public bool IgnoreDuplicates
        {
            get;
            set;
        }

        /// <summary>
        /// This is null until a non-empty CSVFilePath opens successfully.
        /// </summary>
        public StreamWriter streamWriter;

        public ExportSettings()
        {
            ExortCSV = false;
            // Assigning an empty string through the setter opens no file.
            CSVFilePath = "";
            SaveImages = false;
            ExecuteProgram = false;
            ProgramPath = "";
            ImageFolder = "";
            IgnoreDuplicates = false;
        }

        public void LoadConfig(string xmlString)
        {
            // An empty string leaves every value unchanged. Unknown elements are ignored, and
            // settings missing from the XML keep their current values.
            if (xmlString.Length > 0)
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while parsing.
                xmlDocument.XmlResolver = null;
                TextReader tr = new StringReader(xmlString);
                xmlDocument.Load(tr);

                XmlNode root = xmlDocument.DocumentElement;
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node.Name == "ExortCSV")
                    {
                        // Boolean.Parse accepts "True" or "False" in any case, which matches
                        // GetConfig's output. Other text throws FormatException, leaving elements
                        // read before it already applied.
                        ExortCSV = Boolean.Parse(node.InnerText);
                    }
                    if (node.Name == "CSVFilePath")
                    {
                        // This goes through the setter, so loading closes any open writer and
                        // opens this file.
                        CSVFilePath = node.InnerText;
                    }
                    if (node.Name == "SaveImages")
                    {
                        SaveImages = Boolean.Parse(node.InnerText);
                    }
                    if (node.Name == "ImageFolder")
                    {
                        ImageFolder = node.InnerText;
                    }
                    if (node.Name == "ExecuteProgram")
                    {
                        ExecuteProgram = Boolean.Parse(node.InnerText);
                    }
                    if (node.Name == "ProgramPath")
                    {
                        ProgramPath = node.InnerText;
                    }
                    if (node.Name == "IgnoreDuplicates")
                    {
                        IgnoreDuplicates = Boolean.Parse(node.InnerText);
                    }
                }
            }
        }

        /// <summary>
        /// The element names match those LoadConfig checks, so the output loads back unchanged, for
        /// example
        /// &lt;ExportSettings&gt;&lt;ExortCSV&gt;False&lt;/ExortCSV&gt;...&lt;/ExportSettings&gt;.
        /// </summary>
        public string GetConfig()
        {
            XmlDocument xmlDocument = new XmlDocument();

            XmlNode xmlNode;

            XmlNode root = xmlDocument.CreateNode(XmlNodeType.Element, "ExportSettings", "");

            xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, "ExortCSV", "");
            xmlNode.InnerText = ExortCSV.ToString();
            root.AppendChild(xmlNode);

            xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, "CSVFilePath", "");
            xmlNode.InnerText = CSVFilePath.ToString();
            root.AppendChild(xmlNode);

            xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, "SaveImages", "");
            xmlNode.InnerText = SaveImages.ToString();
            root.AppendChild(xmlNode);

            xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, "ImageFolder", "");
            xmlNode.InnerText = ImageFolder.ToString();
            root.AppendChild(xmlNode);

            xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, "ExecuteProgram", "");
            xmlNode.InnerText = ExecuteProgram.ToString();
            root.AppendChild(xmlNode);

            xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, "ProgramPath", "");
            xmlNode.InnerText = ProgramPath.ToString();
            root.AppendChild(xmlNode);

            xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, "IgnoreDuplicates", "");
            xmlNode.InnerText = IgnoreDuplicates.ToString();
            root.AppendChild(xmlNode);

            xmlDocument.AppendChild(root);

            // The returned string has no XML declaration and no indentation.
            return xmlDocument.OuterXml;
        }
    }
}
