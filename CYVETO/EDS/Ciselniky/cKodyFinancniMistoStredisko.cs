/*
 * Maps a record that pairs a Stredisko id with an RSP finance-place code id onto the SQL object
 * _eKodyFinancniMistoStredisko, and holds the two values in DBGuid fields. Loading copies row
 * columns into the fields, and saving writes the fields back as raw values, through overrides that
 * the base class calls. The static query helpers turn a lambda into SQL where text plus
 * parameters. They then pass it to the base generic methods on a new instance built from sId,
 * which also supplies the object name. The public properties check per-column read and write
 * rights for each field.
 */
namespace CYVETO.EDS.Ciselniky
{
	#region cKodyFinancniMistoStredisko
	/// <summary>
	/// Slovník kódů finančního místa ke středisku
	/// </summary>
	[System.Serializable]
	public class cKodyFinancniMistoStredisko : CYVETO.EDS.Base.cIsprofinCommunication
		{

		/// <summary>
		/// These are the raw backing values. The load and save overrides use them directly and skip
		/// the rights checks in the public properties.
		/// </summary>
		CYVETO.MileRio.DBGuid cStredisko_id;
		CYVETO.MileRio.DBGuid cRSPKodyFinancniMisto_id;

    /// <summary>
    /// Each member names a column that SetPropertiesFromDataRow can be asked to copy.
    /// </summary>
    public enum Properties
      {
      ID = 0,
      CStredisko_id = 1,
      CRSPKodyFinancniMisto_id = 2,
      }

    /// <summary>
    /// Because this constructor is private, code outside the class has to pass sId through the
    /// public constructor.
    /// </summary>
    private cKodyFinancniMistoStredisko(){}
		public override string SQLObjectName{	get{	return "_eKodyFinancniMistoStredisko";	} }

    public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
      {
      SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
      }
    protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
      {
      // The column value is first turned into text and then converted to DBGuid by an explicit
      // cast from string.
      cStredisko_id = (CYVETO.MileRio.DBGuid)dr["cStredisko_id"].ToString();
      cRSPKodyFinancniMisto_id = (CYVETO.MileRio.DBGuid)dr["cRSPKodyFinancniMisto_id"].ToString();
      }
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
      {
      // Writes the stored value even when the current user could not read it through the property.
      dr["cStredisko_id"] = cStredisko_id.Value;
		  dr["cRSPKodyFinancniMisto_id"] = cRSPKodyFinancniMisto_id.Value;
      }
    public override bool JeToModelovanyObjekt{get{ return true; }}

    public cKodyFinancniMistoStredisko(CYVETO.MileRio.DBGuid sId)
      : base(sId)
		  { }
    /// <summary>Vrati seznam objektu typu cKodyFinancniMistoStredisko z databaze.</summary>
    public static System.Collections.Generic.List<cKodyFinancniMistoStredisko> LoadToList(CYVETO.MileRio.DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
      { return new cKodyFinancniMistoStredisko(sId).LoadToList<cKodyFinancniMistoStredisko>(_where, _addp); }
    /// <summary>Vrati seznam objektu typu cKodyFinancniMistoStredisko z predpripraveneho datatable.</summary>
    public static System.Collections.Generic.List<cKodyFinancniMistoStredisko> LoadToList(CYVETO.MileRio.DBGuid sId, System.Data.DataTable dataTable)
      {
      return new cKodyFinancniMistoStredisko(sId).LoadToList<cKodyFinancniMistoStredisko>(dataTable);
      }
		public static System.Collections.Generic.List<cKodyFinancniMistoStredisko> LoadToList(
			CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cKodyFinancniMistoStredisko, bool>> expression,
			CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
			{
			// GetSQLWhere takes the parameters by ref, so it can add values that the returned
			// where text refers to. For that reason the where is built before the load call, and
			// the same parameters object is passed on.
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp);
      return new cKodyFinancniMistoStredisko(sId).LoadToList<cKodyFinancniMistoStredisko>(where, _addp);
			}
    public static int GetRecordsCount(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cKodyFinancniMistoStredisko, bool>> expression,
        CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
      {
      string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
      // A new instance supplies SQLObjectName, so the count runs against
      // _eKodyFinancniMistoStredisko with the translated where.
      return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyFinancniMistoStredisko(sId).SQLObjectName, sId, where, parameters);
      }
    public static bool ExistsRecords(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cKodyFinancniMistoStredisko, bool>> expression,
        CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
      {
      // Returns true for a count of one or more. It runs the same count query as GetRecordsCount
      // rather than a separate existence check.
      return GetRecordsCount(sId, expression, parameters) > 0;
      }
    public static cKodyFinancniMistoStredisko GetSingleOrNull(
      CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cKodyFinancniMistoStredisko, bool>> expression,
      CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null,
      string textProViceZaznamuOnlyMessageBoxException = null)
      {
      string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
      return new cKodyFinancniMistoStredisko(sId).GetSingleOrNull<cKodyFinancniMistoStredisko>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
      }
    public static cKodyFinancniMistoStredisko GetSingle(
      CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cKodyFinancniMistoStredisko, bool>> expression,
      CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null,
      string textProViceZaznamuOnlyMessageBoxException = null,
      string textProNullOnlyMessageBoxException = null)
      {
      string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
      return new cKodyFinancniMistoStredisko(sId).GetSingle<cKodyFinancniMistoStredisko>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
      }

		/// <summary>
		/// Stredisko
		/// </summary>
		public CYVETO.MileRio.DBGuid CStredisko_id
			{
			set
				{
				// Without write rights, assigning AccessDeny or the current value is silently
				// ignored, and any other value raises OnlyInformationException. So writing back
				// what the getter returned never throws. Example: with neither right, the getter
				// yields AccessDeny, and setting that back leaves the field unchanged.
				if(!IsAccessWrite("cStredisko_id") && value != CYVETO.MileRio.DBGuid.AccessDeny && !cStredisko_id.Equals(value))
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFinancniMistoStredisko/cStredisko_id)");
				if(IsAccessWrite("cStredisko_id"))
					cStredisko_id = value;
				}
			get
				{
				// Without read rights the caller gets the AccessDeny marker instead of the stored
				// id.
				if(IsAccessRead("cStredisko_id")) return cStredisko_id; else return CYVETO.MileRio.DBGuid.AccessDeny;
				}
			}

		/// <summary>
		/// Cislo finančního místa
		/// </summary>
		public CYVETO.MileRio.DBGuid CRSPKodyFinancniMisto_id
			{
			set
				{
				// Follows the same rule as the Stredisko setter: without write rights, only a
				// differing non-AccessDeny value throws, and with write rights any value is
				// stored.
				if(!IsAccessWrite("cRSPKodyFinancniMisto_id") && value != CYVETO.MileRio.DBGuid.AccessDeny && !cRSPKodyFinancniMisto_id.Equals(value))
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFinancniMistoStredisko/cRSPKodyFinancniMisto_id)");
				if(IsAccessWrite("cRSPKodyFinancniMisto_id"))
					cRSPKodyFinancniMisto_id = value;
				}
			get
				{
				if(IsAccessRead("cRSPKodyFinancniMisto_id")) return cRSPKodyFinancniMisto_id; else return CYVETO.MileRio.DBGuid.AccessDeny;
				}
			}

		}
	#endregion
	}
