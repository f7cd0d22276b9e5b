/*
 * Computes simple position-weighted checksums of files and strings, uses them to stamp and verify
 * XML documents and archives, and records and restores file write times. AuthorizeXMLFile and
 * CheckXMLSignature share one rule: the root's security attribute is removed before the checksum
 * of the document's InnerXml is taken, so the stored value never covers itself. WriteCRC stores a
 * file's key as decimal text beside the file, and DeCompressDirectoryWithDecryptAndCRC checks such
 * a key before it unpacks an inner archive. GetDirecroryFilesDate builds a table of relative paths
 * and write times through the static directoryHtb, and setFilesDate applies such a table back to a
 * folder.
 */
using System;
using System.Data;
using System.Collections;
using System.Security.Policy;
using System.Security.Cryptography;
using System.IO;
using System.Xml;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.MileRio
{
    public class FileSecurity
    {
        /// <summary>
        /// Full file paths gathered by directoryRecurse, each stored as both key and value; the
        /// field is static, so all callers share it, and GetDirecroryFilesDate clears it before
        /// each scan.
        /// </summary>
        private static Hashtable directoryHtb = new Hashtable();

        public FileSecurity()
        {
        }

        /// <summary>
        /// Exempts the file by copying it to a temporary file.
        /// </summary>
        /// <param name="filename">File to copy</param>
        /// <returns>Returns the location of the created file, or null if the file does not exist.</returns>
        public static string ExemptFile(string filename)
        {
            try
            {
                // A fresh GUID name in the temp folder avoids clashing with earlier copies; if the
                // source is missing, no file is created and null is returned instead of the path.
                string path = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + ".tmp";
                if (File.Exists(filename))
                    File.Copy(filename, path, true);
                else
                    path = null;

                return path;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns true only when the root element carries a security attribute whose text equals
        /// the key recomputed from the document with that attribute taken away; a missing attribute
        /// gives false, and a load error is thrown to the caller.
        /// </summary>
        public static bool CheckXMLSignature(string filename)
        {
            try
            {
                string calculatedValue;
                string readValue;
                XmlDocument dok = new XmlDocument();
                // A null resolver keeps Load from fetching external DTDs or entities that the file
                // references.
                dok.XmlResolver = null;
                dok.Load(filename);
                if (dok.DocumentElement.Attributes["security"] != null)
                {
                    readValue = dok.DocumentElement.Attributes["security"].Value.ToString();
                    // The attribute is removed only in memory, so the file on disk is left
                    // unchanged and the recomputed text is the same text AuthorizeXMLFile hashed.
                    dok.DocumentElement.Attributes.Remove(dok.DocumentElement.Attributes["security"]);
                    calculatedValue = (getUniqueStringKey(dok.InnerXml)).ToString();
                    // The values are compared as decimal strings, the same form AuthorizeXMLFile
                    // writes with uint.ToString.
                    if (readValue == calculatedValue)
                        return true;
                }
                return false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// opatreni atributem
        /// </summary>
        /// <param name="filename"></param>
        public static void AuthorizeXMLFile(string filename)
        {
            XmlDocument dok = new XmlDocument();
            dok.XmlResolver = null;
            dok.Load(filename);
            AuthorizeXMLFile(dok);
            // The stamped document is written back over the source file.
            dok.Save(filename);
        }

        /// <summary>
        /// Opatreni atributem
        /// </summary>
        public static void AuthorizeXMLFile(XmlDocument dok)
        {
            // An existing stamp is dropped first, so the new key is computed over the same text
            // CheckXMLSignature rebuilds; re-stamping an unchanged document gives the same value.
            if (dok.DocumentElement.Attributes["security"] != null)
                dok.DocumentElement.Attributes.Remove(dok.DocumentElement.Attributes["security"]);
            uint controlValue = getUniqueStringKey(dok.InnerXml);
            XmlNode XN = dok.CreateNode(XmlNodeType.Attribute,"security", "");
            XN.Value = controlValue.ToString() ;
            // SetNamedItem adds the attribute to the root element, or replaces one of the same
            // name.
            dok.DocumentElement.Attributes.SetNamedItem(XN);
        }

        public static uint GetUniqueFileKey(string filename)
        {
            try
            {
                // FileMode.Open requires the file to exist; a missing file throws to the caller.
                Stream fs = new FileStream(filename, FileMode.Open);
                uint fileKey = 0;
                uint i = 0;
                int val;
                do
                {
                    i++;
                    val = fs.ReadByte();
                    // Under C#'s default unchecked arithmetic, the last pass, where ReadByte
                    // returns -1, adds uint.MaxValue times i, which subtracts i, and the + i after
                    // the loop cancels it. The key is therefore the sum of each byte times its
                    // 1-based position, wrapping past uint.MaxValue. Example: bytes 1, 2 give 1*1
                    // + 2*2 = 5; an empty file gives 0, which becomes uint.MaxValue below.
                    fileKey += (uint) val * i;
                    //if read length left <=0 then breaks
                }
                while ( val!= -1);
                fileKey = fileKey + i;

                //do not return fileKey = 0, unsigned cannot have negative value 
                //(none of file may have fileKey = 0 because of this)
                if (fileKey == 0) fileKey = ~fileKey;

                fs.Close();

                return fileKey;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// vraci pocitadlo na base stringu pro integrity check
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static uint getUniqueStringKey(string str)
        {
            uint fileKey = 0;
            uint i = 0;
            char[] c = str.ToCharArray();
            foreach (char val in c)
            {
                i++;
                // Each character's UTF-16 code is weighted by its 1-based position and summed with
                // uint wraparound, then the length is added. Example: "ab" gives 97*1 + 98*2 + 2 =
                // 295; an empty string gives 0, which is turned into uint.MaxValue below.
                fileKey += val * i;
            }
            fileKey = fileKey + i;

            //do not return fileKey = 0, unsigned cannot have negative value 
            //(none of file may have fileKey = 0 because of this)
            if (fileKey == 0) fileKey = ~fileKey;

            return fileKey;
        }

        /// <summary>
        /// Naplní tabulku cestami všech souborů ve stromu
        /// </summary>
        /// <param name="path"></param>
        private static void directoryRecurse(string path)
        {
            // Depth-first walk: the files of this folder are added, then each subfolder is walked
            // the same way; a folder that cannot be listed throws out of the whole scan.
            string[] files = Directory.GetFiles(path);
            foreach (string file in files)
            {
                // The containment check keeps a path met twice from hitting Hashtable.Add's
                // duplicate-key exception.
                if (!directoryHtb.ContainsKey(file)) directoryHtb.Add(file, file);
            }

            string[] dirs = Directory.GetDirectories(path);
            foreach (string dir in dirs)
            {
                directoryRecurse(dir);
            }
        }

        public static DataTable GetDirecroryFilesDate(string path)
        {
            DataTable fileDateTable = new DataTable();
            fileDateTable.Columns.Add("file");
            fileDateTable.Columns.Add("date", typeof(DateTime));
            // Clearing first keeps paths from an earlier scan out of this table.
            directoryHtb.Clear();
            directoryRecurse(path);
            int keyIndex = 0;
            // Keys are copied into an array before rows are built, so row order follows Hashtable
            // enumeration, not folder order.
            string[] keyValues = new string[directoryHtb.Count];
            foreach (object key in directoryHtb.Keys)
            {
                keyValues[keyIndex] = key.ToString();
                keyIndex++;
            }
            // The root is everything before the last backslash, so stored names keep the scanned
            // folder's own name: for path C:\data\app, the file C:\data\app\x.txt is stored as
            // \app\x.txt. A path with no backslash makes Substring throw.
            string root = path.Substring(0, path.LastIndexOf("\\"));

            foreach (string file in keyValues)
            {
                DataRow dr;
                dr = fileDateTable.NewRow();
                // Replace removes every occurrence of root, not only the leading one.
                dr["file"] = file.Replace(root,"");
                dr["date"] = System.IO.File.GetLastWriteTime(file);
                fileDateTable.Rows.Add(dr);
            }

            // AcceptChanges marks the new rows as unchanged before the table is returned.
            fileDateTable.AcceptChanges();


            return fileDateTable;
        }

        public static DataTable getFileDateTable(string fileDateTable)
        {
            DataSet ds = new DataSet();
            // ReadXml reads or infers the schema from the file; the first table is taken, and a
            // file that yields no tables makes the index throw.
            ds.ReadXml(fileDateTable);
            DataTable table = ds.Tables[0];
            return table;
        }

        public static void setFilesDate(string dirPath, DataTable fileDateTable)
        {
            foreach (DataRow dr in fileDateTable.Rows)
            {
                string file = dr["file"].ToString();
                // The date goes to text and back, so it is parsed with the current culture's date
                // format.
                DateTime date = Convert.ToDateTime(dr["date"].ToString());

                // Each stored name is appended to dirPath after a backslash, the reverse of the
                // relative names GetDirecroryFilesDate produces.
                System.IO.File.SetLastWriteTime(dirPath + "\\" + file, date );
            }
        }

        public static uint WriteCRC(string filePath)
        {
            // The .crc file sits beside the input with the same base name, e.g. C:\x\data.zip
            // gives C:\x\data.crc; CreateText overwrites an existing one.
            string crcPath = Path.GetDirectoryName(filePath) + @"\"+ Path.GetFileNameWithoutExtension(filePath) + ".crc";
            uint fileCRC = FileSecurity.GetUniqueFileKey(filePath);

            TextWriter tw = File.CreateText(crcPath);
            tw.Write(fileCRC.ToString());
            tw.Close();
            return fileCRC;
        }

        /// <summary>
        /// rozbali archiv, overi CRC vnitrniho souboru, volitelne ho desifruje, rozbali do cilove slozky
        /// a nastavi souborum puvodni data (z CRCCompressor/fileDateTable.xml, pokud existuje)
        /// </summary>
        /// <param name="zipSourceFile"></param>
        /// <param name="destDir"></param>
        /// <param name="withDecrypt"></param>
        public static void DeCompressDirectoryWithDecryptAndCRC(string zipSourceFile, string destDir, bool withDecrypt )
        {
            // A fixed working folder under the temp path is wiped and recreated, which clears
            // leftovers from an earlier run, including one that threw before the cleanup at the
            // end.
            string insId = System.IO.Path.GetTempPath();
            insId += @"CYVETO\AvisUtils\CRCDeCompressor";

            if (Directory.Exists(insId))
                Directory.Delete(insId, true);


            Directory.CreateDirectory(insId);

            // The outer archive is expected to hold a CRCCompressor folder with file.zip and
            // file.crc, and optionally fileDateTable.xml.
            Compression.Zip.ZipDecompress(zipSourceFile, insId );
            DataTable dt = null;

            if (File.Exists(insId + @"\CRCCompressor\fileDateTable.xml"))
                dt = getFileDateTable(insId + @"\CRCCompressor\fileDateTable.xml");

            string crcPath = insId + @"\CRCCompressor\file.crc";

            System.IO.StreamReader cr = new System.IO.StreamReader(crcPath);
            string CRC = cr.ReadToEnd();
            // The stored key must be plain decimal text; anything else makes Convert.ToUInt32
            // throw.
            uint Crc = Convert.ToUInt32(CRC);
            cr.Close();
            string zipFile = insId + @"\CRCCompressor\file.zip";

            // The key is checked on the archive as stored, before any decryption, so it matches a
            // key written for the encrypted bytes; a mismatch throws OnlyMessageBoxException and
            // nothing reaches destDir.
            uint crCompressed = FileSecurity.GetUniqueFileKey(zipFile);
            if (crCompressed != Crc)
                throw new OnlyMessageBoxException("CRC cislo hfi sourobu nesouhlasi!");


            CYVETO.MileRio.Security.Cipher cph = new CYVETO.MileRio.Security.Cipher();
            if (withDecrypt)
                cph.DecryptFile(zipFile, zipFile);

            Compression.Zip.ZipDecompress(zipFile ,destDir );

            // Times are applied only after extraction, when the files exist in destDir; without a
            // table they keep the times extraction gave them.
            if (dt != null)
                setFilesDate(destDir, dt);


            // The working folder is removed only on success; a thrown error leaves it for the next
            // call to clear.
            Directory.Delete(insId, true);
        }
    }
}
