/*
 * Holds the settings of a VSS-to-TFS conversion project and keeps them in step with an XML
 * document that is loaded from and saved to disk. Load reads the file, and ParseProjectXMLDocument
 * copies its values into the public fields and maps. BuildProjectXMLDocumentFile does the reverse:
 * it creates a template document on first use and writes every field back into it. Save and both
 * XML-fragment properties call BuildProjectXMLDocumentFile first, so their output reflects the
 * current field values. The VSS username and password are stored DES-encrypted and Base64-encoded
 * through Encrypt and Decrypt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using System.Xml;
using System.Security.Cryptography;
using System.Windows.Forms;
namespace VSStoTFS2010Converter
{
    public class VSSConversion
    {
        public string SourceVSSUsername;
        public string SourceVSSPassword;
        public string SourceVSSDatabaseFolder;
        public string SQLServerName;
        /// <summary>
        /// Maps each VSS source project path to its TFS destination; each key becomes one
        /// ProjectMap/Project element with Source and Destination attributes.
        /// </summary>
        public Dictionary<string, string> ProjectMap = new Dictionary<string, string>();
        /// <summary>
        /// Maps each VSS user (From) to a TFS user (To); each entry is written as one
        /// UserMappings/UserMap element.
        /// </summary>
        public Dictionary<string, string> UserMap = new Dictionary<string, string>();

        public string DestinationTFSCollectionURL;
        public string OutputFile;

        public XmlDocument ProjectXMLDocument;

        /// <summary>
        /// Path of the last file loaded or saved; the parameterless Save writes back to it.
        /// </summary>
        public string FileName;
        public string SourceControlConverterXML
        {
            get
            {
                // Rebuilding first pushes the current field values into the document, so the
                // returned fragment is never stale.
                BuildProjectXMLDocumentFile();
                if (ProjectXMLDocument != null) return ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter").OuterXml;
                return null;
            }
        }

        /// <summary>
        /// Takes a copy of the SourceControlConverter fragment and sets the name attribute of its
        /// Source/UserMap element to the given path, leaving ProjectXMLDocument itself unchanged.
        /// </summary>
        public string GetSourceControlConverterXML(string UserMappingsFilePath)
        {
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(SourceControlConverterXML);
            XmlNode n = xd.DocumentElement.SelectSingleNode("ConverterSpecificSetting/Source/UserMap");
            n.Attributes["name"].InnerText = UserMappingsFilePath;
            return xd.OuterXml;

        }


        public string UserMappingsXML
        {
            get
            {
                // As with SourceControlConverterXML, the document is rebuilt from the maps before
                // the UserMappings fragment is read.
                BuildProjectXMLDocumentFile();
                if (ProjectXMLDocument != null) return ProjectXMLDocument.DocumentElement.SelectSingleNode("UserMappings").OuterXml;
                return null;
            }
        }



        /// <summary>
        /// Does nothing if the file does not exist, so the fields and FileName keep their previous
        /// values. FileName is set only after parsing finishes.
        /// </summary>
        public void Load(string FileName)
        {
            if (File.Exists(FileName))
            {
                ProjectXMLDocument = new XmlDocument();
                ProjectXMLDocument.Load(FileName);
                ParseProjectXMLDocument();
                this.FileName = FileName;
            }
        }

        public void Save()
        {
            Save(this.FileName);
        }

        public void Save(string FileName)
        {
            // Syncs the fields into the document before the XML is written out as UTF-8.
            BuildProjectXMLDocumentFile();
            File.WriteAllText(FileName, ProjectXMLDocument.OuterXml, Encoding.UTF8);
            this.FileName = FileName;
        }

        private void ParseProjectXMLDocument()
        {
            if (ProjectXMLDocument != null)
            {
                // Credentials are stored encrypted, so they are decrypted here. Empty attributes
                // stay empty because Decrypt returns empty input unchanged.
                SourceVSSUsername = Decrypt(ProjectXMLDocument.DocumentElement.SelectSingleNode("@SourceVSSUsername").InnerText);
                SourceVSSPassword = Decrypt(ProjectXMLDocument.DocumentElement.SelectSingleNode("@SourceVSSPassword").InnerText);
                SourceVSSDatabaseFolder = ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/ConverterSpecificSetting/Source/VSSDatabase/@name").InnerText;
                SQLServerName = ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/ConverterSpecificSetting/Source/SQL/@Server").InnerText;
                OutputFile = ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/Settings/Output/@file").InnerText;
                this.DestinationTFSCollectionURL = ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/Settings/TeamFoundationServer/@protocol").InnerText + "://" + ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/Settings/TeamFoundationServer/@name").InnerText + ":" + ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/Settings/TeamFoundationServer/@port").InnerText + ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/Settings/TeamFoundationServer/@collection").InnerText;



                // The map is cleared so that entries from an earlier load do not survive. A Source
                // path that appears twice keeps the Destination of its last occurrence.
                ProjectMap.Clear();
                foreach (XmlNode n in ProjectXMLDocument.DocumentElement.SelectNodes("SourceControlConverter/ConverterSpecificSetting/ProjectMap/Project"))
                {
                    if (!ProjectMap.ContainsKey(n.Attributes["Source"].InnerText))
                    {
                        ProjectMap.Add(n.Attributes["Source"].InnerText, n.Attributes["Destination"].InnerText);
                    }
                    else
                    {
                        ProjectMap[n.Attributes["Source"].InnerText] = n.Attributes["Destination"].InnerText;
                    }
                }

                // Same rule as ProjectMap: the map is cleared first, and a repeated From keeps its
                // last To value.
                UserMap.Clear();
                foreach (XmlNode n in ProjectXMLDocument.DocumentElement.SelectNodes("UserMappings/UserMap"))
                {
                    if (!UserMap.ContainsKey(n.Attributes["From"].InnerText))
                    {
                        UserMap.Add(n.Attributes["From"].InnerText, n.Attributes["To"].InnerText);
                    }
                    else
                    {
                        UserMap[n.Attributes["From"].InnerText] = n.Attributes["To"].InnerText;
                    }
                }

                

            }
        }

        private void BuildProjectXMLDocumentFile()
        {


            // On first use there is no loaded file, so a template supplies every element and
            // attribute that the XPath writes below expect to find.
            if (ProjectXMLDocument == null)
            {
                ProjectXMLDocument = new XmlDocument();
                ProjectXMLDocument.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8""?><VSSConversionProject SourceVSSUsername="""" SourceVSSPassword=""""><SourceControlConverter><ConverterSpecificSetting><Source name=""VSS""><VSSDatabase name=""""></VSSDatabase><UserMap name=""{0}""></UserMap><SQL Server=""""></SQL></Source><ProjectMap></ProjectMap></ConverterSpecificSetting><Settings><TeamFoundationServer name=""TFS2010"" port="""" protocol=""http"" collection=""""></TeamFoundationServer><Output file=""""></Output></Settings></SourceControlConverter><UserMappings></UserMappings></VSSConversionProject>");

            }

            // Encrypt returns null or empty input unchanged, so a blank credential is stored
            // blank.
            ProjectXMLDocument.DocumentElement.SelectSingleNode("@SourceVSSUsername").InnerText = Encrypt(SourceVSSUsername);
            ProjectXMLDocument.DocumentElement.SelectSingleNode("@SourceVSSPassword").InnerText = Encrypt(SourceVSSPassword);
            ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/ConverterSpecificSetting/Source/VSSDatabase/@name").InnerText = SourceVSSDatabaseFolder;
            ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/ConverterSpecificSetting/Source/SQL/@Server").InnerText = SQLServerName;
            ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/Settings/Output/@file").InnerText = OutputFile;

            Uri URL = null;
            if (!string.IsNullOrEmpty(DestinationTFSCollectionURL))
            {
                URL = new Uri(DestinationTFSCollectionURL);
                ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/Settings/TeamFoundationServer/@protocol").InnerText = URL.Scheme;
                ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/Settings/TeamFoundationServer/@name").InnerText = URL.DnsSafeHost;
                ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/Settings/TeamFoundationServer/@port").InnerText = URL.Port.ToString();
                ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/Settings/TeamFoundationServer/@collection").InnerText = URL.PathAndQuery;
            }

            // Existing Project elements are removed and rewritten from ProjectMap, so repeated
            // builds mirror the dictionary exactly instead of appending duplicates.
            XmlNode n = ProjectXMLDocument.DocumentElement.SelectSingleNode("SourceControlConverter/ConverterSpecificSetting/ProjectMap");
            //delete any projects that are in the mapping currently
            XmlNodeList projects = n.SelectNodes("Project");
            foreach(XmlNode p in projects)
            {
                n.RemoveChild(p);
            }
            XmlNode np;
            foreach (string project in ProjectMap.Keys)
            {
                np = ProjectXMLDocument.CreateElement("Project");
                np.Attributes.Append(ProjectXMLDocument.CreateAttribute("Source"));
                np.Attributes.Append(ProjectXMLDocument.CreateAttribute("Destination"));
                np.Attributes["Source"].InnerText = project;
                np.Attributes["Destination"].InnerText = ProjectMap[project];
                n.AppendChild(np);
            }

            // UserMappings is rewritten from UserMap in the same way.
            n = ProjectXMLDocument.DocumentElement.SelectSingleNode("UserMappings");
            //delete any users that are in the mapping currently
            XmlNodeList users = n.SelectNodes("UserMap");
            foreach (XmlNode u in users)
            {
                n.RemoveChild(u);
            }
            XmlNode nu;
            foreach (string user in UserMap.Keys)
            {
                nu = ProjectXMLDocument.CreateElement("UserMap");
                nu.Attributes.Append(ProjectXMLDocument.CreateAttribute("From"));
                nu.Attributes.Append(ProjectXMLDocument.CreateAttribute("To"));
                nu.Attributes["From"].InnerText = user;
                nu.Attributes["To"].InnerText = UserMap[user];
                n.AppendChild(nu);
            }



        }




        /// <summary>
        /// These eight ASCII bytes serve as both the DES key and the IV; eight bytes is the key and
        /// block size that DES requires.
        /// </summary>
        private static byte[] bytes = System.Text.Encoding.ASCII.GetBytes("CHANGEME");

        /// <summary>
        /// Encrypts text with DES using the shared key and IV, then Base64-encodes the result.
        /// Decrypt reverses it.
        /// </summary>
        public static string Encrypt(string originalString)
        {

            // Null or empty input is returned as is, so blank values round-trip without producing
            // ciphertext.
            if (string.IsNullOrEmpty(originalString))
            {

                return originalString;

            }

            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();

            MemoryStream memoryStream = new MemoryStream();

            CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateEncryptor(bytes, bytes), CryptoStreamMode.Write);

            StreamWriter writer = new StreamWriter(cryptoStream);

            writer.Write(originalString);

            // The writer must be flushed into the CryptoStream before FlushFinalBlock, which pads
            // and emits the last block; otherwise characters still buffered in the writer would be
            // lost from the output.
            writer.Flush();

            cryptoStream.FlushFinalBlock();

            writer.Flush();

            // GetBuffer can return more bytes than were written, so only the first Length bytes
            // are encoded.
            return Convert.ToBase64String(memoryStream.GetBuffer(), 0, Convert.ToInt32(memoryStream.Length));

        }

        /// <summary>
        /// Base64-decodes the input and decrypts it with the same key and IV that Encrypt uses;
        /// input that is not valid Base64 makes FromBase64String throw.
        /// </summary>
        public static string Decrypt(string cryptedString)
        {

            if (String.IsNullOrEmpty(cryptedString))
            {

                return cryptedString;

            }

            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();

            MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(cryptedString));

            CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateDecryptor(bytes, bytes), CryptoStreamMode.Read);

            StreamReader reader = new StreamReader(cryptoStream);

            // Reading to the end pulls every block through the decryptor and removes the padding,
            // returning the original text.
            return reader.ReadToEnd();



        }

    }
}
