//  Tabulka: isp_eLimitPrikazVratkaRada
//
using System;
using System.Collections.Generic;

namespace CYVETO.EDS.Akce
{
using System;
using System.Collections.Generic;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using System.Data;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio.Exceptions;

[System.Serializable]
public class cLimitPrikazVratkaRada : cIsprofinCommunication
{
    /// <summary>
    /// This is the selector type in SetPropertiesFromDataRow; ID has no property declared in this
    /// class, only Rok and CiselnaRada do.
    /// </summary>
    public enum Properties { ID, Rok, CiselnaRada }
//Private constructor since it shoudn't be executed
#region "Private constructor"

    private cLimitPrikazVratkaRada(){}
    
    #endregion
    
    #region "Public constructors"
    /// <summary>
    /// Every static helper below creates its instance through this constructor, so the session id
    /// reaches the base loading and counting calls.
    /// </summary>
    public cLimitPrikazVratkaRada(DBGuid sId) : base(sId) { }
    #endregion
    
    #region "SQLObjectName"
    public override string SQLObjectName
    {
        get
        {
            // GetRecordsCount passes this name as the object whose rows are counted.
            return "_eLimitPrikazVratkaRada";
        }
    }
    #endregion
    
    #region "SetPropertiesFromDataRow"
    public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
    {
        this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
    }
    #endregion
    #region "MetodaMDA: FillPropertiesFromDataRowAfterLoadMDA"
    /// <summary>
    /// Writes the backing fields directly, so loading skips the access checks in the Rok and
    /// CiselnaRada setters; assigning the ToString results compiles only because DBInt converts
    /// from string.
    /// </summary>
    protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
    {
		rok = dr["rok"].ToString();
		ciselnaRada = dr["ciselnaRada"].ToString();
    }
    
    #endregion
    #region "MetodaMDA: FillDataRowFromPropertiesBeforeSaveMDA"
    /// <summary>
    /// Reads the backing fields rather than the properties, so saving writes the stored values even
    /// where the getters would return DBInt.AccessDeny.
    /// </summary>
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
    {
		dr["rok"] = rok.Value;
		dr["ciselnaRada"] = ciselnaRada.Value;
    }
    #endregion

   
//LoadToList

public override bool JeToModelovanyObjekt
{
    get
    {
        return true;
    }
}
#region "LoadToList static"
    public static List<cLimitPrikazVratkaRada> LoadToList(DBGuid sId, string _where=null, CYVETODataCommunication.CYVETODataProviderParameters _addp=null)
    {
        return new cLimitPrikazVratkaRada(sId).LoadToList<cLimitPrikazVratkaRada>(_where, _addp);
    }
    public static List<cLimitPrikazVratkaRada> LoadToList(DBGuid sId, Expression<Func<cLimitPrikazVratkaRada , bool>> expression

	, CYVETODataCommunication.CYVETODataProviderParameters _addp=null)
    {
		// The expression becomes a SQL where string with no column mapping (null third argument),
		// and is then handled like the string overload.
		var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
        return new cLimitPrikazVratkaRada(sId).LoadToList<cLimitPrikazVratkaRada>(sqlWhere, _addp);
    }
    #endregion LoadToList

    #region "Methods"
   	#region "GetRecordsCount"
	public static int GetRecordsCount(DBGuid sId, Expression<Func<cLimitPrikazVratkaRada , bool>> expression
	, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
	{
		var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
        // The instance exists only to supply SQLObjectName; the count runs against that name with
        // the translated where and the caller's parameters.
        cLimitPrikazVratkaRada p = new cLimitPrikazVratkaRada(sId);
        return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(p.SQLObjectName, sId, sqlWhere, parameters);
    }
	#endregion
    #region "ExistsRecords"
    public static bool ExistsRecords(DBGuid sId, Expression<Func<cLimitPrikazVratkaRada , bool>> expression
	, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
    {
        // Existence is a full row count compared with zero, so an expression matching 3 rows
        // returns true only after all 3 are counted.
        return GetRecordsCount(sId, expression
		, parameters) > 0;
    }
    #endregion
    #region "GetSingleOrNull"
    public static cLimitPrikazVratkaRada GetSingleOrNull(DBGuid sId, Expression<Func<cLimitPrikazVratkaRada , bool>> expression
	, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
    {
		var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
        cLimitPrikazVratkaRada p = new cLimitPrikazVratkaRada(sId);
        // Same translation as LoadToList; the message text is only forwarded to the base lookup.
        return p.GetSingleOrNull<cLimitPrikazVratkaRada>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
    }
    #endregion
    #region "GetSingle"
    public static cLimitPrikazVratkaRada GetSingle(DBGuid sId, Expression<Func<cLimitPrikazVratkaRada , bool>> expression
	, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
		var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
        cLimitPrikazVratkaRada p = new cLimitPrikazVratkaRada(sId);
        return p.GetSingle<cLimitPrikazVratkaRada>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }
    #endregion
    #endregion
//Properties
//
//
// Rok
// 
    public DBInt Rok
    {
        set
        {
			// Throws only when all three hold: no write right, the value is not the AccessDeny
			// marker, and it differs from the stored one. Example: without read right the getter
			// returns DBInt.AccessDeny; assigning that back, or assigning the current value,
			// passes without an exception.
			if (!this.IsAccessWrite("rok") && value != DBInt.AccessDeny && !rok.Equals(value))
           	{
                throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazVratkaRada/rok)");
            }
            // Without write right nothing is stored, even when the check above let the call
            // through.
            if (this.IsAccessWrite("rok"))
                rok = value;
        }
        get
        {
        	if (this.IsAccessRead("rok"))
				return rok;
            // Callers without read right get the AccessDeny marker in place of the value, and the
            // setter accepts that marker back without error.
            return DBInt.AccessDeny;
        }
    }

    private DBInt rok;

//
// CiselnaRada
// 
    public DBInt CiselnaRada
    {
        set
        {
			// Same rules as the Rok setter, checked against the ciselnaRada access key.
			if (!this.IsAccessWrite("ciselnaRada") && value != DBInt.AccessDeny && !ciselnaRada.Equals(value))
           	{
                throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazVratkaRada/ciselnaRada)");
            }
            if (this.IsAccessWrite("ciselnaRada"))
                ciselnaRada = value;
        }
        get
        {
        	if (this.IsAccessRead("ciselnaRada"))
				return ciselnaRada;
            return DBInt.AccessDeny;
        }
    }

    private DBInt ciselnaRada;

}
}
