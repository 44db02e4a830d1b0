// Stand-in for VSSConverter.exe, the Team Foundation Server 2010 tool that converts a Visual
// SourceSafe database, which can't be had here. It reads the settings file and the user map
// that the program writes and checks them, appends its progress to VSSConverter.log and each
// problem to ConverterErrors.txt in its working folder, and writes to the Output file what it
// would convert (analyze) or what it migrated (migrate). No history is read or sent to a server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace VSSConverter
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2 || (args[0] != "analyze" && args[0] != "migrate"))
            {
                Console.Error.WriteLine("Usage: VSSConverter.exe analyze|migrate \"<settings file>\"");
                return 2;
            }
            bool Migrate = args[0] == "migrate";
            Log("Started " + args[0] + " with settings file " + args[1]);

            List<string> Problems = new List<string>();
            List<string> Report = new List<string>();
            XmlDocument Settings = Read(args[1], "settings", Problems);
            string OutputFile = null;
            if (Settings != null)
            {
                XmlNode Converter = Settings.DocumentElement;
                XmlNode Source = Converter.SelectSingleNode("ConverterSpecificSetting/Source");
                XmlNode Server = Converter.SelectSingleNode("Settings/TeamFoundationServer");
                string Database = Source.SelectSingleNode("VSSDatabase/@name").InnerText;
                string CollectionURL = Server.Attributes["protocol"].Value + "://" + Server.Attributes["name"].Value + ":" + Server.Attributes["port"].Value + Server.Attributes["collection"].Value;
                OutputFile = Converter.SelectSingleNode("Settings/Output/@file").InnerText;

                Report.Add((Migrate ? "Migration" : "Analysis") + " of VSS database " + Database);
                Report.Add("SQL Server: " + Source.SelectSingleNode("SQL/@Server").InnerText);
                Report.Add("Team Foundation Server collection: " + CollectionURL);
                // The real converter opens the database through SourceSafe; this stub only checks
                // that srcsafe.ini is there.
                if (!File.Exists(Path.Combine(Database, "srcsafe.ini")))
                {
                    Problems.Add("The VSS database folder " + Database + " holds no srcsafe.ini.");
                }

                foreach (XmlNode Project in Converter.SelectNodes("ConverterSpecificSetting/ProjectMap/Project"))
                {
                    string From = Project.Attributes["Source"].Value;
                    string To = Project.Attributes["Destination"].Value;
                    if (To.Trim().Length == 0)
                    {
                        Problems.Add("Project " + From + " has no destination.");
                    }
                    else
                    {
                        Report.Add((Migrate ? "Migrated project " : "Would convert project ") + From + " to " + To + (Migrate ? " at " + CollectionURL : ""));
                    }
                }

                XmlDocument UserMappings = Read(Source.SelectSingleNode("UserMap/@name").InnerText, "user map", Problems);
                if (UserMappings != null)
                {
                    foreach (XmlNode User in UserMappings.SelectNodes("UserMappings/UserMap"))
                    {
                        Report.Add((Migrate ? "Mapped user " : "Would map user ") + User.Attributes["From"].Value + " to " + User.Attributes["To"].Value);
                    }
                }
            }

            foreach (string Problem in Problems)
            {
                Log("Error: " + Problem);
                File.AppendAllText("ConverterErrors.txt", DateTime.Now + " " + Problem + Environment.NewLine);
            }
            Report.Add(Problems.Count + " problem(s) found.");
            if (!String.IsNullOrEmpty(OutputFile))
            {
                File.WriteAllLines(OutputFile, Report.ToArray());
            }
            Log("Finished " + args[0] + " with " + Problems.Count + " problem(s)");
            return Problems.Count == 0 ? 0 : 1;
        }

        static XmlDocument Read(string FileName, string Kind, List<string> Problems)
        {
            try
            {
                XmlDocument Document = new XmlDocument();
                Document.Load(FileName);
                return Document;
            }
            catch (Exception ex)
            {
                Problems.Add("The " + Kind + " file " + FileName + " can't be read: " + ex.Message);
                return null;
            }
        }

        static void Log(string Message)
        {
            Console.WriteLine(Message);
            File.AppendAllText("VSSConverter.log", DateTime.Now + " " + Message + Environment.NewLine);
        }
    }
}
