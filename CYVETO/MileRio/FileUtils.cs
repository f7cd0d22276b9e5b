/*
 * Helpers for directory trees: listing every file under a folder, checking whether any file with a
 * given extension contains one of several strings, building time-stamped file names, deleting a
 * tree's contents with an exclusion list, and copying a tree. DelTree and CopyFolder build a
 * plain-text log in one StringBuilder that the recursive helpers append to and the public entry
 * returns. Read-only flags are cleared on files through OdstranROAtribut before a delete or
 * overwrite, and on folders through OdstranROAtributFromDirectory, which runs the attrib command.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYVETO.MileRio.Exceptions;
using System.IO;


namespace CYVETO.MileRio
{
    public class FileUtils
    {
        public static List<FileInfo> VratSeznamFiles(DirectoryInfo dirInfo)
        {
            return vratSeznamFiles(dirInfo);
        }

        public static bool ObsahujeRetezec(string cestaAdresar, string[] coZkontrolovat, string fileExtension)
        {
            return obsahujeRetezec(cestaAdresar,coZkontrolovat, fileExtension );

        }

        /// <summary>
        /// Throws OnlyMessageBoxException when the folder is missing instead of returning an empty
        /// list; otherwise it fills a new list through recursiveList.
        /// </summary>
        private static List<FileInfo> vratSeznamFiles(DirectoryInfo dirInfo)
        {
            List<FileInfo> list = null;

            if (!dirInfo.Exists) throw new OnlyMessageBoxException("Zadaná cesta nenalezena.");

            list = new List<FileInfo>();
            recursiveList(dirInfo, ref list);
            return list;
        }

        private static void recursiveList(DirectoryInfo dirInfo, ref List<FileInfo> fileInfo)
        {
            // Subfolders are walked before the folder's own files are added, so deeper files come
            // first: a root with a.txt and sub\b.txt yields b.txt, then a.txt.
            DirectoryInfo[] dirs = dirInfo.GetDirectories();
            foreach (DirectoryInfo dir in dirs)
                recursiveList(dir, ref fileInfo);

            FileInfo[] files = dirInfo.GetFiles();
            foreach (FileInfo file in files)
                fileInfo.Add(file);
        }

        /// <summary>
        /// Scans every file under the folder whose Extension equals fileExtension exactly.
        /// Extension includes the leading dot and the comparison is case-sensitive, so ".cs" is
        /// needed and ".CS" files are skipped.
        /// </summary>
        private static bool obsahujeRetezec(string cestaAdresar, string[] coZkontrolovat, string fileExtension)
        {
            bool obsahuje = false;

            DirectoryInfo dirInf = new DirectoryInfo(cestaAdresar);
            List<FileInfo> zdroje = vratSeznamFiles(dirInf);

            foreach (FileInfo info in zdroje)
            {
                if (info.Extension == fileExtension)
                {
                    StreamReader sr = new StreamReader(info.FullName);
                    string zdrojovyKod = sr.ReadToEnd();
                    foreach (string retezec in coZkontrolovat)
                        if (zdrojovyKod.IndexOf(retezec) != -1) obsahuje = true;
                    sr.Close();
                }
            }
            // With no file of that extension or an empty search array, the result is false.
            return obsahuje;
        }

        public static string NameOfFileToSave(string fileName)
        {
            // The time is taken from Enviroment.ServerInfo.Now.
            DateTime dt = Enviroment.ServerInfo.Now;
            // Each field is zero-padded to two digits, giving a yyyyMMddHHmmss prefix; e.g. month
            // 3 becomes "03", and the name ends as ..._report.txt for report.txt.
            string month = (dt.Month < 10) ? "0" + dt.Month.ToString() : dt.Month.ToString();
            string day = (dt.Day < 10) ? "0" + dt.Day.ToString() : dt.Day.ToString();
            string hour = (dt.Hour < 10) ? "0" + dt.Hour.ToString() : dt.Hour.ToString();
            string minute = (dt.Minute < 10) ? "0" + dt.Minute.ToString() : dt.Minute.ToString();
            string sec = (dt.Second < 10) ? "0" + dt.Second.ToString() : dt.Second.ToString();
            return dt.Year.ToString() + month + day + hour + minute + sec + "_" + fileName;
        }

        #region smazání stromu
        public static string DelTree(string path)
        {
            // Null exclusions mean every file and folder under path is deleted.
            return DelTree(path, null);
        }

        public static string DelTree(string path, string[] krome)
        {
            // The log opens with the call's parameters, and each exclusion is followed by a line
            // break.
            StringBuilder protokol = new StringBuilder();
            protokol.Append("Byla zavolána fce na smazání adresářového stromu\r\n");
            protokol.Append("Parametry: cesta:"); protokol.Append(path);
            protokol.Append("\r\nkrome:");
            if (krome != null)
            {
                foreach (string str in krome)
                    protokol.Append(str + "\r\n");
            }
            // Only the contents of path are removed; the top folder itself stays.
            delTree(path, krome, protokol);
            return protokol.ToString();
        }

        private static void delTree(string path, string[] krome, StringBuilder protokol)
        {
            // A missing folder is logged rather than thrown, so callers see it only in the
            // returned text.
            if (!Directory.Exists(path))
            {
                protokol.Append("Chyba: Zadaná cesta ke smazání neexistuje!");
                protokol.Append(path);
                protokol.Append("\r\n");
                return;
            }
            string[] files = Directory.GetFiles(path);
            string[] dirs = Directory.GetDirectories(path);

            foreach (string file in files)
            {
                // Exclusions match the last path segment case-insensitively, so an excluded name
                // is skipped at any depth.
                if (!jeVPoli(krome, file))
                {
                    // The read-only flag is cleared first, because File.Delete refuses read-only
                    // files.
                    OdstranROAtribut(file);
                    File.Delete(file);
                    protokol.Append("Odtraněn soubor ");
                    protokol.Append(file);
                    protokol.Append("\r\n");
                }

            }
            foreach (string dir in dirs)
            {
                if (!jeVPoli(krome, dir))
                {
                    // The subfolder is emptied first so the non-recursive delete can succeed;
                    // excluded entries inside it keep it non-empty.
                    delTree(dir, krome, protokol);
                    try
                    {
                        Directory.Delete(dir, false);
                    }
                    catch (IOException e)
                    {
                        // The non-empty case is recognised by the exception text in English or
                        // Czech, so it depends on the system language; any other IOException is
                        // handled as an attribute problem.
                        if (e.Message.IndexOf("The directory is not empty.") != -1 || 
                            e.Message.IndexOf("není prázdný.") != -1)
                        {
                            protokol.Append("Neodstraněn adresář " + dir + ", není prázdný.");
                        }
                        else
                        {
                            //attribute je some directory, atts must be resetted
                            OdstranROAtributFromDirectory(dir);
                            // After attrib clears the read-only flag, the delete is retried once,
                            // and a second failure propagates to the caller.
                            Directory.Delete(dir, false);
                        }
                    }
                    
                    protokol.Append("Odtraněn adresář ");
                    protokol.Append(dir);
                    protokol.Append("\r\n");
                }
            }
        }

        #endregion smazání stromu

        #region kopírování stromu

        private static bool jeVPoli(string[] kde, string co)
        {
            bool ret = false;
            // Only the part after the last backslash is compared: kde {"Logs"} with co C:\app\logs
            // gives true. A path ending in a backslash leaves an empty name and gives false, as
            // does a null kde.
            if (co.LastIndexOf("\\") > -1) co = co.Substring(co.LastIndexOf("\\") + 1);
            if (kde != null && co.Length > 0)
            {
                foreach (string str in kde)
                {
                    if (str.ToLower() == co.ToLower())
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        public static string CopyFolder(string sourcepath, string destpath)
        {
            StringBuilder protokol = new StringBuilder();
            return CopyFolder(sourcepath, destpath, protokol);
        }

        /// <summary>
        /// One StringBuilder is passed down the recursion, so the top call returns the log of the
        /// whole tree.
        /// </summary>
        public static string CopyFolder(string sourcepath, string destpath, StringBuilder protokol)
        {
            string destinationfile;
            DirectoryInfo dir = new DirectoryInfo(sourcepath);
            DirectoryInfo[] dirs = dir.GetDirectories();
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo srcfile in files)
            {
                destinationfile = destpath + "\\" + Path.GetFileName(srcfile.FullName);
                //Odstranit atribut Readonly na destinaci, pokud je nastaven
                if (File.Exists(destinationfile))
                    if ((File.GetAttributes(destinationfile) & FileAttributes.ReadOnly)
                       == FileAttributes.ReadOnly)
                    {
                        // XOR toggles the flag, and the check above ensures it is set, so this
                        // clears it.
                        File.SetAttributes(destinationfile,
                          File.GetAttributes(destinationfile)
                          ^ FileAttributes.ReadOnly);
                        protokol.Append("Nastaveny atributy readonly pro ");
                        protokol.Append(destinationfile); protokol.Append("\r\n");
                    }

                //vytvorit adresar pokud neexistuje
                if (!Directory.Exists(Path.GetDirectoryName(destinationfile)))
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationfile));

                //nejdriv odstranim attributy readOnly, pak to zkopiruju a readOnly odstranim i u kopie
                OdstranROAtribut(destinationfile);
                // CopyTo overwrites the target. The read-only flag is cleared before the copy so
                // the target can be replaced, and after it because the copy takes the source's
                // attributes.
                srcfile.CopyTo(destinationfile, true);
                OdstranROAtribut(destinationfile);

                protokol.Append("\r\n");
                protokol.Append("Kopíruje se z ");
                protokol.Append(srcfile.FullName);
                protokol.Append(" do ");
                protokol.Append(destinationfile);
                protokol.Append("\r\n");
            }
            foreach (DirectoryInfo subdir in dirs)
            {
                // Subfolders are created here so that empty ones are copied too, since the
                // per-file creation above runs only when a folder has files.
                Directory.CreateDirectory(Path.Combine(destpath, subdir.Name));
                CopyFolder(subdir.FullName, Path.Combine(destpath, subdir.Name), protokol);
            }
            return protokol.ToString();
        }

        #endregion kopírování stromu

        public static void OdstranROAtribut(string filename)
        {
            // A missing file is skipped without error, and a file without the flag is left as it
            // is.
            if (File.Exists(filename))
                if ((File.GetAttributes(filename)
                   & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(filename,
                      File.GetAttributes(filename)
                      ^ FileAttributes.ReadOnly);
                }
        }

        public static void OdstranROAtributFromDirectory(string dirname)
        {
            // Runs the attrib command with -R on the quoted folder path, with no shell and no
            // window.
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("attrib", "\"" + dirname + "\" -R");
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;

            // Each call blocks until attrib exits and then for one more second, so every call
            // takes at least a second.
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo = psi;
            p.Start();
            p.WaitForExit();

            //If a process exits, there's no guarantee that a process has completed execution of every instruction, 
            //including all the instructions needed to update the handle and set HasExited, however, 
            //and the code writer may or may not have added a WaitForExit statement to continue execution of the parent 
            //thread until the process is complete. 
            //So I have the habit of putting Thread.Sleep(1000) after the WaitForExit.

            System.Threading.Thread.Sleep(1000);
        }
    }
}
