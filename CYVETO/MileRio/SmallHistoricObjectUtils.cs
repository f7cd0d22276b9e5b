/*
 * Builds and replays the change history of SmallHistoricObject instances. CreateHistory compares
 * the current object with its original, property by property, and creates one SmallHistoricItem
 * for each changed writable property. When the original is not supplied, GetPuvodniObjekt rebuilds
 * it from the serialized data set. All items from one call share a single change number, which is
 * GetPosledniZmena plus one. VratStavPredID walks the history backwards and writes the old values
 * into the object through SetCYVETOValue until it reaches a date or an item ID.
 * SmallHistoricObjectSingl loads the history rows from SQL and turns each row into an item.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using System.Windows.Forms;
using CYVETO.Sys;
using CYVETO.MileRio.Attribute;

namespace CYVETO.MileRio
{
  public class SmallHistoricObjectUtils
  {
    private SmallHistoricObjectUtils() { }

    /// <summary>
    /// Creates an empty DataSet for the class and fills it from vzor.SerializovanyDataSet. It then
    /// clones vzor with that DataSet and reloads it by ID while VzorProZpetneNacteni points at the
    /// DataSet. The pointer is reset to null afterwards, so later loads do not reuse it.
    /// </summary>
    public static SmallHistoricObject GetPuvodniObjekt(SmallHistoricObject vzor) {
      DataSet zalohaPuvodniho = SmallBaseObjectUtils.GetEmptyDataSetForClass(vzor);
      zalohaPuvodniho = SmallBaseObjectUtils.GetDataSetFromSerializedDataSet(zalohaPuvodniho, vzor.SerializovanyDataSet, false);
      SmallHistoricObject puvodni = (SmallHistoricObject)SmallBaseObjectUtils.Clone(vzor, false, null, false, zalohaPuvodniho);
      puvodni.VzorProZpetneNacteni = zalohaPuvodniho;
      puvodni.ServerLoad(vzor.ID);
      puvodni.VzorProZpetneNacteni = null;
      return puvodni;
    }

    public static SmallHistoricItemCollection CreateHistory(SmallHistoricObject novy)
    {
      bool ulozVzdy = true;
      // The out value is discarded in this overload.
      return SmallHistoricObjectUtils.CreateHistory(novy, null, out ulozVzdy);
    }
    public static SmallHistoricItemCollection CreateHistory(SmallHistoricObject novy, DataSet ds_novy, out bool ulozVzdy) {
      ulozVzdy = true;
      SmallHistoricItemCollection ret = null;
      // A new object is recorded through ZalozeniObjektuVHistorii and is not compared, and
      // ulozVzdy stays true. An existing object is compared with its reloaded original.
      if (novy.JeToNovyObjekt)
        ret = novy.ZalozeniObjektuVHistorii(novy);
      else
      {
        ret = CreateHistory(novy, ds_novy, SmallHistoricObjectUtils.GetPuvodniObjekt(novy), out ulozVzdy);
      }
      return ret;
    }
    /// <summary>
    /// Throws when the two objects have different types. ulozVzdy becomes true whenever any
    /// compared property differs, even if no item is created for it, so the returned collection can
    /// be empty while ulozVzdy is true.
    /// </summary>
    public static SmallHistoricItemCollection CreateHistory(SmallHistoricObject novy, DataSet ds_novy, SmallHistoricObject puvodni, out bool ulozVzdy) {
      AvTrace.WriteToTrace("Begin Create histori", novy, novy.SessionId.ToString());
      SmallHistoricItemCollection ret = new SmallHistoricItemCollection();
      DataColumnCollection columnsNovY = null;

      if (novy.GetType() != puvodni.GetType()) throw new Exception("CreateHistory dostala k porovnání dva objekty jiné třídy.");
      // -99 means that the last change number has not been fetched yet. GetPosledniZmena is
      // queried at most once per call, and only when the first item is created.
      int poradoveCisloZmeny = -99;
      ulozVzdy = false;
      PropertyDescriptorCollection objectPropertyDescriptorCollection = TypeDescriptor.GetProperties(novy);
      PropertyDescriptorCollection historicPropertyDescriptorCollection = TypeDescriptor.GetProperties(puvodni);
      // The columns of the first table in ds_novy decide whether read-only or access-denied
      // properties may still be compared.
      if (ds_novy != null && ds_novy.Tables.Count > 0) columnsNovY = ds_novy.Tables[0].Columns;
      foreach (PropertyDescriptor objectPropertyDescriptor in objectPropertyDescriptorCollection) {
        string propertyName = objectPropertyDescriptor.Name;
        // A read-only property is compared only if ds_novy has a column of that name and the
        // column is writable.
        if (objectPropertyDescriptor.IsReadOnly && (columnsNovY == null || !columnsNovY.Contains(propertyName) || columnsNovY[propertyName].ReadOnly)) continue; //readonly porperty se ignorují, protože je není možséné zapisovat...
        // These names are matched case-insensitively through ToLower and are never compared.
        if (propertyName.ToLower() == "id" || propertyName.ToLower() == "autosavehistory" || propertyName.ToLower() == "sessionid" || propertyName.ToLower() == "execobjectname" || propertyName.ToLower()== "writedeletedrecordtodb" ) continue;
        if (propertyName.ToLower() == "textikknovemuzaznamu") continue;

        object defaultValue = null;
        object actualValue = null;
        string oldValue = string.Empty;
        string newValue = string.Empty;
        PropertyDescriptor historicPropertyDescriptor = historicPropertyDescriptorCollection[propertyName];
        try { 
          actualValue = historicPropertyDescriptor.GetValue(novy);
          if (actualValue != null)
            newValue = actualValue.ToString();
          defaultValue = objectPropertyDescriptor.GetValue(puvodni);
          if (defaultValue != null)
            oldValue = defaultValue.ToString();
        } catch {
          throw;
        }

        bool zakazanaPropertyB = SmallBaseObject.IsAccesDenyProperty(newValue);
        if (zakazanaPropertyB && (columnsNovY == null || !columnsNovY.Contains(propertyName) || columnsNovY[propertyName].ReadOnly)) { 
          continue; //pokud je zakazany zapis a zaroven neni povoleny overwrite ignoruje se property
        }

        // Commas become dots only when the original value is a Decimal or a DBDecimal. For
        // example, "1,5" and "1.5" then compare as equal.
        if (defaultValue is Decimal || defaultValue is DBDecimal) {
          if (!String.IsNullOrEmpty(oldValue))
            oldValue = oldValue.Replace(",", ".");
          if (!String.IsNullOrEmpty(newValue))
            newValue = newValue.Replace(",", ".");
        }

        // If either value is an IAvDataType, CYVETOEquals decides. Otherwise the strings are
        // compared and so is nullness. null and "" both give "", but their nullness differs, so
        // that pair counts as a change.
        bool jsouRozdilne = (actualValue is IAvDataType || defaultValue is IAvDataType)
          ? !UserFunction.CYVETOEquals(actualValue as IAvDataType, defaultValue as IAvDataType)
          : (newValue != oldValue || (actualValue == null) != (defaultValue == null));

        if (jsouRozdilne) {//Změna hodnoty
          ulozVzdy = true;
          if (!objectPropertyDescriptor.IsReadOnly && !zakazanaPropertyB) {
            SmallHistoricItem hisItem = novy.CreateNewHistoricItem();
            hisItem.IDObjektu = puvodni.ID;
            // A null value stays null and does not become an empty string, so the history can tell
            // null apart from empty.
            if (defaultValue != null)
              hisItem.StaraHodnota = oldValue;
            else
              hisItem.StaraHodnota = null;
            if (actualValue != null)
              hisItem.NovaHodnota = newValue;
            else
              hisItem.NovaHodnota = null;
            hisItem.Property = propertyName;
            // If the last stored number is 7, every item created in this call gets 8.
            if (poradoveCisloZmeny==-99) {
              poradoveCisloZmeny = SmallHistoricObjectUtils.GetPosledniZmena(novy);
              poradoveCisloZmeny++;
            }
            hisItem.PoradoveCisloZmeny = poradoveCisloZmeny;
            ret.AddItem(hisItem);
          }
        }
      }
      AvTrace.WriteToTrace("End Create histori", novy, novy.SessionId.ToString());
      return ret;
    }

    /// <summary>
    /// Returns 0 when the query gives no rows. With a dedicated history object, the code either
    /// asks SQL for the maximum or loads all rows and takes the maximum itself. Otherwise it
    /// queries cHistoryGeneral, passing the object name and the maximum flag.
    /// </summary>
    public static int GetPosledniZmena(SmallHistoricObject objekt){
      int posledniZmena = 0;
      DataTable dt = null;
      if (objekt.SQLObjectNameOfHistory.Length>0) {
        if (objekt.UseHistoryVratMaxPoradoveCisloZmeny) {
          Hashtable parHt = new Hashtable();
          parHt.Add("vratMaxPoradoveCisloZmeny", true);
          dt = cBaseDataCommunication.VratTabulkuZSQL(objekt.ID, objekt.SQLObjectNameOfHistory, objekt.SessionId, null, parHt);
          if (dt.Rows.Count > 0) posledniZmena = (int)dt.Rows[0]["maxPoradoveCisloZmeny"];
        } else {
          dt = cBaseDataCommunication.VratTabulkuZSQL(objekt.ID,objekt.SQLObjectNameOfHistory, objekt.SessionId);
          if (dt.Rows.Count>0) {
            // A null PoradoveCisloZmeny counts as 0. For rows 3, null and 5, the result is 5.
            posledniZmena = dt.Select().Max(c => c.Field<int?>("PoradoveCisloZmeny") ?? 0);
          }
        }
      } else {
        Hashtable parHt = new Hashtable();
        parHt.Add("object", objekt.SQLObjectNameForHistory);
        parHt.Add("vratMaxPoradoveCisloZmeny",true);
        dt = cBaseDataCommunication.VratTabulkuZSQL(objekt.ID, "cHistoryGeneral", objekt.SessionId,null,parHt);

        if (dt.Rows.Count > 0) posledniZmena = (int)dt.Rows[0]["maxPoradoveCisloZmeny"]; 
      }
      return posledniZmena;
    }
    
    /// <summary>
    /// VRátí objekt, který se nachází v historii před objektem s daným uidPolozky
    /// </summary>
    public static void VratStavPredID(ref SmallHistoricObject objekt, string uid, SmallHistoricItemCollection kolekce) {
      // Uses 1900-01-01 as the date bound, so in practice only the item ID stops the walk.
      SmallHistoricObjectUtils.VratStavPredID(ref objekt, uid, new DateTime(1900, 01, 01),kolekce);
    }

    /// <summary>
    /// VRátí objekt, který se nachází k danému datu
    /// </summary>
    public static void VratStavNaDatum(ref SmallHistoricObject objekt, DateTime datum, SmallHistoricItemCollection kolekce) {
      SmallHistoricObjectUtils.VratStavPredID(ref objekt, null, datum,kolekce);
    }

    /// <summary>
    /// Vrací objekt, který se nachází před objektem uid nebo k datu neboDatum.
    /// </summary>
    public static void VratStavPredID(ref SmallHistoricObject objekt, string uid, DateTime neboDatum, SmallHistoricItemCollection kolekce)
    {
      // This sentinel matches no item, so only the date stops the walk.
      if (uid==null) uid="NEEXISTUJICI_UID_NONSENSE";  
      if (kolekce == null) 
      {
        kolekce= SmallHistoricObjectSingl_Proxy.LoadHistory(objekt);
      }

      // Chronological order lets the backward loop undo the newest change first.
      kolekce.SeradChronologicky();
      // Rights checks in the property setters are turned off before the old values are written
      // back.
      objekt.NekontrolovatPravaVSetuPropert();
      //zacinam od konce a jdu postupně zpět
      for (int i=kolekce.Items.Length-1; i >-1; i-- )
      {
        SmallHistoricItem historicItem = kolekce.Items[i];
        // The walk stops at the first item at or before the date, so the changes made up to that
        // date stay applied and the object reflects that date.
        if (historicItem.Time <= neboDatum) return;// uz je pozde, aby se mazala posledni zmena pred neboDatum

        PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(objekt);

        //hodnotu z historie v ramci objektu presunu na ni
        object setHodnotu = historicItem.StaraHodnota;

        //nactu prop
        string propertyName = historicItem.Property;
        try
        {
          // If the name is not found, pdc returns null, and the resulting NullReferenceException
          // is swallowed below, so the item is skipped.
          PropertyDescriptor propertyDesc = pdc[propertyName];
          SetCYVETOValue(objekt, propertyName, propertyDesc, setHodnotu);
        }
        //odchycení přiřazeni null hodnoty - nevyhazuje pak chybu
        catch (NullReferenceException)
        {
          //Musí zde zůstat prázdný catch
        }
        catch
        {
          // Any other failure is rethrown with the type, property name, value and item ID.
          Exception exc = new Exception("Při rollbacku v historii se nepodařilo přiřadit hodnotu. Typ " + pdc[historicItem.Property].PropertyType.ToString() + ", Název vlastnosti: " + historicItem.Property + ", Hodnota: '" + historicItem.StaraHodnota + "', ID v tabulce:" + historicItem.ID);
          throw exc;
        }
        // The item with this ID has already been undone, so the object ends in the state before
        // that change.
        if (historicItem.ID == uid)
          return;
      }
    }

    /// <summary>
    /// Nastavi hodnoty
    /// </summary>
    /// <param name="objekt"></param>
    /// <param name="propertyName"></param>
    /// <param name="propertyDesc"></param>
    /// <param name="setValue"></param>
    public static void SetCYVETOValue(object objekt, string propertyName, PropertyDescriptor propertyDesc, object setValue)
    {
      // Chooses the conversion by the full type name, because history values are stored as
      // strings. For example, "42" becomes 42 for Int32. A null value gives 0, MinValue or false
      // for Int32, DateTime and Boolean.
      switch (propertyDesc.PropertyType.ToString())
      {
        case "System.Int32":
          propertyDesc.SetValue(objekt, Convert.ToInt32(setValue));
          break;
        case "System.DateTime":
          propertyDesc.SetValue(objekt, Convert.ToDateTime(setValue));
          break;
        case "System.Boolean":
          propertyDesc.SetValue(objekt, Convert.ToBoolean(setValue));
          break;
        case "CYVETO.MileRio.DBBool":
          // The DB* types are built from the string through their conversion operators.
          // setValue.ToString() throws when the value is null.
          DBBool dbBool = (DBBool)setValue.ToString();
          propertyDesc.SetValue(objekt, dbBool);
          break;
        case "CYVETO.MileRio.DBGuid":
          DBGuid dbGuid = (DBGuid)setValue.ToString();
          propertyDesc.SetValue(objekt, dbGuid);
          break;
        case "CYVETO.MileRio.DBInt":
          DBInt dbInt = (DBInt)setValue.ToString();
          propertyDesc.SetValue(objekt, dbInt);
          break;
        case "CYVETO.MileRio.DBString":
          DBString dbString = (DBString)setValue.ToString();
          propertyDesc.SetValue(objekt, dbString);
          break;
        case "CYVETO.MileRio.DBDateTime":
          DBDateTime dbDateTime = (DBDateTime)setValue.ToString();
          propertyDesc.SetValue(objekt, dbDateTime);
          break;
        case "CYVETO.MileRio.DBDecimal":
          DBDecimal dbDecimal = (DBDecimal)setValue.ToString();
          propertyDesc.SetValue(objekt, dbDecimal);
          break;
        case "System.Byte[]":
          //Musi byt takto
          //Vyuzito pro BLOB
          byte[] data = null;
          // Both null and DBNull.Value give a null array.
          if (setValue != null && setValue != DBNull.Value) //pokud je null, tak z DB vrati System.DBNull.Value, 
            data = (byte[])setValue;
          propertyDesc.SetValue(objekt, data);
          break;
        default:
          // Other types receive the value unconverted.
          propertyDesc.SetValue(objekt, setValue);
          break;
      }
    }

  }

  [ServerSideAttribute(ServerMode.TransShare)]//instance zakládáme jenom na serveru, nepotřebuju pro ně přístup
  class SmallHistoricObjectSingl : cBaseForSingl
  {
    public SmallHistoricObjectSingl() { }

    #region Public Metody
    /// <summary>
    /// Methoda vznikla, ježto použití xml serializace namísto DataSetu bylo nedostatečné. 
    /// Použití strukturu, kde property jsou reprezentovýný jako nový objekty by fungovalo pro speciální dat. typy, ale u "primitivních" 
    /// datových typů by to bylo značně závada. Dále stejně tak XML serializáce u property bez setteru neudělá. (readonly property)
    /// </summary>
    [MethodSinglAttribute]
    public SmallHistoricItemCollection LoadHistory(SmallHistoricObject objekt)
    {
      // Runs one query per object ID, using the SQL object name of a template item. Each row fills
      // a new item and is then passed on as a one-row DataSet. Clone copies only the schema,
      // ImportRow adds the row, and AcceptChanges marks the row unchanged before
      // NastavObjektNaStary. No rows gives an empty collection.
      SmallHistoricItemCollection hisColl = new SmallHistoricItemCollection();

      SmallHistoricItem hisItem = objekt.CreateNewHistoricItem();
      DataTable dt = cBaseDataCommunication.VratTabulkuZSQL(objekt.ID,hisItem.SQLObjectName, objekt.SessionId);

      //inicializace propert v historie
      for (int i = 0; i < dt.Rows.Count; i++)
      {
        SmallHistoricItem item = objekt.CreateNewHistoricItem();
        item.NactiItemZDataRow(dt.Rows[i]);

        DataSet dtItem = new DataSet();
        dtItem.Tables.Add(dt.Clone());
        dtItem.Tables[0].ImportRow(dt.Rows[i]);
        dtItem.AcceptChanges();
        item.NastavObjektNaStary(dtItem);

        hisColl.AddItem(item);
      }
      return hisColl;
    }
    #endregion
  }
}
