/*
 * Gathers the file versions of DLLs on client and server, plus the database script history, into
 * one XML document. GetVersionInfo scans the local application folder itself and fetches the other
 * three parts in one call through the proxy to cVersionInfoSingl. On the server side, that class
 * scans its own folder, the client DLL folder named in agentServerConfig.xml, and the
 * adm_DB_version table. Each part comes back as bare inner XML and is set as InnerXml of its node.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.IO;
using System.Xml.XPath;
using System.Data;
using CYVETO.Sys;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.Attribute;

namespace CYVETO.MileRio
{
    public class cVersionInfo
    {

        public static XmlDocument GetVersionInfo(DBGuid sId)
        {
            XmlDocument document = new XmlDocument();
            
            XmlNode vi = document.CreateNode(XmlNodeType.Element, "VersionInfo", null);
            document.AppendChild(vi);

            XmlNode cvi = document.CreateNode(XmlNodeType.Element, "ClientVersionInfo", null);
            XmlNode dvi = document.CreateNode(XmlNodeType.Element, "DllClientVersionInfo", null);
            XmlNode svi = document.CreateNode(XmlNodeType.Element, "ServerVersionInfo", null);
            XmlNode dbvi = document.CreateNode(XmlNodeType.Element, "DatabaseVersionInfo", null);

            string path = Sys.SharedFramework.GetAppPath(true);

            doplnVerzeDoNody(document, cvi, path);
            // Indexes 0 to 2 must follow the order in which GetAllVersionInfoInOne builds its
            // array: client DLLs, then server, then database.
            string[] allVersion = CYVETO.MileRio.cVersionInfoSingl_Proxy.GetAllVersionInfoInOne(sId);
            dvi.InnerXml=allVersion[0];
            svi.InnerXml = allVersion[1];
            dbvi.InnerXml = allVersion[2];
            vi.AppendChild(cvi);
            vi.AppendChild(dvi);
            vi.AppendChild(svi);
            vi.AppendChild(dbvi);

            return document;
        }

        internal static void doplnVerzeDoNody(XmlDocument document, XmlNode root, string cesta)
        {
            // Only the given folder is scanned, not its subfolders.
            string[] files = Directory.GetFiles(cesta, "*.dll");

            foreach (string file in files)
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(file);
                XmlNode node = document.CreateNode(XmlNodeType.Element, "File", null);
                XmlNode attrFullname = document.CreateNode(XmlNodeType.Attribute, "fullName", null);
                XmlNode attrName = document.CreateNode(XmlNodeType.Attribute, "name", null);
                XmlNode attrVersion = document.CreateNode(XmlNodeType.Attribute, "version", null);

                attrFullname.Value = fvi.FileName;
                attrName.Value = Path.GetFileName(fvi.FileName);
                attrVersion.Value = fvi.FileVersion;

                node.Attributes.SetNamedItem(attrFullname);
                node.Attributes.SetNamedItem(attrName);
                node.Attributes.SetNamedItem(attrVersion);

                //vyhazim, muhou byt takove kde dvou stejnou jmena
                XmlNodeList list = document.GetElementsByTagName("File");
                foreach (XmlNode nd in list)
                    if (nd.Attributes["name"].Value == attrName.Value)
                    {
                        node = null;
                        break;
                    }

               
                if (node != null)
                    root.AppendChild(node);
            }
        }
    }

    [ServerSide((MileRio.Attribute.ServerMode.OnlyOnce))]
    internal class cVersionInfoSingl : cBaseForSingl
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public cVersionInfoSingl()
        {
        }

        private string getServerVersionInfo()
        {
            string path = Sys.SharedFramework.GetAppPath(true);

            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateNode(XmlNodeType.Element, "ServerVersionInfo", null));

            cVersionInfo.doplnVerzeDoNody(document, document.FirstChild, path);

            string ret = document.InnerXml;
            // Strips the wrapper so the caller can insert the bare File elements into its own
            // ServerVersionInfo node.
            ret = ret.Replace("</ServerVersionInfo>", "");
            ret = ret.Replace("<ServerVersionInfo>", "");

            return ret;
        }

        public static string GetDllClientDirectory()
        {
            // Default used when agentServerConfig.xml is absent: the DllClient subfolder of the
            // application path.
            string path = Path.Combine(Sys.SharedFramework.GetAppPath(), "DllClient");
           
            string file = CYVETO.Sys.SharedFramework.GetAppPath()+"\\agentServerConfig.xml";
            if (File.Exists(file))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                XmlNodeList vzor = doc.GetElementsByTagName("vzorovyAdresar");
                string vzorovyAdr = vzor[0].InnerText;
                // Because && binds before ||, the value counts as relative when it is at most one
                // character long, or when it has no colon and does not start with \\. The length
                // test also keeps Substring from failing on short values. For example, DllClient
                // becomes the app path plus \DllClient, while D:\x and \\srv\share are kept as
                // they are.
                if (vzorovyAdr.Length <= 1 || vzorovyAdr.IndexOf(":") == -1 && vzorovyAdr.Substring(0, 2) != @"\\")
                    vzorovyAdr = Sys.SharedFramework.GetAppPath(true) + "\\" + vzorovyAdr;
                path = vzorovyAdr;
            }

            return path;
        }

        private string getDllClientVersionInfo()
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateNode(XmlNodeType.Element, "DllClientVersionInfo", null));

            string file = CYVETO.Sys.SharedFramework.GetAppPath(true)+"\\agentServerConfig.xml";
            if (File.Exists(file))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                XmlNodeList vzor = doc.GetElementsByTagName("vzorovyAdresar");
                string path = vzor[0].InnerText;
                if (path.Length <= 1 || path.IndexOf(":") == -1 && path.Substring(0, 2) != @"\\")
                    path = Sys.SharedFramework.GetAppPath(true) + "\\" + path;

                // The folder is scanned only when exactly one vzorovyAdresar element exists and
                // the folder is on disk; otherwise the result stays empty.
                if (vzor.Count == 1 && Directory.Exists(path))
                {
                    cVersionInfo.doplnVerzeDoNody(document, document.FirstChild, path);
                }
            }
                        
            //prazdna situace, kdyz nemusim nic vracet
            string ret = document.InnerXml;
            ret = ret.Replace("</DllClientVersionInfo>", "");
            ret = ret.Replace("<DllClientVersionInfo>", "");
            // An element with no children serialises as a self-closing tag, which this line
            // removes so that an empty result is "".
            ret = ret.Replace("<DllClientVersionInfo />", "");

            return ret;
        }

        private string getDatabaseVersionInfo(DBGuid sId)
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateNode(XmlNodeType.Element, "DatabaseVersionInfo", null));

            // Rows are added to a separate, unattached node whose InnerXml holds exactly the
            // DBScript elements, so the result carries no wrapper element.
            XmlNode nd = document.CreateNode(XmlNodeType.Element, "DatabaseVersionInfo", null);
            // When running without a database, this part stays empty.
            if (!AvTrace.BezimBezDatabaze)
            {
                DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("adm_DB_version", sId);
                foreach (DataRow row in dt.Rows)
                {
                    XmlNode el = document.CreateNode(XmlNodeType.Element, "DBScript", null);
                    XmlNode created = document.CreateNode(XmlNodeType.Attribute, "created", null);
                    XmlNode version = document.CreateNode(XmlNodeType.Attribute, "version", null);
                    XmlNode created_by = document.CreateNode(XmlNodeType.Attribute, "created_by", null);
                    XmlNode sequence = document.CreateNode(XmlNodeType.Attribute, "sequence", null);
                    // Each adm_DB_version row becomes one DBScript element carrying created,
                    // created_by, sequence and version as text attributes.
                    created.Value = row["created"].ToString();
                    created_by.Value = row["created_by"].ToString();
                    sequence.Value = row["sequence"].ToString();
                    version.Value = row["version"].ToString();
                    el.Attributes.SetNamedItem(created);
                    el.Attributes.SetNamedItem(created_by);
                    el.Attributes.SetNamedItem(sequence);
                    el.Attributes.SetNamedItem(version);
                    nd.AppendChild(el);
                }
            }

            string ret = nd.InnerXml;
            ret = ret.Replace("</DatabaseVersionInfo>", "");
            ret = ret.Replace("<DatabaseVersionInfo>", "");
            return ret;
        }

        [MethodSingl()]
        public string[] GetAllVersionInfoInOne(DBGuid sId)
        {
            // This order is part of the contract with GetVersionInfo, which reads index 0 as
            // client DLLs, 1 as server and 2 as database.
            return new string[] { getDllClientVersionInfo(), getServerVersionInfo(), getDatabaseVersionInfo(sId) };
        }

    }
}
