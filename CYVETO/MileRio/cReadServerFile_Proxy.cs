/*
 * Exposes the file operations of cReadServerFile as static methods: deleting, saving and reading
 * files by name and path, checking files and directories, and building a DTD file name. With
 * AvTrace.OnlyOneProxy set, each call goes through CallProcedure.Invoke, which finds the method by
 * name and by argument count and types. Overloads such as the two SaveToDisk and two ReadFile
 * versions are therefore told apart by how many elements the argument array holds. Otherwise a new
 * cReadServerFile is made and called.
 */
using System.Windows.Forms;

using System.Activities;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    public class cReadServerFile_Proxy
    {
        static public void DeleteFromDisk(string sFileName, string sPath)
        {
            // Unlike DeleteFromDiskFullFileName, this takes name and path separately and leaves
            // combining them to cReadServerFile.
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cReadServerFile), "DeleteFromDisk", new object[] { sFileName, sPath }, null);
            else
            {
                cReadServerFile cls = new cReadServerFile();
                cls.DeleteFromDisk(sFileName, sPath);
            }
        }

        static public void DeleteFromDiskFullFileName(string sFullFileName)
        {
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cReadServerFile), "DeleteFromDiskFullFileName", new object[] { sFullFileName }, null);
            else
            {
                cReadServerFile cls = new cReadServerFile();
                cls.DeleteFromDiskFullFileName(sFullFileName);
            }
        }

        /// <summary>
        /// It takes the same four argument types as the four-argument SaveToDisk but has a
        /// different method name, so the name alone decides which one runs.
        /// </summary>
        static public void SaveToDiskToNemazat(string sFileName, string sRelPath, byte[] buffer, bool createDirectory)
        {
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cReadServerFile), "SaveToDiskToNemazat", new object[] { sFileName, sRelPath, buffer, createDirectory }, null);
            else
            {
                cReadServerFile cls = new cReadServerFile();
                cls.SaveToDiskToNemazat(sFileName, sRelPath, buffer, createDirectory);
            }
        }

        /// <summary>
        /// The three-element array selects the three-parameter SaveToDisk; the four-parameter
        /// version below is skipped by count.
        /// </summary>
        static public void SaveToDisk(string sFileName, string sPath, byte[] buffer)
        {
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cReadServerFile), "SaveToDisk", new object[] { sFileName, sPath, buffer }, null);
            else
            {
                cReadServerFile cls = new cReadServerFile();
                cls.SaveToDisk(sFileName, sPath, buffer);
            }
        }

        /// <summary>
        /// Four elements, the last a boxed bool, select this SaveToDisk overload.
        /// </summary>
        static public void SaveToDisk(string sFileName, string sPath, byte[] buffer, bool createDirectory)
        {
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cReadServerFile), "SaveToDisk", new object[] { sFileName, sPath, buffer, createDirectory }, null);
            else
            {
                cReadServerFile cls = new cReadServerFile();
                cls.SaveToDisk(sFileName, sPath, buffer, createDirectory);
            }
        }

        /// <summary>
        /// The result is cast to byte[]; a null from cReadServerFile passes through as null.
        /// </summary>
        static public byte[] ReadFile(string sFileName, string sPath)
        {
            if (AvTrace.OnlyOneProxy)
                return (byte[])CallProcedure.Invoke(typeof(cReadServerFile), "ReadFile", new object[] { sFileName, sPath }, null);
            else
            {
                cReadServerFile cls = new cReadServerFile();
                return cls.ReadFile(sFileName, sPath);
            }
        }

        /// <summary>
        /// The hash sits in the middle of the argument list. With three elements this overload is
        /// chosen over the two-argument ReadFile, and a null tmpHash still matches the byte[]
        /// parameter.
        /// </summary>
        static public byte[] ReadFile(string sFileName, byte[] tmpHash, string sPath)
        {
            if (AvTrace.OnlyOneProxy)
                return (byte[])CallProcedure.Invoke(typeof(cReadServerFile), "ReadFile", new object[] { sFileName, tmpHash, sPath }, null);
            else
            {
                cReadServerFile cls = new cReadServerFile();
                return cls.ReadFile(sFileName, tmpHash, sPath);

            }
        }

        static public string FullNameDTD(string Name)
        {
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cReadServerFile), "FullNameDTD", new object[] { Name }, null);
            else
            {
                cReadServerFile cls = new cReadServerFile();
                return cls.FullNameDTD(Name);
            }
        }

        static public bool FileExists(string sRptName, string sPath)
        {
            // The cast unboxes a bool, so the reflected method must return a bool; a null would
            // throw NullReferenceException.
            if (AvTrace.OnlyOneProxy)
                return (bool)CallProcedure.Invoke(typeof(cReadServerFile), "FileExists", new object[] { sRptName, sPath }, null);
            else
            {
                cReadServerFile cls = new cReadServerFile();
                return cls.FileExists(sRptName, sPath);
            }
        }

        static public bool DirectoryExists(string sPath)
        {
            if (AvTrace.OnlyOneProxy)
                return (bool)CallProcedure.Invoke(typeof(cReadServerFile), "DirectoryExists", new object[] { sPath }, null);
            else
            {
                cReadServerFile cls = new cReadServerFile();
                return cls.DirectoryExists(sPath);
            }
        }
        /// <summary>
        /// Like the other void methods here, it drops the null result of the reflected call.
        /// </summary>
        static public void DirectoryCreate(string sPath)
        {
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cReadServerFile), "DirectoryCreate", new object[] { sPath }, null);
            else
            {
                cReadServerFile cls = new cReadServerFile();
                cls.DirectoryCreate(sPath);
            }
        }

    }
}
