using System.Data;
using System.IO;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Přenos uživatelů mezi databázemi: Export vrátí vybrané uživatele jako XML (se schématem),
	/// Import je z takového XML uloží.
	/// </summary>
	[ServerSide(ServerMode.Regular)]
	public class cUzivatelPrenosSingl : cBaseForSingl
	{
		[MethodSingl]
		public string Export(string where, DBGuid sessionId)
		{
			DataTable tab = cBaseDataCommunication.VratTabulkuZSQL(new cUzivatel(sessionId).SQLObjectName, sessionId, where);
			if (string.IsNullOrEmpty(tab.TableName))
				tab.TableName = "cUzivatel";
			StringWriter sw = new StringWriter();
			tab.WriteXml(sw, XmlWriteMode.WriteSchema);
			return sw.ToString();
		}

		[MethodSingl]
		public UzivatelImportResult Import(string xml, DBGuid sessionId)
		{
			DataTable tab = new DataTable();
			tab.ReadXml(new StringReader(xml));
			new cUzivatel(sessionId).ServerUlozDataZTabulky(tab);
			UzivatelImportResult vysledek = new UzivatelImportResult();
			vysledek.Pocet = tab.Rows.Count;
			return vysledek;
		}
	}
}
