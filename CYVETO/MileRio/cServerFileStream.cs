/*
 * Gives remote callers chunked file access limited to the temp directory and the
 * Enviroment.AdresarKterySeNemaze folder under the app path. GetServerFilePath turns a relative
 * path into a full path under one of those roots. Read, Write and DeleteFile take that full path,
 * check it again with CheckServerPath, and each handles one byte range at a given position per
 * call. Read and Write create missing parent directories. If the operation then fails, they delete
 * a file that did not exist before the call.
 */
using System;
using System.IO;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.MileRio
{

    [ServerSideAttribute(ServerMode.ASP)]//Jediny mozny prostredek pro zavolani metody
    public sealed class cServerFileStream : cBaseForSingl
    {
        [MethodSinglAttribute]
        public string GetServerFilePath(string filePath, bool temp)
        {
            if (Path.IsPathRooted(filePath)) // platí pro c:\\..., ale i \\lol\seznamLOL.dat pro ostatní by se musela používat IsPathFullyQualified
            {
                throw new ArgumentException("Cesta nesmí být absolutní (" + filePath + ")");
            }
            string path;

            // temp picks the temp directory; otherwise the folder under the app path is used.
            if (temp)
            {
                path = Enviroment.GetTempPath();
            }
            else
            {
                path = Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze);
            }
            path = Path.Combine(path, filePath);
            // Catches relative paths that climb out with "..". For example, "..\x" under the temp
            // root resolves outside it and throws.
            CheckServerPath(path);
            return path;
        }

        private static bool IsUnder(string path, string root)
        {
            // Adding one separator to the normalised root stops a sibling such as "C:\TempX" from
            // matching root "C:\Temp". The root itself, "C:\Temp", does not match either. Case is
            // ignored.
            string fullRoot = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(fullRoot, StringComparison.OrdinalIgnoreCase);
        }

        private static void CheckServerPath(string serverFilePath)
        {
            if (!IsUnder(serverFilePath, Enviroment.GetTempPath()) && !IsUnder(serverFilePath, Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze)))
            {
                throw new ArgumentException("Cesta mimo povolený adresář (" + serverFilePath + ")");
            }
        }

        [MethodSinglAttribute]
        public long GetLength(string serverFilePath)
        {
            // A missing file reports 0, the same as an empty file.
            FileInfo file = new FileInfo(serverFilePath);
            if (file.Exists)
            {
                return file.Length;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// One shared zero-length array is returned for every read that starts at or past the end
        /// of the file.
        /// </summary>
        private static byte[] emptyBytes = new byte[0];

        [MethodSinglAttribute]
        public byte[] Read(string serverFilePath, FileMode mode, long position, int count)
        {
            CheckServerPath(serverFilePath);
            // Recorded so the catch deletes only a file this call created, never one that already
            // existed.
            bool fileIsNew = !File.Exists(serverFilePath);
            if (fileIsNew)
            {
                CreateDirectoryStructure(Path.GetDirectoryName(serverFilePath));
            }

            FileStream oFile = null;
            try
            {
                oFile = new FileStream(serverFilePath, mode, FileAccess.Read);
                Int64 fileLength = oFile.Length;
                // For a 100-byte file, position 90 and count 50 give 10 bytes. Position 100 or
                // beyond gives 0 or less, so the empty array is returned.
                Int32 realCount = (Int32)Math.Min(fileLength - position, count);
                if (realCount > 0)
                {
                    byte[] bytes = new byte[realCount];

                    oFile.Position = position;
                    oFile.Read(bytes, 0, realCount);
                    return bytes;
                }
                else
                {
                    return emptyBytes;
                }
            }
            catch
            {
                // Errors from the cleanup delete are ignored so that the original exception is the
                // one rethrown.
                if (fileIsNew)
                {
                    try
                    {
                        File.Delete(serverFilePath);
                    }
                    catch
                    {
                    }
                }
                throw;
            }
            finally
            {
                if (oFile != null)
                {
                    oFile.Dispose();
                }
            }
        }

        [MethodSinglAttribute]
        public void Write(string serverFilePath, FileMode mode, byte[] array, Int64 position)
        {
            CheckServerPath(serverFilePath);
            bool fileIsNew = !File.Exists(serverFilePath);
            if (fileIsNew)
            {
                CreateDirectoryStructure(Path.GetDirectoryName(serverFilePath));
            }

            FileStream oFile = null;
            try
            {
                oFile = new FileStream(serverFilePath, mode, FileAccess.Write);
                // The whole array is written from position on, overwriting the bytes there and
                // extending the file if needed.
                oFile.Position = position;
                oFile.Write(array, 0, array.Length);
            }
            catch
            {
                if (fileIsNew)
                {
                    try
                    {
                        File.Delete(serverFilePath);
                    }
                    catch
                    {
                    }
                }
                throw;
            }
            finally
            {
                if (oFile != null)
                {
                    oFile.Dispose();
                }
            }
        }

        [MethodSinglAttribute]
        public void DeleteFile(string serverFilePath)
        {
            CheckServerPath(serverFilePath);
            try
            {
                // Delete failures are ignored, and File.Delete does not throw for a missing file.
                File.Delete(serverFilePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates ancestors first, stopping at the root. For example, with "C:\A\B" missing, the
        /// call recurses on "C:\A", whose parent "C:\" is the root, then creates "C:\A" and then
        /// "C:\A\B".
        /// </summary>
        private static void CreateDirectoryStructure(string dirPath)
        {
            if (!Directory.Exists(dirPath))
            {
                string parentDirPath = Path.GetDirectoryName(dirPath);
                string rootDir = Path.GetPathRoot(parentDirPath);
                if (!parentDirPath.Equals(rootDir, StringComparison.OrdinalIgnoreCase))
                {
                    CreateDirectoryStructure(parentDirPath);
                }
                Directory.CreateDirectory(dirPath);
            }
        }
    }
}
