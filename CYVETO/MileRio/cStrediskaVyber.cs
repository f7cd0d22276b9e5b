/*
 * Holds one record with cislo, nazev, sestava and two guid references. ServerLoad fills the fields
 * from the first row of the dataset that LoadDataset returns. ServerSave copies the fields into
 * the row given by FillEmpty and passes the dataset to SaveDataSet. Each property getter returns
 * the type's AccessDeny value when IsAccessRead fails. Each setter ignores the new value when
 * IsAccessWrite fails.
 */
using System;
using System.Data;

namespace CYVETO.MileRio
{
	[Serializable]
	public class cStrediskaVyber : SmallBaseObject
	{
		private DBString cislo;
		private DBString nazev;
		private DBString sestava;
		private DBGuid cStredisko_id;
		private DBGuid cUzivatel_id;


		public cStrediskaVyber(DBGuid sId) : base(sId)
		{
		}

		public override string SQLObjectName
		{
			get{return "cStrediskaVyberObj";}
		}

		public override void ServerLoad(string Guid)
		{
			DataSet ds=LoadDataset(Guid);
			// Assumes at least one row; an empty result throws when Rows[0] is read.
			ID=ds.Tables[0].Rows[0]["id"].ToString();
			cislo=(DBString)ds.Tables[0].Rows[0]["cislo"].ToString();
			nazev=(DBString)ds.Tables[0].Rows[0]["nazev"].ToString();
			sestava=(DBString)ds.Tables[0].Rows[0]["sestava"].ToString();
			cStredisko_id=(DBGuid)ds.Tables[0].Rows[0]["cStredisko_id"].ToString();
			cUzivatel_id=(DBGuid)ds.Tables[0].Rows[0]["cUzivatel_id"].ToString();

		}

		public override void ServerSave()
		{
			DataSet ds=FillEmpty();
			DataRow row=ds.Tables[0].Rows[0];

			// Reads the backing fields directly, bypassing the access checks done by the
			// properties.
			row["cislo"]=cislo.Value;
			row["nazev"]=nazev.Value;
			row["sestava"]=sestava.Value;
			row["cStredisko_id"]=cStredisko_id.Value;
			row["cUzivatel_id"]=cUzivatel_id.Value;

			base.SaveDataSet(ds);
		}

		public DBString Cislo
		{
			get	{return (IsAccessRead("cislo")) ? cislo : (DBString)DBString.AccessDeny;}
			set {if(IsAccessWrite("cislo"))cislo=value;}
		}

		public DBString Nazev
		{
			get	{return (IsAccessRead("nazev")) ? nazev : (DBString)DBString.AccessDeny;}
			set {if(IsAccessWrite("nazev"))nazev=value;}
		}

		public DBString Sestava
		{
			get {return (IsAccessRead("sestava")) ? sestava : (DBString)DBString.AccessDeny;}
			set {if(IsAccessWrite("sestava"))sestava=value;}
		}

		public DBGuid CStredisko_id
		{
			get {return (IsAccessRead("cStredisko_id")) ? cStredisko_id : (DBGuid)DBGuid.AccessDeny;}
			set {if(IsAccessWrite("cStredisko_id"))cStredisko_id=value;}
		}

		public DBGuid CUzivatel_id
		{
			get {return (IsAccessRead("cUzivatel_id")) ? cUzivatel_id : (DBGuid)DBGuid.AccessDeny;}
			set {if(IsAccessWrite("cUzivatel_id"))cUzivatel_id=value;}
		}

	}
}
