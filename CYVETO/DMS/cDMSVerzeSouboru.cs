namespace CYVETO.DMS
{

	/// <summary>
    /// Reprezentuje jeden fyzický soubor, respektivě jednu formu či verzi souboru.
    /// </summary>
	[System.Serializable()]
	public class cDMSVerzeSouboru: CYVETO.MileRio.SmallHistoricObject, CYVETO.Sys.FileManagementSystem.IOneFileTransportObject, CYVETO.DMS.IRepositoryVersion, CYVETO.MileRio.ITreeParent
	{
		protected CYVETO.MileRio.DBDateTime casVytvoreni;
		protected CYVETO.MileRio.DBString hash;
		protected CYVETO.MileRio.DBString hashAlgoritmus;
		protected CYVETO.MileRio.DBString charakterVerze;
		protected CYVETO.MileRio.DBString identifikaceVerzeVUlozisti;
		protected CYVETO.MileRio.DBString stav;
		protected CYVETO.MileRio.DBString typReprezentace;
		protected CYVETO.MileRio.DBString typSouboru;
		protected CYVETO.MileRio.DBString uzivatelskyKodVerze;
		protected CYVETO.MileRio.DBInt velikostSouboru;

		/// <summary>
		/// ID cDMSSoubor, do kterého soubor patří
		/// </summary>
		protected CYVETO.MileRio.DBGuid cDMSSoubor_id;

		/// <summary>
		/// ID nadřízené verze souboru (pokud je rodičem soubor, pak se nastavuje na null
		/// </summary>
		protected CYVETO.MileRio.DBGuid cDMSVerzeSouboru_id_Nadrizeny;

		/// <summary>
		/// ID datového formátu, do kterého je soubor zařazen
		/// </summary>
		protected CYVETO.MileRio.DBGuid cDMSDatovyFormat_id;

		#region WCF - FileTransport
		/// <summary>
		/// Maximální velikost objektu, který bude transportován.
		/// </summary>
		public int MaxSizeByte { get { return -1; } }

		/// <summary>
		/// Transportní obálka
		/// </summary>
		private System.Collections.Generic.List<CYVETO.Sys.FileManagementSystem.OneFile> ceo;

		/// <summary>
		/// Transportní obálka
		/// </summary>
		public System.Collections.Generic.List<CYVETO.Sys.FileManagementSystem.OneFile> TransportFiles
		{
			get { return ceo; }
			set { ceo = value; }
		}
		#endregion

        /// <summary>
        /// ID nadřazené verze souboru, pokud je nadřazená verze souboru null, pak je tento objekt jako hlavní. Implementace rozhraní pro WCF
        /// </summary>
        public string ParentID
        {
            get
            {
                // This reads through the access-checked accessor. Without read access the string
                // form of the AccessDeny marker is returned, not the stored ID.
                return CDMSVerzeSouboru_id_Nadrizeny.ToString();
            }
        }

        /// <summary>
        /// Nahraje originální soubor do ceo a případně také podepsaný soubor.
        /// </summary>
        /// <param name="fullFilePathOriginal">Plná cesta k originálnímu souboru</param>
        /// <param name="fullFilePathConvertedSigned">Plná cesta k podepsanému souboru, tento je nepovinný, pokud není zadán je ignorován</param>
        public void AddFile(string fullFilePathOriginal, string useThisFileName = null, string fullFilePathConvertedSigned = null)
        {
            // The path overload never passes original bytes, so addFile always takes the ParseFile
            // branch for it.
            addFile(fullFilePathOriginal, null, useThisFileName, fullFilePathConvertedSigned);
        }

        /// <summary>
        /// Nahraje originální soubor do ceo a případně také podepsaný soubor.
        /// </summary>
        /// <param name="fileContentOriginalBytes">Obsah originálního souboru jako pole byte</param>
        /// <param name="fileContentSignetBytes">Obsah podepsaného souboru jako pole byte, tento je nepovinný, pokud není zadán je ignorován</param>
        public void AddFile(byte[] fileContentOriginalBytes, string useThisFileName, string fileExtensionSigned = null, byte[] fileContentSignetBytes = null)
        {
            // The byte overload passes no signed-file path. Any signed content must therefore come
            // as bytes, together with its extension.
            addFile(null, fileContentOriginalBytes, useThisFileName, null, fileExtensionSigned, fileContentSignetBytes);
        }

        /// <summary>
        /// Nahraje originální soubor do ceo a případně také signované soubory
        /// </summary>
        /// <param name="fullFilePathOriginal">Plná cesta k originálnímu souboru</param>
        /// <param name="fileContentOriginalBytes">Obsah souboru, pokud se soubor načítá jako pole byte</param>
        /// <param name="fullFilePathConvertedSigned">Plná cesta k podepsanému souboru, tento je nepovinný, pokud není zadán je ignorován</param>
        /// <param name="fileExtensionSigned">Koncovka k podepsanému souboru, pokud je pak fileContentSignetBytes != null, pak je využito pole byte</param>
        /// <param name="fileContentSignedBytes">Obsah k podepsanému souboru, pokud se soubor načítá jako pole byte</param>
        private void addFile(string fullFilePathOriginal, byte[] fileContentOriginalBytes = null, string useThisFileName = null, string fullFilePathConvertedSigned = null, string fileExtensionSigned = null, byte[] fileContentSignedBytes = null)
        {
            bool? jeToSigneted = null;
            string fileExtensionSignedType = null;

            // A byte array for the signed content takes precedence over a signed-file path. Its
            // extension then comes from fileExtensionSigned rather than from the path.
            if (!string.IsNullOrWhiteSpace(fullFilePathConvertedSigned) || fileContentSignedBytes != null)
            {
                if (fileContentSignedBytes != null)
                    fileExtensionSignedType = fileExtensionSigned.Trim().Trim('.').Trim().ToLower();
                else
                    fileExtensionSignedType = System.IO.Path.GetExtension(fullFilePathConvertedSigned).Trim().Trim('.').Trim().ToLower();

                // This is true only for the extensions "sig" or "sign", and false for any other
                // signed-file extension. It stays null when no signed content is given, so OneFile
                // gets three distinct states. Example: an extension of " .SIGN " becomes "sign",
                // which yields true.
                jeToSigneted = fileExtensionSignedType == "sig" || fileExtensionSignedType == "sign";
            }

            CYVETO.Sys.FileManagementSystem.OneFile of = null;
            // Original bytes take precedence. The path is used only when fileContentOriginalBytes
            // is null.
            if (fileContentOriginalBytes != null)
                of = Sys.FileManagementSystem.OneFile.ParseBytes(useThisFileName, fileContentOriginalBytes, fileContentSignedBytes, fileExtensionSignedType, jeToSigneted);
            else
                of = Sys.FileManagementSystem.OneFile.ParseFile(fullFilePathOriginal, fullFilePathConvertedSigned, fileExtensionSignedType, jeToSigneted);

            // A non-blank useThisFileName replaces whatever name the parse step set. A blank or
            // null name keeps the parsed name.
            if (!string.IsNullOrWhiteSpace(useThisFileName))
                of.FileName = useThisFileName;

            // Every file attached here is marked Added, regardless of whether it came from a path
            // or from bytes.
            of.OneFileState = Sys.FileManagementSystem.OneFileStateEnum.Added;

            // The list is created on first use, so TransportFiles stays null until a file is
            // added. Each call appends and never replaces earlier entries.
            if (TransportFiles == null)
                TransportFiles = new System.Collections.Generic.List<Sys.FileManagementSystem.OneFile>();

            TransportFiles.Add(of);
        }

        /// <summary>
        /// Vrací podle ID datového formatu nad výstupný format typu reprezentace = Obsah_ve_vystupnim_formatu, jinak vrací puvodni digitalni format
        /// </summary>
        /// <param name="sId">Identifikace userSession</param>
        /// <param name="cDMSDatovyFormat_id">Identifikace datového formátu</param>
        /// <returns></returns>
        public static string GetTypReprezentace(CYVETO.MileRio.DBGuid sId, string cDMSDatovyFormat_id)
        {
            // The data format is loaded by its ID under the caller's session, so the result
            // depends on that session's rights.
            cDMSDatovyFormat df = cDMSDatovyFormat.GetDMSDatovyFormat(sId, cDMSDatovyFormat.Properties.ID, cDMSDatovyFormat_id);
            // Only the PovolenyVystupni flag of the data format decides the result: true gives
            // output-format content, anything else gives original digital format.
            string typReprezentace = df.PovolenyVystupni.IsTrue ? MileRio.PrevodniTabulka.cDMSVerzeSouboru.TypReprezentace.Obsah_ve_vystupnim_formatu : MileRio.PrevodniTabulka.cDMSVerzeSouboru.TypReprezentace.Obsah_v_puvodnim_digitalnim_formatu;
            return typReprezentace;
        }

        /// <summary>Private constructor of (cDMSVerzeSouboru) object.</summary>
		private cDMSVerzeSouboru()
		{
		}
	
		/// <summary>Constructor for instantiating (cDMSVerzeSouboru) object with security parameter.</summary>
		public cDMSVerzeSouboru(CYVETO.MileRio.DBGuid sId) : base(sId)
		{
			// The field is set directly rather than through the CharakterVerze setter, so this
			// default does not depend on write access. A loaded row overwrites it.
			charakterVerze = (CYVETO.MileRio.DBString)"R";
		}

		#region IBaseObject
		/// <summary>
		/// Returns (cDMSVerzeSouboru) tablename.
		/// </summary>
		public override System.String SQLObjectName
		{
			// Table name used by the standard data providers and by GetRecordsCount for the SELECT
			// COUNT query.
			get { return "cDMSVerzeSouboru"; }
		}

		///////////////////////////////////////////////////////////////////////////////////////////////
		//----------------------------SETTING PROPERTIES FROM DATAROW--------------------------------//
		///////////////////////////////////////////////////////////////////////////////////////////////
		
		/// <summary>Method for DataRow according to properties. Fill properties parametres in enum.</summary>
		public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
		{
			// This forwards to the generic base method with this class's Properties enum, so only
			// the listed columns are set.
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}
		
		/// <summary>Fills the fields from the DataRow columns with the same name after load.</summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
		{
			// Every column is read as its string form and then converted. A database null
			// therefore arrives as an empty string, and each column named here must exist in the
			// row.
			casVytvoreni = (MileRio.DBDateTime)dr["casVytvoreni"].ToString();
			hash = (MileRio.DBString)dr["hash"].ToString();
			hashAlgoritmus = (MileRio.DBString)dr["hashAlgoritmus"].ToString();
			charakterVerze = (MileRio.DBString)dr["charakterVerze"].ToString();
			identifikaceVerzeVUlozisti = (MileRio.DBString)dr["identifikaceVerzeVUlozisti"].ToString();
			stav = (MileRio.DBString)dr["stav"].ToString();
			typReprezentace = (MileRio.DBString)dr["typReprezentace"].ToString();
			typSouboru = (MileRio.DBString)dr["typSouboru"].ToString();
			uzivatelskyKodVerze = (MileRio.DBString)dr["uzivatelskyKodVerze"].ToString();
			velikostSouboru = (MileRio.DBInt)dr["velikostSouboru"].ToString();
			// The three IDs are converted from strings like the other fields, so a null parent ID
			// in the row arrives as an empty string.
			cDMSSoubor_id = (MileRio.DBGuid)dr["cDMSSoubor_id"].ToString();
			cDMSVerzeSouboru_id_Nadrizeny = (MileRio.DBGuid)dr["cDMSVerzeSouboru_id_Nadrizeny"].ToString();
			cDMSDatovyFormat_id = (MileRio.DBGuid)dr["cDMSDatovyFormat_id"].ToString();
		}

		/// <summary>
		/// Method fill Datarow (DS) from properties list with the same name.
		/// Method facilitates using method for save data in DataProviders.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
		{
			// Fields are written straight from their backing values, without the read checks the
			// public getters apply. Every field must be initialized, or .Value cannot be read.
			dr["casVytvoreni"] = casVytvoreni.Value;
			dr["hash"] = hash.Value;
			dr["hashAlgoritmus"] = hashAlgoritmus.Value;
			dr["charakterVerze"] = charakterVerze.Value;
			dr["identifikaceVerzeVUlozisti"] = identifikaceVerzeVUlozisti.Value;
			dr["stav"] = stav.Value;
			dr["typReprezentace"] = typReprezentace.Value;
			dr["typSouboru"] = typSouboru.Value;
			dr["uzivatelskyKodVerze"] = uzivatelskyKodVerze.Value;
			dr["velikostSouboru"] = velikostSouboru.Value;
			dr["cDMSSoubor_id"] = cDMSSoubor_id.Value;
			dr["cDMSVerzeSouboru_id_Nadrizeny"] = cDMSVerzeSouboru_id_Nadrizeny.Value;
			dr["cDMSDatovyFormat_id"] = cDMSDatovyFormat_id.Value;
		}

		/// <summary>Modeling object is used for ORM tools, which tables is mapping to Class with function properties.</summary>
		public override System.Boolean JeToModelovanyObjekt
		{
			// Marks this class as mapped for the ORM tooling.
			get { return true; }
		}

		/// <summary>Use standard DataProviders for editing data in DB. Must be set Data Provider, which must contain all required methods. If you need some what special, must be change required method in BuildCode part.</summary>
		public override System.Boolean UseStandard4Procedures
		{
			// Inserts, updates and deletes go through the standard data provider procedures rather
			// than custom ones.
			get { return true; }
		}
		#endregion
	
		#region STATIC
		/// <summary>List of Properties (cDMSVerzeSouboru) Use this function for Enumerate Columns List in Tree Structures.</summary>
		public enum Properties
		{
			/// <summary>Property ID - (System.Guid)</summary>
			ID,
			/// <summary>Property CasVytvoreni - (System.DateTime) Daný systém - nemusí nutně znamenat systém cDMS - je před vytvořením této Verze Souboru monitorován nějakou Třetí Stranou (Softwarem, Hardwarem, Operačním Systémem, Databází, …)</summary>
			CasVytvoreni,
			/// <summary>Property Hash - (System.String) Hash (numerický jedinečný otisk dat souboru) Verze Souboru</summary>
			Hash,
			/// <summary>Property HashAlgoritmus - (System.String) ID Číselníku hashovacích algoritmů</summary>
			HashAlgoritmus,
			/// <summary>Property CharakterVerze - (System.String) BuildCode/ResourceFiles/sql_018_nastavit_kodovy_retezce.sql</summary>
			CharakterVerze,
			/// <summary>Property IdentifikaceVerzeVUlozisti - (System.String) Textový identifikátor Verze Souboru v Úložišti, pokud je známý (unikátní identifikátor v rámci jednoho Úložiště)</summary>
			IdentifikaceVerzeVUlozisti,
			/// <summary>Property Stav - (System.String) Informace o Stavu Verze souboru z pohledu Zpracování v Evidenci</summary>
			Stav,
			/// <summary>Property TypReprezentace - (System.String) Typ reprezentace zapisovaného Obsahu:
			/// 1. Jedná se o Obsah reprezentující Vstupní Formát? Pak se jedná o “Původní digitální formát”
			/// 2. Jedná se o Obsah reprezentující Výstupní Formát? Pak se jedná o “Obsah ve výstupním formátu”</summary>
			TypReprezentace,
			/// <summary>Property TypSouboru - (System.String) BuildCode/ResourceFiles/sql_018_nastavit_kodovy_retezce.sql</summary>
			TypSouboru,
			/// <summary>Property UzivatelskyKodVerze - (System.String) Textový Identifikátor či označení Verze Souboru</summary>
			UzivatelskyKodVerze,
			/// <summary>Property VelikostSouboru - (System.Int32) Velikost předmětného Souboru v bytech. (pro více reprezentací téhož Obsahu každá Verze=Reprezentace Obsahu uvádí velikost své Reprezentace).</summary>
			VelikostSouboru,
			/// <summary>Property CDMSSoubor_id - (System.Guid) ID cDMSSoubor, do kterého soubor patří</summary>
			CDMSSoubor_id,
			/// <summary>Property CDMSVerzeSouboru_id_Nadrizeny - (System.Guid) ID nadřízené verze souboru (pokud je rodičem soubor, pak se nastavuje na null</summary>
			CDMSVerzeSouboru_id_Nadrizeny,
			/// <summary>Property CDMSDatovyFormat_id - (System.Guid) ID datového formátu, do kterého je soubor zařazen</summary>
			CDMSDatovyFormat_id
		}
		
		/// <summary>Define method for load list of objects. You have to fill (sId MileRio security identifier) and optionally the SQL where clause with its parameters.</summary>
		/// <returns></returns>
		public static System.Collections.Generic.List<cDMSVerzeSouboru> LoadToList(MileRio.DBGuid sId, System.String _where = null, MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// A throwaway instance carries the session ID into the instance loader. Its own field
			// values play no part in the query.
			return (new cDMSVerzeSouboru(sId)).LoadToList<cDMSVerzeSouboru>(_where, _addp);
		}

		/// <summary>Define method for load list of objects. You have to fill (sId MileRio security identifier ) and (dataTable which contains defined columns by object).</summary>
		/// <returns></returns>
		public static System.Collections.Generic.List<cDMSVerzeSouboru> LoadToList(MileRio.DBGuid sId, System.Data.DataTable dataTable)
		{
			// The DataTable must contain the columns this object maps.
			return (new cDMSVerzeSouboru(sId)).LoadToList<cDMSVerzeSouboru>(dataTable);
		}
		
		/// <summary>Define method for load list of objects. You have to fill (sId MileRio security identifier) and (expression, which evaluates ORM - object CRUD mapping). SQL command translator iterate value parameters or explicit enumerate parameters. The all of function expressions result with SQL commands and parameters in runtime.</summary>
		/// <example>List<cBaseObject> list = cBaseObject.LoadToList(sId, po => po.TableName == "SomeName");</example>
		/// <returns></returns>
		public static System.Collections.Generic.List<cDMSVerzeSouboru> LoadToList(MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cDMSVerzeSouboru, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The expression is translated into a SQL WHERE clause. Its values are added to _addp,
			// which is created or extended by reference, and then passed on with the clause.
			string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp);
			return (new cDMSVerzeSouboru(sId)).LoadToList<cDMSVerzeSouboru>(_where, _addp);
		}
		
		/// <summary>Define method for get count query. You have to fill (sId MileRio security identifier ) and (expression, which evaluates ORM - object CRUD mapping). SQL command translator iterate value parameters or explicit enumerate parameters. The all of function expression result SQL commands and parameters in runtime.</summary>
		/// <example>int count = cBaseObject.GetRecordsCount(sId, po => po.TableName == "SomeName");</example>
		public static System.Int32 GetRecordsCount(MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cDMSVerzeSouboru, bool>> expression, MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// The same translation as in LoadToList. The parameters collected here go into the
			// count query.
			string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
			return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr((new cDMSVerzeSouboru(sId)).SQLObjectName, sId, _where, parameters);
		}
		
		/// <summary>Define method for check exists some records.  You have to fill (sId MileRio security identifier) and (expression, which evaluates ORM - object CRUD mapping). SQL command translator iterate value parameters or explicit enumerate parameters. The all of function expression result SQL commands and parameters in runtime.</summary>
		/// <example>boolean exist = cBaseObject.ExistsRecords(sId, po => po.TableName == "SomeName");</example>
		public static System.Boolean ExistsRecords(MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cDMSVerzeSouboru, bool>> expression, MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// Runs a full count rather than stopping at the first match. Any count above zero
			// means records exist.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		
		/// <summary>Define method for get a single object or null. You have to fill (sId MileRio security identifier ) and (expression, which evaluates ORM - object CRUD mapping). SQL command translator iterate value parameters or explicit enumerate parameters. The all of function expression result SQL commands and parameters in runtime.</summary>
		/// <example>cBaseObject bo = cBaseObject.GetSingleOrNull(sId, po => po.TableName == "SomeName");</example>
		/// <returns></returns>
		public static cDMSVerzeSouboru GetSingleOrNull(MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cDMSVerzeSouboru, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, System.String textProViceZaznamuOnlyMessageBoxException = null)
		{
			// The message text is handed to the base method, which uses it when more than one
			// record matches.
			string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
			return (new cDMSVerzeSouboru(sId)).GetSingleOrNull<cDMSVerzeSouboru>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}
		
		/// <summary>Define method for get a object. You have to fill (sId MileRio security identifier) and (expression, which evaluates ORM - object CRUD mapping). SQL command translator iterate value parameters or explicit enumerate parameters. The all of function expression result SQL commands and parameters in runtime.</summary>
		/// <example>cBaseObject bo = cBaseObject.GetSingle(sId, po => po.TableName == "SomeName");</example>
		/// <returns></returns>
		public static cDMSVerzeSouboru GetSingle(MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cDMSVerzeSouboru, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, System.String textProViceZaznamuOnlyMessageBoxException = null, System.String textProNullOnlyMessageBoxException = null)
		{
			// Like GetSingleOrNull, but also takes a message for when no record matches.
			string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
			return (new cDMSVerzeSouboru(sId)).GetSingle<cDMSVerzeSouboru>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		#endregion STATIC

		#region Accessors
		/// <summary>Cas vytvoření verze bez ohledu na to co má datum ve formátu UK (DateCreated, Created and so on). Daný systém - nemusí nutně znamenat systém cDMS - je před vytvořením této Verze Souboru monitorován nějakou Třetí Stranou (Softwarem, Hardwarem, Operačním Systémem, Databází, …).</summary>
		public CYVETO.MileRio.DBDateTime CasVytvoreni
		{
			set
			{ CYVETO.MileRio.DBBool __internalValidationSetAccess = (CYVETO.MileRio.DBBool)(!this.IsAccessWrite("casVytvoreni")); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(value != MileRio.DBDateTime.AccessDeny); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(casVytvoreni.Equals(value) == false); if (__internalValidationSetAccess) { throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSVerzeSouboru/casVytvoreni)"); } if (this.IsAccessWrite("casVytvoreni")) { this.casVytvoreni = value; }}
			// Without read access the AccessDeny marker is returned instead of the stored value,
			// so callers must not treat the result as real data. The other getters follow the same
			// rule.
			get { return this.IsAccessRead("casVytvoreni") ? casVytvoreni : (CYVETO.MileRio.DBDateTime)CYVETO.MileRio.DBDateTime.AccessDeny; }
		}

		/// <summary>Hash (numerický jedinečný otisk dat souboru) verze souboru.</summary>
		public CYVETO.MileRio.DBString Hash
		{
			set
			{ CYVETO.MileRio.DBBool __internalValidationSetAccess = (CYVETO.MileRio.DBBool)(!this.IsAccessWrite("hash")); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(value != MileRio.DBString.AccessDeny); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(hash.Equals(value) == false); if (__internalValidationSetAccess) { throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSVerzeSouboru/hash)"); } if (this.IsAccessWrite("hash")) { this.hash = value; }}
			get { return this.IsAccessRead("hash") ? hash : (CYVETO.MileRio.DBString)CYVETO.MileRio.DBString.AccessDeny; }
		}

		/// <summary>ID Číselníku hashovacích algoritmů.</summary>
		public CYVETO.MileRio.DBString HashAlgoritmus
		{
			set
			{ CYVETO.MileRio.DBBool __internalValidationSetAccess = (CYVETO.MileRio.DBBool)(!this.IsAccessWrite("hashAlgoritmus")); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(value != MileRio.DBString.AccessDeny); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(hashAlgoritmus.Equals(value) == false); if (__internalValidationSetAccess) { throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSVerzeSouboru/hashAlgoritmus)"); } if (this.IsAccessWrite("hashAlgoritmus")) { this.hashAlgoritmus = value; }}
			get { return this.IsAccessRead("hashAlgoritmus") ? hashAlgoritmus : (CYVETO.MileRio.DBString)CYVETO.MileRio.DBString.AccessDeny; }
		}

		/// <summary>Obsahuje jednoznačné Označení Charakteru Verze (bez textových parametrů).</summary>
		public CYVETO.MileRio.DBString CharakterVerze
		{
			set
			{ CYVETO.MileRio.DBBool __internalValidationSetAccess = (CYVETO.MileRio.DBBool)(!this.IsAccessWrite("charakterVerze")); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(value != MileRio.DBString.AccessDeny); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(charakterVerze.Equals(value) == false); if (__internalValidationSetAccess) { throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSVerzeSouboru/charakterVerze)"); } if (this.IsAccessWrite("charakterVerze")) { this.charakterVerze = value; }}
			get { return this.IsAccessRead("charakterVerze") ? charakterVerze : (CYVETO.MileRio.DBString)CYVETO.MileRio.DBString.AccessDeny; }
		}

		/// <summary>Textový identifikátor verze souboru v úložišti, pokud je znamý (unikátní identifikátor v rámci jednoho Úložiště).</summary>
		public CYVETO.MileRio.DBString IdentifikaceVerzeVUlozisti
		{
			set
			{ CYVETO.MileRio.DBBool __internalValidationSetAccess = (CYVETO.MileRio.DBBool)(!this.IsAccessWrite("identifikaceVerzeVUlozisti")); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(value != MileRio.DBString.AccessDeny); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(identifikaceVerzeVUlozisti.Equals(value) == false); if (__internalValidationSetAccess) { throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSVerzeSouboru/identifikaceVerzeVUlozisti)"); } if (this.IsAccessWrite("identifikaceVerzeVUlozisti")) { this.identifikaceVerzeVUlozisti = value; }}
			get { return this.IsAccessRead("identifikaceVerzeVUlozisti") ? identifikaceVerzeVUlozisti : (CYVETO.MileRio.DBString)CYVETO.MileRio.DBString.AccessDeny; }
		}

		/// <summary>Informace o Stavu Verze souboru z pohledu Zpracování v Evidenci.</summary>
		public CYVETO.MileRio.DBString Stav
		{
			set
			{ CYVETO.MileRio.DBBool __internalValidationSetAccess = (CYVETO.MileRio.DBBool)(!this.IsAccessWrite("stav")); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(value != MileRio.DBString.AccessDeny); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(stav.Equals(value) == false); if (__internalValidationSetAccess) { throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSVerzeSouboru/stav)"); } if (this.IsAccessWrite("stav")) { this.stav = value; }}
			get { return this.IsAccessRead("stav") ? stav : (CYVETO.MileRio.DBString)CYVETO.MileRio.DBString.AccessDeny; }
		}

		/// <summary>Typ reprezentace zapisovaného Obsahu:
		/// 1. Jedná se o Obsah reprezentující Vstupní Formát? Pak se jedná o “Původní digitální formát”
		/// 2. Jedná se o Obsah reprezentující Výstupní Formát? Pak se jedná o “Obsah ve výstupním formátu”.</summary>
		public CYVETO.MileRio.DBString TypReprezentace
		{
			set
			{ CYVETO.MileRio.DBBool __internalValidationSetAccess = (CYVETO.MileRio.DBBool)(!this.IsAccessWrite("typReprezentace")); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(value != MileRio.DBString.AccessDeny); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(typReprezentace.Equals(value) == false); if (__internalValidationSetAccess) { throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSVerzeSouboru/typReprezentace)"); } if (this.IsAccessWrite("typReprezentace")) { this.typReprezentace = value; }}
			get { return this.IsAccessRead("typReprezentace") ? typReprezentace : (CYVETO.MileRio.DBString)CYVETO.MileRio.DBString.AccessDeny; }
		}

		/// <summary>Odkaz do Zásobníku pro Typy Souborů na Datový Typ na Filesystému (textový formát v ASCII HexaDecimal (48-57 0..9, 65-70 A..F)), zjištěný při plnění databáze Souborem.</summary>
		public CYVETO.MileRio.DBString TypSouboru
		{
			set
			{ CYVETO.MileRio.DBBool __internalValidationSetAccess = (CYVETO.MileRio.DBBool)(!this.IsAccessWrite("typSouboru")); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(value != MileRio.DBString.AccessDeny); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(typSouboru.Equals(value) == false); if (__internalValidationSetAccess) { throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSVerzeSouboru/typSouboru)"); } if (this.IsAccessWrite("typSouboru")) { this.typSouboru = value; }}
			get { return this.IsAccessRead("typSouboru") ? typSouboru : (CYVETO.MileRio.DBString)CYVETO.MileRio.DBString.AccessDeny; }
		}

		/// <summary>Textový identifikátor či označení verze souboru.</summary>
		public CYVETO.MileRio.DBString UzivatelskyKodVerze
		{
			set
			{ CYVETO.MileRio.DBBool __internalValidationSetAccess = (CYVETO.MileRio.DBBool)(!this.IsAccessWrite("uzivatelskyKodVerze")); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(value != MileRio.DBString.AccessDeny); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(uzivatelskyKodVerze.Equals(value) == false); if (__internalValidationSetAccess) { throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSVerzeSouboru/uzivatelskyKodVerze)"); } if (this.IsAccessWrite("uzivatelskyKodVerze")) { this.uzivatelskyKodVerze = value; }}
			get { return this.IsAccessRead("uzivatelskyKodVerze") ? uzivatelskyKodVerze : (CYVETO.MileRio.DBString)CYVETO.MileRio.DBString.AccessDeny; }
		}

		/// <summary>Velikost předmětného souboru v bytech (pro více reprezentací téhož obsahu každá verze - reprezentace obsahu uvádí velikost své reprezentace).</summary>
		public CYVETO.MileRio.DBInt VelikostSouboru
		{
			set
			{ CYVETO.MileRio.DBBool __internalValidationSetAccess = (CYVETO.MileRio.DBBool)(!this.IsAccessWrite("velikostSouboru")); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(value != MileRio.DBInt.AccessDeny); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(velikostSouboru.Equals(value) == false); if (__internalValidationSetAccess) { throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSVerzeSouboru/velikostSouboru)"); } if (this.IsAccessWrite("velikostSouboru")) { this.velikostSouboru = value; }}
			get { return this.IsAccessRead("velikostSouboru") ? velikostSouboru : (CYVETO.MileRio.DBInt)CYVETO.MileRio.DBInt.AccessDeny; }
		}

		/// <summary>ID cDMSSoubor, do kterého soubor patří.</summary>
		public CYVETO.MileRio.DBGuid CDMSSoubor_id
		{
			set
			{ CYVETO.MileRio.DBBool __internalValidationSetAccess = (CYVETO.MileRio.DBBool)(!this.IsAccessWrite("cDMSSoubor_id")); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(value != MileRio.DBGuid.AccessDeny); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(cDMSSoubor_id.Equals(value) == false); if (__internalValidationSetAccess) { throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSVerzeSouboru/cDMSSoubor_id)"); } if (this.IsAccessWrite("cDMSSoubor_id")) { this.cDMSSoubor_id = value; }}
			get { return this.IsAccessRead("cDMSSoubor_id") ? cDMSSoubor_id : (CYVETO.MileRio.DBGuid)CYVETO.MileRio.DBGuid.AccessDeny; }
		}

		/// <summary>ID nadřízené verze souboru (pokud je rodičem soubor, pak se nastavuje na null.</summary>
		public CYVETO.MileRio.DBGuid CDMSVerzeSouboru_id_Nadrizeny
		{
			set
			{ CYVETO.MileRio.DBBool __internalValidationSetAccess = (CYVETO.MileRio.DBBool)(!this.IsAccessWrite("cDMSVerzeSouboru_id_Nadrizeny")); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(value != MileRio.DBGuid.AccessDeny); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(cDMSVerzeSouboru_id_Nadrizeny.Equals(value) == false); if (__internalValidationSetAccess) { throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSVerzeSouboru/cDMSVerzeSouboru_id_Nadrizeny)"); } if (this.IsAccessWrite("cDMSVerzeSouboru_id_Nadrizeny")) { this.cDMSVerzeSouboru_id_Nadrizeny = value; }}
			get { return this.IsAccessRead("cDMSVerzeSouboru_id_Nadrizeny") ? cDMSVerzeSouboru_id_Nadrizeny : (CYVETO.MileRio.DBGuid)CYVETO.MileRio.DBGuid.AccessDeny; }
		}

		/// <summary>ID datového formátu, do kterého je soubor zařazen.</summary>
		public CYVETO.MileRio.DBGuid CDMSDatovyFormat_id
		{
			set
			{ CYVETO.MileRio.DBBool __internalValidationSetAccess = (CYVETO.MileRio.DBBool)(!this.IsAccessWrite("cDMSDatovyFormat_id")); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(value != MileRio.DBGuid.AccessDeny); __internalValidationSetAccess = __internalValidationSetAccess && (CYVETO.MileRio.DBBool)(cDMSDatovyFormat_id.Equals(value) == false); if (__internalValidationSetAccess) { throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSVerzeSouboru/cDMSDatovyFormat_id)"); } if (this.IsAccessWrite("cDMSDatovyFormat_id")) { this.cDMSDatovyFormat_id = value; }}
			get { return this.IsAccessRead("cDMSDatovyFormat_id") ? cDMSDatovyFormat_id : (CYVETO.MileRio.DBGuid)CYVETO.MileRio.DBGuid.AccessDeny; }
		}
		#endregion Accessors
	}
}
