/*
 * Maps one row of the cSestavySeznam database object onto typed fields and back, and guards every
 * public property with per-column read and write rights. Loading copies each DataRow column into
 * its private field, and saving copies each field's Value back into the column of the same name.
 * Both directions use the fields directly, so the rights checks in the properties never block
 * loading or saving. The properties check IsAccessRead and IsAccessWrite with the column name as
 * key, and the Properties enum numbers the same columns for selective loading in the other partial
 * part.
 */
namespace CYVETO.MileRio{
	/// <summary>
	/// Tridni trida pro kolekci objektu cSestavySeznam.
	/// </summary>
	[System.Serializable()]
	public partial class cSestavySeznam : SmallHistoricObject
	{
		#region *** Promenne ***
		/// <summary>
		/// Each field holds one column of the same name; the name string also serves as the
		/// access-right key in its property.
		/// </summary>
		private DBString kodSestava;
		private DBString kodModul;
		private DBString poradi;
		private DBGuid idParent;
		private DBString text;
		private DBString uzivatelskyText;
		private DBString pathRpt;
		private DBString iDproc;
		private DBString cisloSestavy;
		/// <summary>
		/// Three boolean fields start as false, so they hold a value even before any row is loaded;
		/// userDefined and web get no initializer.
		/// </summary>
		private DBBool obecnaSestava=(DBBool)false;
		private DBString guidProPravo;
		private DBString oIDoplnSestavuClassName;
		private DBString oIDoplnSestavuDllName;
		private DBBool portrait=(DBBool)false;
		private DBBool posilatParametr=(DBBool)false;
		private DBString sideProcesing;
		private DBBool userDefined;
		private DBGuid cSestavySeznam_id_filter;
		private DBBool web;
		#endregion
		#region *** Vlastnosti ***
		#region >>> Standard vlastnosti <<<
		/// <summary>
		/// GetRecordsCount passes this name as the object to count rows in, so it must stay equal
		/// to the database object name.
		/// </summary>
		public override string SQLObjectName { get { return "cSestavySeznam"; } }
		#endregion
		#region >>> Vlastnosti pro SQl joiny <<<
		#endregion
		#region >>> Vlastnosti dedi z Persisten <<<
		/// <summary>
		/// Fields are assigned directly rather than through the properties, so a row loads fully
		/// even for columns the current user may not read or write.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr) 
		{
			// Every column goes through ToString() and then the explicit cast to DBString, DBGuid
			// or DBBool, so GUID and boolean parsing happens inside those casts. The names match
			// FillDataRowFromPropertiesBeforeSaveMDA and the access keys, and a column missing
			// from the row makes the DataRow indexer throw.
			kodSestava = (DBString)dr["kodSestava"].ToString();			kodModul = (DBString)dr["kodModul"].ToString();			poradi = (DBString)dr["poradi"].ToString();			idParent = (DBGuid)dr["idParent"].ToString();			text = (DBString)dr["text"].ToString();			uzivatelskyText = (DBString)dr["uzivatelskyText"].ToString();			pathRpt = (DBString)dr["pathRpt"].ToString();			iDproc = (DBString)dr["iDproc"].ToString();			cisloSestavy = (DBString)dr["cisloSestavy"].ToString();			obecnaSestava = (DBBool)dr["obecnaSestava"].ToString();			guidProPravo = (DBString)dr["guidProPravo"].ToString();			oIDoplnSestavuClassName = (DBString)dr["oIDoplnSestavuClassName"].ToString();			oIDoplnSestavuDllName = (DBString)dr["oIDoplnSestavuDllName"].ToString();			portrait = (DBBool)dr["portrait"].ToString();			posilatParametr = (DBBool)dr["posilatParametr"].ToString();			sideProcesing = (DBString)dr["sideProcesing"].ToString();			userDefined = (DBBool)dr["userDefined"].ToString();			cSestavySeznam_id_filter = (DBGuid)dr["cSestavySeznam_id_filter"].ToString();			web = (DBBool)dr["web"].ToString();		}
		/// <summary>Metoda plni DataRow daty z propertes tridy.</summary>		
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr) 
		{
			// This reverses the load: all 19 fields are written, with no rights check, to the
			// same-named columns. Adding a column means adding a field, both fill methods, a
			// property and a Properties member.
			dr["kodSestava"]= kodSestava.Value;			dr["kodModul"]= kodModul.Value;			dr["poradi"]= poradi.Value;			dr["idParent"]= idParent.Value;			dr["text"]= text.Value;			dr["uzivatelskyText"]= uzivatelskyText.Value;			dr["pathRpt"]= pathRpt.Value;			dr["iDproc"]= iDproc.Value;			dr["cisloSestavy"]= cisloSestavy.Value;			dr["obecnaSestava"]= obecnaSestava.Value;			dr["guidProPravo"]= guidProPravo.Value;			dr["oIDoplnSestavuClassName"]= oIDoplnSestavuClassName.Value;			dr["oIDoplnSestavuDllName"]= oIDoplnSestavuDllName.Value;			dr["portrait"]= portrait.Value;			dr["posilatParametr"]= posilatParametr.Value;			dr["sideProcesing"]= sideProcesing.Value;			dr["userDefined"]= userDefined.Value;			dr["cSestavySeznam_id_filter"]= cSestavySeznam_id_filter.Value;			dr["web"]= web.Value;		}
		#endregion
		/// <summary>Indikuje zda trida predstavuje modelovany objekt. V generovane tride je vzdy true!</summary>
		public override bool JeToModelovanyObjekt { get { return true; }} 
		#region >>> Indexery <<<
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CKODSESTAVA.</summary>
		public DBString KodSestava 
		{
			set
			{
				// The write is refused with an exception only when all three hold: no write right,
				// the value is not the AccessDeny sentinel, and it differs from the stored value.
				// Example: a user without rights reads AccessDeny and assigns it back, or
				// re-assigns the unchanged value; neither throws, and the field stays as it was.
				if(!IsAccessWrite("kodSestava") && value!=(DBString)DBString.AccessDeny && !kodSestava.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/kodSestava)");
				}
				else if(IsAccessWrite("kodSestava"))
				{
					kodSestava = value;
				}
			}
			// Readers without the right get the AccessDeny sentinel instead of the stored value,
			// which is why the setter accepts that sentinel back.
			get
			{
				if(IsAccessRead("kodSestava")) return kodSestava;
				else return (DBString)DBString.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CKODMODUL.</summary>
		public DBString KodModul 
		{
			set
			{
				// Same three-part rule as KodSestava, keyed by "kodModul".
				if(!IsAccessWrite("kodModul") && value!=(DBString)DBString.AccessDeny && !kodModul.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/kodModul)");
				}
				else if(IsAccessWrite("kodModul"))
				{
					kodModul = value;
				}
			}
			get
			{
				if(IsAccessRead("kodModul")) return kodModul;
				else return (DBString)DBString.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CPORADI.</summary>
		public DBString Poradi 
		{
			set
			{
				if(!IsAccessWrite("poradi") && value!=(DBString)DBString.AccessDeny && !poradi.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/poradi)");
				}
				else if(IsAccessWrite("poradi"))
				{
					poradi = value;
				}
			}
			get
			{
				if(IsAccessRead("poradi")) return poradi;
				else return (DBString)DBString.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CIDPARENT.</summary>
		public DBGuid IdParent 
		{
			set
			{
				// The Guid-typed properties follow the same rule, with DBGuid.AccessDeny as the
				// sentinel that readers without rights get and may write back.
				if(!IsAccessWrite("idParent") && value!=(DBGuid)DBGuid.AccessDeny && !idParent.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/idParent)");
				}
				else if(IsAccessWrite("idParent"))
				{
					idParent = value;
				}
			}
			get
			{
				// A caller cannot tell a denied read from a stored value except by comparing with
				// DBGuid.AccessDeny.
				if(IsAccessRead("idParent")) return idParent;
				else return (DBGuid)DBGuid.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CTEXT.</summary>
		public DBString Text 
		{
			set
			{
				if(!IsAccessWrite("text") && value!=(DBString)DBString.AccessDeny && !text.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/text)");
				}
				else if(IsAccessWrite("text"))
				{
					text = value;
				}
			}
			get
			{
				if(IsAccessRead("text")) return text;
				else return (DBString)DBString.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CUZIVATELSKYTEXT.</summary>
		public DBString UzivatelskyText 
		{
			set
			{
				if(!IsAccessWrite("uzivatelskyText") && value!=(DBString)DBString.AccessDeny && !uzivatelskyText.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/uzivatelskyText)");
				}
				else if(IsAccessWrite("uzivatelskyText"))
				{
					uzivatelskyText = value;
				}
			}
			get
			{
				if(IsAccessRead("uzivatelskyText")) return uzivatelskyText;
				else return (DBString)DBString.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CPATHRPT.</summary>
		public DBString PathRpt 
		{
			set
			{
				if(!IsAccessWrite("pathRpt") && value!=(DBString)DBString.AccessDeny && !pathRpt.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/pathRpt)");
				}
				else if(IsAccessWrite("pathRpt"))
				{
					pathRpt = value;
				}
			}
			get
			{
				if(IsAccessRead("pathRpt")) return pathRpt;
				else return (DBString)DBString.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CIDPROC.</summary>
		public DBString IDproc 
		{
			set
			{
				if(!IsAccessWrite("iDproc") && value!=(DBString)DBString.AccessDeny && !iDproc.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/iDproc)");
				}
				else if(IsAccessWrite("iDproc"))
				{
					iDproc = value;
				}
			}
			get
			{
				if(IsAccessRead("iDproc")) return iDproc;
				else return (DBString)DBString.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CCISLOSESTAVY.</summary>
		public DBString CisloSestavy 
		{
			set
			{
				if(!IsAccessWrite("cisloSestavy") && value!=(DBString)DBString.AccessDeny && !cisloSestavy.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/cisloSestavy)");
				}
				else if(IsAccessWrite("cisloSestavy"))
				{
					cisloSestavy = value;
				}
			}
			get
			{
				if(IsAccessRead("cisloSestavy")) return cisloSestavy;
				else return (DBString)DBString.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CBIT.</summary>
		public DBBool ObecnaSestava 
		{
			set
			{
				// Boolean properties use DBBool.AccessDeny as the sentinel; a refused write still
				// throws only when the new value differs from the stored one.
				if(!IsAccessWrite("obecnaSestava") && value!=(DBBool)DBBool.AccessDeny && !obecnaSestava.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/obecnaSestava)");
				}
				else if(IsAccessWrite("obecnaSestava"))
				{
					obecnaSestava = value;
				}
			}
			get
			{
				if(IsAccessRead("obecnaSestava")) return obecnaSestava;
				else return (DBBool)DBBool.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CGUIDPROPRAVO.</summary>
		public DBString GuidProPravo 
		{
			set
			{
				if(!IsAccessWrite("guidProPravo") && value!=(DBString)DBString.AccessDeny && !guidProPravo.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/guidProPravo)");
				}
				else if(IsAccessWrite("guidProPravo"))
				{
					guidProPravo = value;
				}
			}
			get
			{
				if(IsAccessRead("guidProPravo")) return guidProPravo;
				else return (DBString)DBString.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties COIDOPLNSESTAVUCLASSNAME.</summary>
		public DBString OIDoplnSestavuClassName 
		{
			set
			{
				if(!IsAccessWrite("oIDoplnSestavuClassName") && value!=(DBString)DBString.AccessDeny && !oIDoplnSestavuClassName.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/oIDoplnSestavuClassName)");
				}
				else if(IsAccessWrite("oIDoplnSestavuClassName"))
				{
					oIDoplnSestavuClassName = value;
				}
			}
			get
			{
				if(IsAccessRead("oIDoplnSestavuClassName")) return oIDoplnSestavuClassName;
				else return (DBString)DBString.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties COIDOPLNSESTAVUDLLNAME.</summary>
		public DBString OIDoplnSestavuDllName 
		{
			set
			{
				if(!IsAccessWrite("oIDoplnSestavuDllName") && value!=(DBString)DBString.AccessDeny && !oIDoplnSestavuDllName.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/oIDoplnSestavuDllName)");
				}
				else if(IsAccessWrite("oIDoplnSestavuDllName"))
				{
					oIDoplnSestavuDllName = value;
				}
			}
			get
			{
				if(IsAccessRead("oIDoplnSestavuDllName")) return oIDoplnSestavuDllName;
				else return (DBString)DBString.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CPORTRAIT.</summary>
		public DBBool Portrait 
		{
			set
			{
				if(!IsAccessWrite("portrait") && value!=(DBBool)DBBool.AccessDeny && !portrait.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/portrait)");
				}
				else if(IsAccessWrite("portrait"))
				{
					portrait = value;
				}
			}
			get
			{
				if(IsAccessRead("portrait")) return portrait;
				else return (DBBool)DBBool.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CPOSILATPARAMETR.</summary>
		public DBBool PosilatParametr 
		{
			set
			{
				if(!IsAccessWrite("posilatParametr") && value!=(DBBool)DBBool.AccessDeny && !posilatParametr.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/posilatParametr)");
				}
				else if(IsAccessWrite("posilatParametr"))
				{
					posilatParametr = value;
				}
			}
			get
			{
				if(IsAccessRead("posilatParametr")) return posilatParametr;
				else return (DBBool)DBBool.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CSIDEPROCESING.</summary>
		public DBString SideProcesing 
		{
			set
			{
				// Keyed by "sideProcesing", spelled as in the column name; the key must equal the
				// column string used in both fill methods.
				if(!IsAccessWrite("sideProcesing") && value!=(DBString)DBString.AccessDeny && !sideProcesing.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/sideProcesing)");
				}
				else if(IsAccessWrite("sideProcesing"))
				{
					sideProcesing = value;
				}
			}
			get
			{
				if(IsAccessRead("sideProcesing")) return sideProcesing;
				else return (DBString)DBString.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CUSERDEFINED.</summary>
		public DBBool UserDefined 
		{
			set
			{
				if(!IsAccessWrite("userDefined") && value!=(DBBool)DBBool.AccessDeny && !userDefined.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/userDefined)");
				}
				else if(IsAccessWrite("userDefined"))
				{
					userDefined = value;
				}
			}
			get
			{
				if(IsAccessRead("userDefined")) return userDefined;
				else return (DBBool)DBBool.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CCSESTAVYSEZAMIDFILTER.</summary>
		public DBGuid CSestavySeznam_id_filter 
		{
			set
			{
				// The key equals the column name "cSestavySeznam_id_filter", which also names this
				// field.
				if(!IsAccessWrite("cSestavySeznam_id_filter") && value!=(DBGuid)DBGuid.AccessDeny && !cSestavySeznam_id_filter.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/cSestavySeznam_id_filter)");
				}
				else if(IsAccessWrite("cSestavySeznam_id_filter"))
				{
					cSestavySeznam_id_filter = value;
				}
			}
			get
			{
				if(IsAccessRead("cSestavySeznam_id_filter")) return cSestavySeznam_id_filter;
				else return (DBGuid)DBGuid.AccessDeny;
			}
		}
		/// <summary>Metoda, ktera vraci do property element S DB T PROPERT ID properties CWEB.</summary>
		public DBBool Web 
		{
			set
			{
				// The last guarded property; it follows the same refuse-or-ignore rule as all the
				// others.
				if(!IsAccessWrite("web") && value!=(DBBool)DBBool.AccessDeny && !web.Equals(value))
				{
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSestavySeznam/web)");
				}
				else if(IsAccessWrite("web"))
				{
					web = value;
				}
			}
			get
			{
				// Returns the stored flag only with read rights, otherwise DBBool.AccessDeny.
				if(IsAccessRead("web")) return web;
				else return (DBBool)DBBool.AccessDeny;
			}
		}
		#endregion
		#endregion
		#region *** Konstruktory, ciste abstraktni ***
		/// <summary>
		/// Being private, this keeps outside code from creating an instance without an sId; every
		/// helper in the other partial part builds its instance through the public constructor.
		/// </summary>
		private cSestavySeznam() { }
		/// <summary>
		/// The sId is handed to the base class, and the static helpers pass the same sId on to the
		/// SQL where-clause builder and the count query.
		/// </summary>
		public cSestavySeznam(DBGuid sId) : base(sId) { }
		#endregion
		#region *** MSS ***
		#endregion
		#region *** Vycet vlastnosti ***
		/// <summary>
		/// The numbers give one slot per column, and SetPropertiesFromDataRow passes a subset of
		/// them to pick which properties to fill from a row.
		/// </summary>
		public enum Properties : int
		{
			/// <summary>
			/// ID has no field in this class; the members that follow are numbered 1 to 19 in the
			/// same order as the fields.
			/// </summary>
			ID = 0,
			KodSestava = 1,
			KodModul = 2,
			Poradi = 3,
			IdParent = 4,
			Text = 5,
			UzivatelskyText = 6,
			PathRpt = 7,
			IDproc = 8,
			CisloSestavy = 9,
			ObecnaSestava = 10,
			GuidProPravo = 11,
			OIDoplnSestavuClassName = 12,
			OIDoplnSestavuDllName = 13,
			Portrait = 14,
			PosilatParametr = 15,
			SideProcesing = 16,
			UserDefined = 17,
			CSestavySeznam_id_filter = 18,
			/// <summary>
			/// The highest member; a new column would take the next number here, in step with the
			/// field list.
			/// </summary>
			Web = 19,
		}
		#endregion
	}
}
