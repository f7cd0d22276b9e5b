/*
 * Server-side file helpers that read, write, delete and probe files under the application path
 * from Enviroment.GetAppPath(). ReadFile and SaveToDisk without createDirectory resolve the target
 * through readPath, which returns the directory holding an existing file or the string "0" when
 * the file is missing. Callers treat "0" as the not-found result: they split the requested name
 * into file and subdirectory parts and throw the project FileNotFoundException. Between lookup and
 * use, upravCestu may swap an output-dll directory for a sibling directory. The ReadFile overload
 * that takes a hash compares it with the file's MD5 through readVersion and returns the file bytes
 * only when they differ.
 */
using System;
using System.IO;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.Attribute;
using System.Security.Cryptography;
using FileNotFoundException = CYVETO.MileRio.Exceptions.FileNotFoundException;

namespace CYVETO.MileRio
{
	/// <summary>
	/// Summary description for cReadServerFile.
	/// </summary>
	[ServerSideAttribute(ServerMode.ASP)]//Jediny mozny prostredek pro zavolani metod ReadFile
	internal sealed class cReadServerFile :cBaseForSingl
	{
		
		public cReadServerFile()
		{
		}

		[MethodSinglAttribute]
		public void DeleteFromDisk(string sFileName, string sPath)
		{
			// The path is built by joining with backslashes and is always taken relative to the
			// app path, unlike readPath, which also accepts an sPath containing a colon. For
			// example, sPath "Data" and sFileName "a.txt" give "<app>\Data\a.txt".
			string path=Enviroment.GetAppPath()+"\\"+sPath+"\\"+sFileName;


			// A missing file is skipped by the Exists check, and any error from Delete is rethrown
			// unchanged to the caller.
			try
			{
				if(File.Exists(path))
					File.Delete(path);
			}
			catch(Exception )
			{
				throw;
			}
		}

		// ma mit plnou specifikaci jmena souboru i s cestou
		[MethodSinglAttribute]
		public void DeleteFromDiskFullFileName(string sFullFileName)
		{

			// A missing file is skipped, and delete errors are rethrown.
			try
			{
				if(File.Exists(sFullFileName))
					File.Delete(sFullFileName);
			}
			catch(Exception )
			{
				throw;
			}
		}
        
		// ukládá na separátní cestu, která se nemaže
		[MethodSinglAttribute]
        public void SaveToDiskToNemazat(string sFileName, string sRelPath, byte[] buffer, bool createDirectory)
        {
            // A null or empty sRelPath leaves the file directly in the
            // Enviroment.AdresarKterySeNemaze folder.
            string dirPath = Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze);
            if ( !string.IsNullOrEmpty(sRelPath) )
                dirPath = Path.Combine(dirPath, sRelPath);

            // Without createDirectory, a missing directory makes the FileStream constructor throw
            // DirectoryNotFoundException.
            if (createDirectory)
            {
                if ( !Directory.Exists(dirPath) )
                {
                    Directory.CreateDirectory(dirPath);
                }
            }

            // FileMode.Create truncates an existing file or creates a new one.
            FileStream oFile=new FileStream(Path.Combine(dirPath,sFileName),FileMode.Create,FileAccess.Write);
            BinaryWriter oWriter=new BinaryWriter(oFile);

            try
            {
                oWriter.Write(buffer);
            }
            finally
            {
                oWriter.Close();
			    oFile.Close();
			    buffer=null;
            }
		}

		[MethodSinglAttribute]
		public void SaveToDisk(string sFileName,string sPath,byte[] buffer)
		{
			// Passes false, so the file must already exist: readPath only finds existing files.
			SaveToDisk(sFileName,sPath,buffer, false);
		}

		// pridana moznost vytvoreni adresara
		[MethodSinglAttribute]
		public void SaveToDisk(string sFileName,string sPath,byte[] buffer, bool createDirectory)
		{
			// "0" is the value readPath returns for a missing file. The createDirectory branch
			// always replaces it with a real directory.
			string path="0";
            string dir;
			// With createDirectory, the directory is created if needed and used as is, so new
			// files can be written. Otherwise readPath returns a directory only if the file
			// already exists, so this branch can only overwrite files.
			if(createDirectory)
			{
                dir = Enviroment.GetAppPath()+"\\"+sPath;
                if ( !Directory.Exists(dir) )
                    Directory.CreateDirectory(dir);
                path = dir;
			}
			else
				path=readPath(sFileName,sPath);
			
			// upravCestu never matches the "0" value, because "0" ends with neither output-dll
			// name, so the not-found check below still works.
			upravCestu(ref sFileName, ref path);

			if(path=="0")
			{
				FileNotFoundException ex=new FileNotFoundException();
				string sFile="";
				string sDir="";
				// Splits the requested name on backslashes. For example, "Sub\x.rpt" reports File
				// "x.rpt" and Path "<app>\<sPath>\Sub".
				string[] txtWords=sFileName.Split(Convert.ToChar("\\"));
				if(txtWords.Length>0)
				{
					sFile=txtWords[txtWords.Length-1].ToString();
					for(int i=0;i<txtWords.Length-1;i++)
						sDir=sDir+"\\"+txtWords[i];
				}
				ex.File=sFile;
				ex.Path=Enviroment.GetAppPath()+"\\"+sPath+sDir;
				throw (ex);
			}
			else
			{
				FileStream oFile=new FileStream(path+"\\"+sFileName,FileMode.Create,FileAccess.Write);
				BinaryWriter oWriter=new BinaryWriter(oFile);
				oWriter.Write(buffer);
				oWriter.Close();
				oFile.Close();
				buffer=null;
			}
		}

		// Vraceni bytu na strane serveru
		[MethodSinglAttribute]
		public byte[] ReadFile(string sFileName,string sPath)
		{
			// This overload does not call upravCestu, so it always reads from the directory that
			// readPath found.
			string path=readPath(sFileName,sPath);


			if(path=="0")
			{
				FileNotFoundException ex=new FileNotFoundException();
				string sFile="";
				string sDir="";
				string[] txtWords=sFileName.Split(Convert.ToChar("\\"));
				if(txtWords.Length>0)
				{
					sFile=txtWords[txtWords.Length-1].ToString();
					for(int i=0;i<txtWords.Length-1;i++)
						sDir=sDir+"\\"+txtWords[i];
				}
				ex.File=sFile;
				ex.Path=Enviroment.GetAppPath()+"\\"+sPath+sDir;
				throw (ex);
			}
			else 
			{
				return readNew(path+"\\"+sFileName);
			}
		}

		
		[MethodSinglAttribute]
		public byte[] ReadFile(string sFileName,byte[] tmpHash,string sPath)
		{
			// The one-element array holding 0 is the reply when the caller's hash matches the
			// file.
			byte[] pole=new byte [1];
			pole[0]=0;
			
			string path=readPath(sFileName,sPath);
			
			// readPath checked that the file exists in the original directory. After a redirect,
			// the file is read from the alternate directory.
			upravCestu(ref sFileName, ref path);

			if(path=="0")
			{
				FileNotFoundException ex=new FileNotFoundException();
				string sFile="";
				string sDir="";
				string[] txtWords=sFileName.Split(Convert.ToChar("\\"));
				if(txtWords.Length>0)
				{
					sFile=txtWords[txtWords.Length-1].ToString();
					for(int i=0;i<txtWords.Length-1;i++)
						sDir=sDir+"\\"+txtWords[i];
				}
				ex.File=sFile;
				ex.Path=Enviroment.GetAppPath()+"\\"+sPath+sDir;
				throw (ex);
			}
			else 
			{
				// readVersion returns 0 when the hashes differ, so the whole file is sent; it
				// returns -1 when they are equal.
				if(readVersion(tmpHash,path+"\\"+sFileName)==0)
					return readNew(path+"\\"+sFileName);
				else
					return pole;
			}
		}

        /// <summary>
        /// Acts only when Enviroment.JsemNaProseku() is true and the directory ends with
        /// "outputdlls" or "OutputDlls\SablonyRPT", in any case. It switches only if the file name
        /// has no "GeneratorSestav" and the replaced directory exists. For example,
        /// "&lt;app&gt;\OutputDlls\SablonyRPT" becomes
        /// "&lt;app&gt;\CYVETOBusinessClasses\SablonyRPT". Replace is case-sensitive, so a path
        /// spelled "outputdlls" passes the test but stays unchanged.
        /// </summary>
        private static void upravCestu(ref string sFileName, ref string serverPath)
        {
            if (Enviroment.JsemNaProseku()
                && (serverPath.ToLower().EndsWith("outputdlls")
                    || serverPath.EndsWith(@"OutputDlls\SablonyRPT", StringComparison.OrdinalIgnoreCase)))
            {
                string serverPathProseku = serverPath.Replace("OutputDlls", "CYVETOBusinessClasses");
                if (sFileName.LastIndexOf("GeneratorSestav") == -1 
                    && Directory.Exists(serverPathProseku))
                    serverPath = serverPathProseku;
            }
        }

		// ==0 == neshodu hashu // ==-1 == shodu hashu
		private static int readVersion(byte[] tmpHash,string sFile)
		{
			// The whole file is loaded into memory. Convert.ToInt32 throws OverflowException for
			// files longer than int.MaxValue bytes.
			FileStream oFile=new FileStream(sFile,FileMode.Open,FileAccess.Read);
			BinaryReader oReader=new BinaryReader(oFile);
			byte[] buffer=oReader.ReadBytes(Convert.ToInt32(oReader.BaseStream.Length));
			oFile.Close();
			oReader.Close();
			MD5CryptoServiceProvider md5Hasher=new MD5CryptoServiceProvider();
			byte[] tHash=md5Hasher.ComputeHash(buffer);


			bool stejne=false;
			// Hashes of different length count as different. Equal lengths are compared byte by
			// byte, stopping at the first mismatch.
			if (tHash.Length==tmpHash.Length)
			{
				int i=0;
				while(i<tHash.Length && tHash[i]==tmpHash[i])
					i++;
				if(i==tHash.Length)
					stejne=true;
			}

			tHash=null;
			tmpHash=null;

			if(!stejne)//hashe sou ruzny
				return 0;
			else//hashe sou stejny
				return -1;
		}

		private static byte[] readNew(string sFile)
		{
			FileStream oFile=new FileStream(sFile,FileMode.Open,FileAccess.Read);
			BinaryReader oReader=new BinaryReader(oFile);
			byte[] buffer=oReader.ReadBytes(Convert.ToInt32(oReader.BaseStream.Length));
			oFile.Close();
			oReader.Close();
			return buffer;
		}



		/// <summary>
		/// An sPath containing ':' is treated as absolute, and the app path is dropped. sRptName
		/// may include subfolders. For example, "Rpt" and "a.rpt" with "&lt;app&gt;\Rpt\a.rpt"
		/// present return "&lt;app&gt;\Rpt", and the caller appends "\a.rpt" again.
		/// </summary>
		private static string readPath(string sRptName,string sPath)
		{
			string sLast="\\";
			string fullpath=Enviroment.GetAppPath();;
			if(0 <= sPath.IndexOf(':'))
			{
				fullpath="";
				sLast="";
			}
				
			if(File.Exists(fullpath+sLast+sPath+"\\"+sRptName))
			{
				DirectoryInfo pInfo =new DirectoryInfo(fullpath+sLast+sPath+"\\"+sRptName);
				// DirectoryInfo is used only to get the normalised full name. Then "\"+sRptName is
				// cut out to leave the directory.
				return pInfo.FullName.ToString().Replace("\\"+sRptName,"");
			}
			else
				return "0";
				
		}
		
		[MethodSinglAttribute]
		public string FullNameDTD(string Name)
		{
			// Looks only in the fixed DTD subfolder and throws a plain Exception when the file is
			// missing.
			string fullName=Enviroment.GetAppPath()+"\\DTD\\"+Name;
			if(File.Exists(fullName))
			{
				return fullName;
			}
			
			else
			{
				Exception ex=new Exception("Soubor " + Name+" nebyl nalezen.");
				throw ex;
			}
		}
		
		// Obsahuje file?
		[MethodSinglAttribute]
		public bool FileExists(string sRptName,string sPath)
		{
			// Uses the same colon rule as readPath.
			string sLast="\\";
			string fullpath=Enviroment.GetAppPath();;
			if(0 <= sPath.IndexOf(':'))
			{
				fullpath="";
				sLast="";
			}
			if(File.Exists(fullpath+sLast+sPath+"\\"+sRptName))
				return true;
			else
				return false;
				
		}
		
		// Je adresar?
		[MethodSinglAttribute]
		public bool DirectoryExists(string sPath)
		{
			string sLast="\\";
			string fullpath=Enviroment.GetAppPath();;
			if(0 <= sPath.IndexOf(':'))
			{
				fullpath="";
				sLast="";
			}
			if(Directory.Exists(fullpath+sLast+sPath))
				return true;
			else
				return false;		
		}

		// Vytvoř adresar?
		[MethodSinglAttribute]
		public void DirectoryCreate(string sPath)
		{
			// Directory.CreateDirectory also creates missing parent directories and does nothing
			// if the directory already exists.
			string sLast="\\";
			string fullpath=Enviroment.GetAppPath();;
			if(0 <= sPath.IndexOf(':'))
			{
				fullpath="";
				sLast="";
			}
			Directory.CreateDirectory(fullpath+sLast+sPath);
		}
	}
}
