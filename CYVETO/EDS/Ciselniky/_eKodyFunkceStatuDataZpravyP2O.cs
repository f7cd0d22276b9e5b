/*
 * Loads a read-only list of status function code rows through the procedure
 * _eKodyFunkceStatuDataZpravy. The rows include hierarchy, validity, chapter and parent-code
 * columns. A lambda filter goes through GetListFromDBStore's expression overload. It builds a
 * property-to-SQL mapping from the MDASQLSelectColumnMapping attributes, turns the lambda into a
 * where string, and calls the string overload. That overload applies any additional parameters and
 * the where text, loads with LoadWithoutRootVisibility, and returns the base class's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.EDS.Cisleniky;
using CYVETO.EDS;
using CYVETO.MileRio.Interfaces;
using System.Xml.Serialization;
using CYVETO.EDS.Base;
using CYVETO.MileRio.Attribute;
using CYVETO.Sys.SQLUtils;
using static CYVETO.MileRio.CYVETODataCommunication;


namespace CYVETO.EDS.Ciselniky
{
/// <summary>
/// The base class is typed on this class itself, so its loading and listing code produces instances
/// of this type.
/// </summary>
public class _eKodyFunkceStatuDataZpravyP2O:Base4P2O<_eKodyFunkceStatuDataZpravyP2O, SmallBaseObject>
{

/// <summary>
/// Names the procedure the base class runs to load rows.
/// </summary>
protected override string ProcedureName
{
get
{
return "_eKodyFunkceStatuDataZpravy";

}
}
#region get and set from database via list

    /// <summary>
    /// The member names are used as text keys, so renaming a member changes the key the base class
    /// receives.
    /// </summary>
    public enum AdditionalParamsEnum
    {
        None,
    /// <summary>
    /// Type: string
    /// </summary>
    orderby,
    /// <summary>
    /// Type: string
    /// </summary>
    join,

    }

/// <summary>
/// Each dictionary entry is forwarded as an additional parameter, and a null dictionary is skipped.
/// Where is assigned even when it is null. The rows are loaded and read back from the same
/// temporary instance.
/// </summary>
public static List<_eKodyFunkceStatuDataZpravyP2O> GetListFromDBStore(
DBGuid sId
    , Dictionary<AdditionalParamsEnum,Object> _addParams = null
 
    , string _where = null
    )
{
_eKodyFunkceStatuDataZpravyP2O _eKodyFunkceStatuDataZpravyP2O = new _eKodyFunkceStatuDataZpravyP2O();
if(_addParams != null)
{
foreach (AdditionalParamsEnum p in _addParams.Keys)
_eKodyFunkceStatuDataZpravyP2O.SetAdditionalParam(p, _addParams[p]);
}
    _eKodyFunkceStatuDataZpravyP2O.Where = _where;
_eKodyFunkceStatuDataZpravyP2O.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadWithoutRootVisibility);

return _eKodyFunkceStatuDataZpravyP2O.GetList();

}   

/// <summary>
/// Unlike the entity helpers, this passes null rather than the session id to the expression
/// visitor. It also supplies the attribute mapping, so property names in the lambda map to the HL,
/// KK and KFS column expressions.
/// </summary>
public static List<_eKodyFunkceStatuDataZpravyP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, System.Linq.Expressions.Expression<Func<_eKodyFunkceStatuDataZpravyP2O, bool>> expression = null)
{
    Dictionary<string, string> dictionaryMDASqlMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuDataZpravyP2O));

    string sql = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, null, dictionaryMDASqlMapping);

    return GetListFromDBStore(sId, _addParams, sql);
}

#endregion

#region AdditionalParams

/// <summary>
/// The enum member's name becomes the key; for example, orderby is stored under "orderby".
/// </summary>
public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
{
string p = _param.ToString();
base.SetAdditionalParam(p, _value);

}

/// <summary>
/// Reads the value back using the same name-based key that SetAdditionalParam writes.
/// </summary>
public object GetAdditionalParam(AdditionalParamsEnum _param)
{
string p = _param.ToString();
return base.GetAdditionalParam(p);

}

#endregion AdditionalParams

#region Complete Select

protected override string GetCompleteSelectString
{
get
{
return
@"
";
}
}

#endregion Select

#region Select



    /// <summary>
    /// The columns come from three aliases: HL for the main rows, and KK and KFS for the chapter
    /// and parent code values.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.id")]
    public DBGuid Id { get; set; }                            
    
    [MDASQLSelectColumnMapping("HL.lastVersion")]
    public DBInt LastVersion { get; set; }                    
    
    [MDASQLSelectColumnMapping("HL.kod")]
    public DBString Kod { get; set; }                         
    
    /// <summary>
    /// CharakterLong has no mapping attribute, so it has no entry in the mapping built for lambda
    /// filters. DruhLong and TypLong are the same.
    /// </summary>
    public DBString CharakterLong { get; set; }               
    
    [MDASQLSelectColumnMapping("HL.charakter")]
    public DBString Charakter { get; set; }                   
    
    [MDASQLSelectColumnMapping("HL.popis")]
    public DBString Popis { get; set; }                       
    
    [MDASQLSelectColumnMapping("HL.cilVlady")]
    public DBString CilVlady { get; set; }                    
    
    [MDASQLSelectColumnMapping("HL.zavaznost")]
    public DBString Zavaznost { get; set; }                   
    
    [MDASQLSelectColumnMapping("HL.prurezovy")]
    public DBString Prurezovy { get; set; }                   
    
    [MDASQLSelectColumnMapping("HL.profilujici")]
    public DBString Profilujici { get; set; }                 
    
    [MDASQLSelectColumnMapping("HL.pouzitiUkazatele")]
    public DBString PouzitiUkazatele { get; set; }            
    
    [MDASQLSelectColumnMapping("HL.identifikacniUdaje")]
    public DBString IdentifikacniUdaje { get; set; }          
    
    [MDASQLSelectColumnMapping("HL.bilance")]
    public DBString Bilance { get; set; }                     
    
    [MDASQLSelectColumnMapping("HL.indikatory")]
    public DBString Indikatory { get; set; }                  
    
    [MDASQLSelectColumnMapping("HL.parametry")]
    public DBString Parametry { get; set; }                   
    
    [MDASQLSelectColumnMapping("HL.harmonogram")]
    public DBString Harmonogram { get; set; }                 
    
    [MDASQLSelectColumnMapping("HL.eKodyKapitola_id")]
    public DBGuid EKodyKapitola_id { get; set; }              
    
    public DBString DruhLong { get; set; }                    
    
    [MDASQLSelectColumnMapping("HL.druh")]
    public DBString Druh { get; set; }                        
    
    [MDASQLSelectColumnMapping("HL.eKodyCinnost_id")]
    public DBGuid EKodyCinnost_id { get; set; }               
    
    public DBString TypLong { get; set; }                     
    
    [MDASQLSelectColumnMapping("HL.typ")]
    public DBString Typ { get; set; }                         
    
    [MDASQLSelectColumnMapping("HL.eKodyPoskytovatel_id")]
    public DBGuid EKodyPoskytovatel_id { get; set; }          
    
    [MDASQLSelectColumnMapping("HL.limit")]
    public DBString Limit { get; set; }                       
    
    [MDASQLSelectColumnMapping("HL.eKodyFunkceStatu_id")]
    public DBGuid EKodyFunkceStatu_id { get; set; }           
    
    [MDASQLSelectColumnMapping("HL.urovenHierarchie")]
    public DBInt UrovenHierarchie { get; set; }               
    
    [MDASQLSelectColumnMapping("HL.doplnkoveInformace")]
    public DBString DoplnkoveInformace { get; set; }          
    
    [MDASQLSelectColumnMapping("HL.schvalenoVladou")]
    public DBString SchvalenoVladou { get; set; }             
    
    [MDASQLSelectColumnMapping("HL.platnostOd")]
    public DBDateTime PlatnostOd { get; set; }                
    
    [MDASQLSelectColumnMapping("HL.platnostDo")]
    public DBDateTime PlatnostDo { get; set; }                
    
    [MDASQLSelectColumnMapping("HL.hashIISSP")]
    public DBString HashIISSP { get; set; }                   
    
    /// <summary>
    /// The CASE picks a two-character code from the hierarchy level and type. Level 0 gives '00'
    /// whatever the type. Level 2 with type 'E' gives '22'. A level above 3, or a type other than S
    /// or E, matches no branch, and with no ELSE the result is NULL.
    /// </summary>
    [MDASQLSelectColumnMapping("CASE WHEN HL.urovenHierarchie = 0 THEN ''00'' WHEN HL.urovenHierarchie = 1 AND HL.typ = ''S'' THEN ''11'' WHEN HL.urovenHierarchie = 2 AND HL.typ = ''S'' THEN ''12'' WHEN HL.urovenHierarchie = 3 AND HL.typ = ''S'' THEN ''13'' WHEN HL.urovenHierarchie = 1 AND HL.typ = ''E'' THEN ''21'' WHEN HL.urovenHierarchie = 2 AND HL.typ = ''E'' THEN ''22'' WHEN HL.urovenHierarchie = 3 AND HL.typ = ''E'' THEN ''23'' END")]
    public DBString VydajDruh { get; set; }                                                   
    
    [MDASQLSelectColumnMapping("KK.kodKapitola")]
    public DBString KodKapitola { get; set; }                 
    
    /// <summary>
    /// KodNadrizena and IdNadrizena come from the KFS alias, not from the main HL rows.
    /// </summary>
    [MDASQLSelectColumnMapping("KFS.kod")]
    public DBString KodNadrizena { get; set; }                
    
    [MDASQLSelectColumnMapping("KFS.ID")]
    public DBGuid IdNadrizena { get; set; }                   
    
#endregion Select

#region cContructors

#endregion cContructors

}
}
