/*
 * Moves attachment files from a HotlineFiles folder under the application path into file
 * management storage, and gives the client helpers to save, overwrite, preview or export stored
 * files. PrevedUradovePrilohy reads cHlPriloha rows and skips those already in cFMSSouborVDB for
 * the same object and original name. For the rest it loads the owning record into the passed
 * SmallBaseObject and hands the bytes to SaveNewOrOverrideExistingFile. The save helpers forward
 * to CYVETOFileManagementSystemSingle_Proxy. ShowPreview and SaveFileHDD load a cFMSSouborVDB
 * record on the client, check a named right, then write its content to disk.
 */
using System;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.Attribute;
using System.Diagnostics;
using System.IO;

namespace CYVETO.Sys.FileManagementSystem
{
	using System.Data;
	using CYVETO.Prizpusobeni;
	using System.Windows.Forms;
	using static CYVETO.MileRio.CYVETODataCommunication;
	using static CYVETO.Prizpusobeni.CYVETOAplication;

	[ServerSide(ServerMode.LoadAndSave)]
	internal class PrevodyPrilohSingl : cBaseForSingl
	{
		/// <summary>
		/// Returns a report rather than a result. The first entry always holds the folder path, and
		/// when the folder does not exist that entry is the only one.
		/// </summary>
		[MethodSingl]
		public ExceptionCollection PrevedUradovePrilohy(DBGuid sId, SmallBaseObject jedenHotline)
		{
			string path = global::System.IO.Path.Combine(Enviroment.GetAppPath(), "HotlineFiles");
			var collection = new MileRio.ExceptionCollection();
			collection.Add(new MileRio.Exceptions.HromadnaZmenaException("Cesta k přílohám: '" + path + "'"));
			if (Directory.Exists(path))
			{
				// This counts every file in the folder, not only the ones referenced by cHlPriloha
				// rows.
				collection.Add(new MileRio.Exceptions.HromadnaZmenaException("Počet příloh k převodu v adresáři: '" + Directory.GetFiles(path).Length + "'"));

				DataTable cHlPriloha = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cHlPriloha", sId, null, null, null, null);
				collection.Add(new MileRio.Exceptions.HromadnaZmenaException("Počet příloh v databázi k převodu: '" + cHlPriloha.Rows.Count + "'"));
				// Only records bound to cHLUradovaHl are loaded. The sort order cObjectID,
				// nazevSouboru must match the order of the two-value key passed to Find below.
				DataTable cFMSSouborVDBTmp = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cFMSSouborVDB", sId, null, " vazbaNaObjekt = 'cHLUradovaHl' ", null, null);
				DataView dv = new DataView(cFMSSouborVDBTmp);
				dv.Sort = "cObjectID, nazevSouboru";


				foreach (DataRow row in cHlPriloha.Rows)
				{
					// Matches the row's cHlUradovaHL_id and original attachment name against
					// cObjectID and nazevSouboru. A result of -1 means no stored file exists yet,
					// and rows that do match are skipped without a report entry.
					int existuje = dv.Find(new object[] { row["cHlUradovaHL_id"].ToString(), row["puvodniNazevPrilohy"].ToString() });
					// The file on disk is looked up by nazevPrilohy, while the stored copy takes
					// the original name puvodniNazevPrilohy.
					string soubor = Path.Combine(path, row["nazevPrilohy"].ToString());
					if (existuje == -1)
					{
						if (File.Exists(soubor))
						{
							OneFile prilohaNaVlozeni = new OneFile();
							prilohaNaVlozeni.Buffer = File.ReadAllBytes(soubor);
							prilohaNaVlozeni.FileName = Path.GetFileName(row["puvodniNazevPrilohy"].ToString());
							// The same object is reset and reloaded for each row so the file is
							// attached to that row's cHlUradovaHL_id record.
							jedenHotline.Reset();
							jedenHotline.ServerLoad(row["cHlUradovaHL_id"].ToString());
							try
							{
								CYVETOFileManagementSystem.SaveNewOrOverrideExistingFile(jedenHotline, prilohaNaVlozeni);
							}
							catch (Exception ex)
							{
								// Only the message is kept and the loop goes on with the next row.
								collection.Add(new MileRio.Exceptions.HromadnaZmenaException(ex.Message));
							}
						}
						else
						{
							var collectionItemEx = new MileRio.Exceptions.HromadnaZmenaException("Soubor nenalezen: '" + soubor + "'");
							collection.Add(collectionItemEx);
						}
					}
				}
			}
			return collection;
		}
	}

	public class CYVETOFileManagementSystem
	{
		/// <summary>
		/// Returns the ID the proxy reports for the newly stored file.
		/// </summary>
		public static string SaveNewFile(SmallBaseObject _base, OneFile _file)
		{
			string newOneFileID = null;
			newOneFileID = CYVETOFileManagementSystemSingle_Proxy.SaveFile(_base, _file);
			return newOneFileID;
		}

		public static void OverrideExistingFile(SmallBaseObject _base, string _existingID, OneFile _file)
		{
			DBGuid sId = Session.Current.ID;

			CYVETOFileManagementSystemSingle_Proxy.OverrideExistingFile(_base, _existingID, _file);
		}

		public static void SaveNewOrOverrideExistingFile(SmallBaseObject _base, OneFile _file)
		{
			CYVETOFileManagementSystemSingle_Proxy.SaveNewOrOverrideExistingFile(_base, _file);
		}

		/// <summary>
		/// Every exception, including an access denial, is passed to CYVETOErrors.UserErrors
		/// instead of propagating to the caller.
		/// </summary>
		public static void ShowPreview(string _oneFileID, string _vazbaNaObjektPriLoadPrava)
		{
			try
			{
				string tempPath = Path.Combine(global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.LocalApplicationData), "CYVETOTemp");
				if (Directory.Exists(tempPath) == false)
					Directory.CreateDirectory(tempPath);

				cFMSSouborVDB pt = new cFMSSouborVDB(Session.Current.ID);
				// Set before ClientLoad so the value is in place when the record loads.
				pt.VazbaNaObjektPriLoadPrava = _vazbaNaObjektPriLoadPrava;
				pt = (cFMSSouborVDB)pt.ClientLoad(_oneFileID);


				// The "preview" right is checked only after loading; the thrown denial is caught
				// below and reported.
				if (
					 pt.IsAccessDeny("preview", SmallBaseObject.CheckRightsEnum.Other))
					throw new AccessDeniedException("Chyba: Přístup odmítnut.");

				// GetFileName drops any directory part of the stored name, so the copy lands
				// directly in tempPath.
				string path = Path.Combine(tempPath, Path.GetFileName(pt.NazevSouboru.ToString()));

				// An older copy with the same name is removed first, so the opened file always
				// holds the content just loaded.
				if (File.Exists(path))
					File.Delete(path);

				File.WriteAllBytes(path, pt.ObsahSouboru);

				Process.Start(path);
			}
			catch (Exception e1)
			{
				CYVETOErrors.UserErrors(e1, Session.Current.ID, Session.Current.LoginName);			
			}
		}

		/// <summary>
		/// Writes the stored content to a path the user picks, after checking the "saveHDD" right.
		/// </summary>
		public static void SaveFileHDD(string _oneFileID)
		{
			try
			{
				cFMSSouborVDB pt = new cFMSSouborVDB(Session.Current.ID);
				pt = (cFMSSouborVDB)pt.ClientLoad(_oneFileID);

				if (
					 pt.IsAccessDeny("saveHDD", SmallBaseObject.CheckRightsEnum.Other))
					throw new AccessDeniedException("Chyba: Přístup odmítnut.");

				Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog();
				sfd.Title = "Uložení přílohy";
				sfd.FileName = pt.NazevSouboru.ToString();

				sfd.RestoreDirectory = true;
				// ShowDialog returns a nullable bool. Only an explicit true writes the file;
				// cancel or null does nothing.
				bool? dialogResult = sfd.ShowDialog();
				if (dialogResult.HasValue == true && dialogResult.Value == true)
				{
					string path = sfd.FileName;
					if (File.Exists(path))
						File.Delete(path);

					File.WriteAllBytes(path, pt.ObsahSouboru);
				}
			}
			catch (Exception e1)
			{
				CYVETOErrors.UserErrors(e1, Session.Current.ID, Session.Current.LoginName);			
			}
		}
	}
}
