/*
 * Gives block-level file access through cServerFileStream: resolving a path, getting a length,
 * reading and writing byte blocks at a position, and deleting. Each call chooses between
 * CallProcedure.Invoke, when AvTrace.OnlyOneProxy is set, and a new cServerFileStream called
 * directly. The proxy keeps no stream open between calls, so each call names the file and position
 * itself.
 */
using System;
using CYVETO.Sys;
using System.IO;
using System.Activities;

namespace CYVETO.MileRio
{
    public class cServerFileStream_Proxy
    {
        /// <summary>
        /// synchronni proxy metoda pro GetServerFilePath
        /// </summary>
        public static string GetServerFilePath(string filePath, bool temp)
        {
            if (AvTrace.OnlyOneProxy)
                return (string)CYVETO.MileRio.CallProcedure.Invoke(typeof(CYVETO.MileRio.cServerFileStream), "GetServerFilePath", new object[] { filePath, temp }, null);
            else
            {
                cServerFileStream nccls = new cServerFileStream();
				return nccls.GetServerFilePath(filePath, temp);
            }
        }

        /// <summary>
        /// vrati velikost souboru
        /// </summary>
        public static Int64 GetLength(string serverFilePath)
        {
            // The result must be a boxed Int64 exactly; unboxing another numeric type would throw
            // InvalidCastException.
            if (AvTrace.OnlyOneProxy)
                return (Int64)CYVETO.MileRio.CallProcedure.Invoke(typeof(CYVETO.MileRio.cServerFileStream), "GetLength", new object[] { serverFilePath }, null);
            else
            {
                cServerFileStream nccls = new cServerFileStream();
				return nccls.GetLength(serverFilePath);
            }
        }

        /// <summary>
        /// Cteni bloku dat ze souboru
        /// </summary>
        public static byte[] Read(string serverFilePath, FileMode mode, Int64 position, int count)
        {
            // mode is boxed as FileMode, position as Int64 and count as int. These types must
            // match the parameters of the called Read for CallProcedure to find it.
            if (AvTrace.OnlyOneProxy)
                return (byte[])CYVETO.MileRio.CallProcedure.Invoke(typeof(CYVETO.MileRio.cServerFileStream), "Read", new object[] { serverFilePath, mode, position, count }, null);
            else
            {
                cServerFileStream nccls = new cServerFileStream();
				return nccls.Read(serverFilePath, mode, position, count);
            }
        }

        /// <summary>
        /// Zapise blok dat do souboru. Pokud je mode CreateNew pak se soubor vytvori jinak se otevre a zapisuji se data na pozici position
        /// </summary>
        public static void Write(string serverFilePath, FileMode mode, byte[] array, Int64 position)
        {
            // Here array comes before position, unlike Read's position then count. Because byte[]
            // and Int64 are distinct types, a wrong order fails with MissingMethodException
            // instead of running.
            if (AvTrace.OnlyOneProxy)
                CYVETO.MileRio.CallProcedure.Invoke(typeof(CYVETO.MileRio.cServerFileStream), "Write", new object[] { serverFilePath, mode, array, position }, null);
            else
            {
                cServerFileStream nccls = new cServerFileStream();
				nccls.Write(serverFilePath, mode, array, position);
            }
        }

        /// <summary>
        /// Smaze soubor
        /// </summary>
        public static void DeleteFile(string serverFilePath)
        {
            if (AvTrace.OnlyOneProxy)
                CYVETO.MileRio.CallProcedure.Invoke(typeof(CYVETO.MileRio.cServerFileStream), "DeleteFile", new object[] { serverFilePath }, null);
            else
            {
                cServerFileStream nccls = new cServerFileStream();
				nccls.DeleteFile(serverFilePath);
            }
        }
    }
}
