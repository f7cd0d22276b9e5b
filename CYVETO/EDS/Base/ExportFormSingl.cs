/*
 * Builds a self-extracting installer on the server and returns its bytes. The installer bundles
 * the form application folder for the given project type with a data file sent by the client. All
 * work happens in a fresh temp folder under the application path. That folder has its file
 * attributes reset by SetAttributesNormal and is deleted in the finally block, whether or not the
 * build succeeded. Text templates containing "ProjektType" are filled with the enum name, so for
 * EDS "ProjektTypeformular.exe" becomes "EDSformular.exe".
 */
using System;
using System.IO;
using CYVETO.MileRio;
using System.Drawing;
using CYVETO.MileRio.Compression;

using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.EDS.Base
{

	[ServerSideAttribute(ServerMode.OneInstance)]	
	class ExportFormSingl	: cBaseForSingl
	{
		[MethodSinglAttribute()]
		public byte[] GetSFXForm( string dataFileName,byte[] dataFile, ProjektType projektType)
		{
			// Only EDS and SMVS pass, and any other project type throws before anything touches
			// the disk.
			if( projektType != ProjektType.EDS && projektType != ProjektType.SMVS )
				throw new Exception("Zadejte typ projektu EDS nebo SMVS.");

			byte[]  mem = null;
			
			// vytvori se adrasar kde se umisti sfx zip archiv
			string tempDestFromClient=Path.Combine(Path.Combine(Path.Combine(Enviroment.GetAppPath(),Enviroment.AdresarKterySeNemaze),"Temp"),"SFXProjektTypeForm_".Replace("ProjektType",projektType.ToString())+Guid.NewGuid());

			try
			{
				// The Guid suffix gives each call its own folder, for example SFXEDSForm_ followed
				// by a new Guid, so concurrent exports never share files.
				Directory.CreateDirectory(tempDestFromClient);
				// Only the name part of the client's path is kept, so "C:\data\x.eds" becomes
				// "x.eds" and is written inside the temp folder.
				dataFileName = Path.GetFileName(dataFileName);
				File.WriteAllBytes(Path.Combine(tempDestFromClient ,dataFileName),dataFile);

				SelfExtractFile sfxExe = new SelfExtractFile();
				sfxExe.CompressionLevel = CompressionLevelEnum.Level9;
				sfxExe.CompressionMethod = CompressionMethodEnum.Deflated;
                
				// The default unpack target is the archive library's Program Files placeholder
				// followed by CYVETO\EDSForm for EDS, or CYVETO\SMVSForm for SMVS.
				sfxExe.DefaultDestUnzipFolder = XceedArchiv.GetSpecialFolderPlaceholder(XceedArchiv.SpecialFolderPlaceholderEnum.ProgramFiles)+Path.DirectorySeparatorChar+"CYVETO"+Path.DirectorySeparatorChar+"ProjektTypeForm".Replace("ProjektType",projektType.ToString());
				// After unpacking, the installer runs the form executable with the quoted data
				// file name and the argument moveEDSFileToDocuments.
				sfxExe.ExecuteAfter.Add( new XceedArchiv.SFXExecuteAfter( "ProjektTypeformular.exe".Replace("ProjektType",projektType.ToString()),"\""+dataFileName+"\" moveEDSFileToDocuments"));

				// Associates the lowercased type name, eds or smvs, and also dotacniTitul, with
				// the form executable.
				sfxExe.ExtToAssociateWithExe.Add( new XceedArchiv.SFXExtensionsToAssociateWithExe(projektType.ToString().ToLower() ,"ProjektTypeformular.exe".Replace("ProjektType",projektType.ToString()),"ProjektType formulář".Replace("ProjektType",projektType.ToString())) );
				sfxExe.ExtToAssociateWithExe.Add( new XceedArchiv.SFXExtensionsToAssociateWithExe("dotacniTitul","ProjektTypeformular.exe".Replace("ProjektType",projektType.ToString()),"ProjektType formulář".Replace("ProjektType",projektType.ToString())) );

				sfxExe.StartMenuProgramGroup.Title=projektType.ToString();
				sfxExe.StartMenuProgramGroup.Items.Add(new XceedArchiv.SFXStartMenuProgramGroupItem( "ProjektTypeformular.exe".Replace("ProjektType",projektType.ToString()),"ProjektType Form".Replace("ProjektType",projektType.ToString()) ));
				
				sfxExe.SFXTitle="ProjektType Form".Replace("ProjektType",projektType.ToString());
				// The icon comes from EDSFrm.exe or SMVSFrm.exe in the type's _Formular folder,
				// and that file must exist for this call to succeed.
				sfxExe.SFXIcon=System.Drawing.Icon.ExtractAssociatedIcon(Path.Combine(Enviroment.GetAppPath()+Path.DirectorySeparatorChar+"ProjektType_Formular".Replace("ProjektType",projektType.ToString()), "ProjektTypeFrm.exe".Replace("ProjektType",projektType.ToString())));
				
				sfxExe.AddFileOrFolderToZip(Enviroment.GetAppPath()+Path.DirectorySeparatorChar+"ProjektType_Formular".Replace("ProjektType",projektType.ToString()));
				sfxExe.AddFileOrFolderToZip(Path.Combine(tempDestFromClient ,dataFileName));

				// The output is named after the data file, so x.eds yields x.exe, and it is read
				// into memory before the folder is deleted.
				sfxExe.CreateSFX(Path.Combine(tempDestFromClient ,Path.GetFileNameWithoutExtension(dataFileName)+".exe"));

				mem = File.ReadAllBytes(Path.Combine(tempDestFromClient ,Path.GetFileNameWithoutExtension(dataFileName)+".exe"));
			}
			finally
			{
				// Directory.CreateDirectory je natvrdo nastavena na Temporary,
				// proto to SetAttributesNormal s Temporary musí projít vždy
				SetAttributesNormal(tempDestFromClient);

				if( Directory.Exists(tempDestFromClient) )
					Directory.Delete(tempDestFromClient,true);
			}

			return mem;
		}


		/// <summary>
		/// Works depth first: it sets every file in path to Normal, then recurses into each
		/// subfolder; path must exist, and folder attributes themselves are left unchanged.
		/// </summary>
		public static void SetAttributesNormal(string path)
		{
			//adresář
			string[] files = Directory.GetFiles(path);
			foreach (string file in files)
				File.SetAttributes(file, FileAttributes.Normal);

			//podadresáře
			files = Directory.GetDirectories(path);
			foreach (string file in files)
				SetAttributesNormal(file);
		}
	}
}
