/*
 * Static helpers for SmallBaseObject business objects and the single-table DataSets behind them.
 * SerializeDataSet flattens a one-table DataSet into column names with types plus one value array
 * per row. GetDataSetFromSerializedDataSet pours such rows back into either a copy or a cleared
 * instance of a pattern DataSet. Clone rebuilds an object by reflection over its properties,
 * GetEmptyDataSetForClass hands out copies of schemas from the shared empty-fill cache, and
 * WriteRecordToDB stores a deleted object as one XML element. The validity helpers walk
 * parent-child rows depth first through a filter column, then clamp or reset each dependent's
 * PlatnostOd/PlatnostDo against its parent and collect the changed objects by ID.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Xml;
using CYVETO.MileRio.Exceptions;
using CYVETO.Sys;
using System.ComponentModel;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Holds only static members and nested types; the private constructor stops anyone from
    /// creating an instance.
    /// </summary>
    public class SmallBaseObjectUtils
    {
        private SmallBaseObjectUtils()
        {
        }

        /// <summary>
        /// Schema-free transport form of a one-table DataSet: column names and types plus raw row
        /// values. Column positions tie the two together.
        /// </summary>
        [Serializable]
        public class SerializovanyDataSetClass
        {
            /// <summary>
            /// Column name to data type, filled in the table's column order; GetColumnIndex counts
            /// positions in this enumeration to find a value's slot in each Data array.
            /// </summary>
            public Dictionary<String, Type> Columns { get; set; }
            /// <summary>
            /// One array per row, as taken from DataRow.ItemArray, so element i belongs to the i-th
            /// column of Columns.
            /// </summary>
            public List<object[]> Data { get; set; }

            /// <summary>
            /// Works only when there is exactly one row; an empty list, a null list or two or more
            /// rows all throw, so a caller cannot silently read the wrong record.
            /// </summary>
            public object GetValueOfFirstRecord(string columnName)
            {
                if (Data != null && Data.Count == 1)
                    return Data[0][GetColumnIndex(columnName)];
                else
                    throw new Exception("data != null && data.Count == 1");
            }

            /// <summary>
            /// Writes the same value into the named column of every row; with allRows false the
            /// call is accepted only when exactly one row exists. A null or empty Data list always
            /// throws, whatever allRows is.
            /// </summary>
            public void SetValue(string columnName, object value, bool allRows = true)
            {
                if (Data != null && Data.Count > 0)
                {
                    if (!allRows && Data.Count != 1)
                        throw new Exception("!allRows && this.Data.Count != 1");

                    // The column index is looked up again for every row, so an unknown column name
                    // throws on the first row before any value changes.
                    foreach (object[] o in Data)
                        o[GetColumnIndex(columnName)] = value;
                }
                else
                    throw new Exception("data != null && data.Count == 0");
            }

            /// <summary>
            /// Linear, case-insensitive search: for columns Id, Name, Amount, the name "name"
            /// returns 1. A name that is not present throws instead of returning -1.
            /// </summary>
            public int GetColumnIndex(string columnName)
            {
                bool found = false;
                int index = 0;
                foreach (var column in Columns)
                {
                    if (column.Key.Equals(columnName, StringComparison.OrdinalIgnoreCase))
                    {
                        found = true;
                        break;
                    }
                    index++;
                }

                if (found)
                    return index;
                else
                    throw new Exception("column '" + columnName + "' not found");
            }
        }

        /// <summary>
        /// Ze zadaného DataSetu vytvoří objekt, který je vhodný k serializaci, která ale neserializuje schema.
        /// Jeho předností je oproti serializaci datasetu to, že je mnohem menší a rychlejší v případě, že se data posílají k převodu do jiné metody, nikoli pro zobrazení
        /// Rozhodně vyvarovat se metodě na nesmyslně velkých objektech, jako je například business_line
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static SerializovanyDataSetClass SerializeDataSet(DataSet source)
        {
            // Only the first table is read, so a null DataSet or any table count other than one is
            // refused before anything is built.
            if (source == null || source.Tables.Count != 1)
                throw new ArgumentOutOfRangeException("metoda GetStringFromValuesInDataSet pocita s DataSetem s prave jednou DataTablou - nahlaste na vyvoj");

            SerializovanyDataSetClass ret = new SerializovanyDataSetClass();
            ret.Data = new List<object[]>();
            // ItemArray gives each row's values in column order, which is what GetColumnIndex and
            // the later Rows.Add(object[]) rely on.
            foreach (DataRow dr in source.Tables[0].Rows)
                ret.Data.Add(dr.ItemArray);

            ret.Columns = new Dictionary<string, Type>();
            foreach (DataColumn dc in source.Tables[0].Columns)
                ret.Columns.Add(dc.ColumnName, dc.DataType);

            return ret;
        }

        /// <summary>
        /// Ze zadaného serializovaného objektu vytvoří DataSet
        /// Neukládá do sebe data, pouze slouží jako komunikační pro Remoting.
        /// </summary>
        /// <param name="pattern">vzorový dataset</param>
        /// <param name="serializavanyDataSet">serializovaná data, která se mají vložit do vytvořeného datasetu</param>
        /// <param name="vytvorSiCopii">pokud je true (default), tak se nevytváři záznamy v pattern, ale vytváří se jejich copie (bezpečnější, ale o něco pomalejší)</param>
        /// <returns></returns>
        public static DataSet GetDataSetFromSerializedDataSet(DataSet pattern, SerializovanyDataSetClass serializavanyDataSet, bool vytvorSiCopii = true)
        {
            // The same one-table rule as SerializeDataSet applies here, because rows are always
            // added to Tables[0].
            if (pattern == null || pattern.Tables.Count != 1)
                throw new ArgumentOutOfRangeException("metoda GetDataSetFromValuesInString pocita s DataSetem s prave jednou DataTablou - nahlaste na vyvoj");

            Stopwatch stopwatch = new Stopwatch();
            DataSet ds = pattern;
            // Copy mode clones only the schema of the first table, so the pattern stays untouched;
            // otherwise the pattern itself is cleared and refilled and is also the object
            // returned.
            if (vytvorSiCopii)
            {
                ds = new DataSet(pattern.DataSetName);
                ds.Tables.Add(pattern.Tables[0].Clone());
            }
            else
                if (ds != null) ds.Clear();

            // With no rows to load, the result is the empty schema (or the cleared pattern) with
            // no change tracking applied.
            if (serializavanyDataSet != null && serializavanyDataSet.Data != null && serializavanyDataSet.Data.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                // Rows.Add(object[]) assigns values by position, so each array must follow the
                // pattern table's column order and types.
                foreach (object[] records in serializavanyDataSet.Data)
                    dt.Rows.Add(records);

                // AcceptChanges followed by SetModified leaves every row in the Modified state
                // rather than Added, so the rows are treated as existing records that have been
                // changed.
                ds.AcceptChanges();

                foreach (DataRow dr in dt.Rows)
                    dr.SetModified();
            }

            return ds;
        }

        /// <summary>
        /// Zkontroluje výsledek dotazu na načtení dat z tabulky do BusinessLine. Pokud výsledek neodpovídá loadToListDefinition, odhodí vyjímku.
        /// </summary>
        /// <param name="loadedTable"></param>
        /// <param name="objectName"></param>
        /// <param name="loadToListDefinition"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud tento text není zadán, nevyhodí se OnlyMessageBoxException, text se aplikuje při načítání pomocí metody Get</param>
        /// <param name="textProNullOnlyMessageBoxException">Pokud tento text není zadán, nevyhodí se OnlyMessageBoxException</param>
        public static void CheckSingleOrSingleOrNull(DataTable loadedTable, string objectName, LoadToListDefinitionEnum loadToListDefinition, string textProViceZaznamuOnlyMessageBoxException, string textProNullOnlyMessageBoxException)
        {
            // Any LoadToListDefinitionEnum alias has the value of All, Single or SingleOrNull, so
            // these comparisons cover every alias. All never throws here.
            if ((loadToListDefinition == LoadToListDefinitionEnum.Single
                || loadToListDefinition == LoadToListDefinitionEnum.SingleOrNull)
                && loadedTable != null && loadedTable.Rows.Count > 1)
            {
                // Without custom text the plain Exception names the object and the mode; ToString
                // of an aliased mode may return any name that shares its value. Custom text is
                // used as a format string with the row count as {0}, e.g. 3 rows give "3".
                if (String.IsNullOrWhiteSpace(textProViceZaznamuOnlyMessageBoxException))
                    throw new Exception(String.Format("Dotaz pro načtení nejvýše jednoho objektu {0} metodou Get{1} vrátil více než jeden záznam ({2}), operaci nelze dokončit.", objectName, loadToListDefinition.ToString(), loadedTable.Rows.Count.ToString()));
                else
                    throw new OnlyMessageBoxException(String.Format(textProViceZaznamuOnlyMessageBoxException, loadedTable.Rows.Count.ToString()));
            }
            // Only Single rejects an empty or null result; SingleOrNull accepts zero rows, so 0
            // rows pass with SingleOrNull but throw with Single.
            if (loadToListDefinition == LoadToListDefinitionEnum.Single
                && (loadedTable == null || loadedTable.Rows.Count == 0))
            {
                if (String.IsNullOrWhiteSpace(textProNullOnlyMessageBoxException))
                    throw new Exception(String.Format("Dotaz pro načtení právě jednoho objektu {0} metodou GetSingle nevrátil žádný záznam, operaci nelze dokončit.", objectName));
                else
                    throw new OnlyMessageBoxException(textProNullOnlyMessageBoxException);
            }
        }

        /// <summary>
        /// Vytvoří prázdný dataset pro smallobject db objekt zadaný jako vzor
        /// </summary>
        /// <param name="vzor"></param>
        /// <returns></returns>
        public static DataSet GetEmptyDataSetForClass(SmallBaseObject vzor)
        {
            // Stays null and is returned as null if the cache still has no entry for the object
            // after the load attempt.
            DataSet dataSetRet = null;

            // LoadNaprazdno is called only when the cache has no entry under this object's key;
            // later calls for the same key reuse the cached DataSet.
            if (cBaseDataCommunication.cacheProFillEmpty == null || !cBaseDataCommunication.cacheProFillEmpty.ContainsKey(vzor.ObjectNameProCacheDatasetu))
                vzor.LoadNaprazdno();

            if (cBaseDataCommunication.cacheProFillEmpty.ContainsKey(vzor.ObjectNameProCacheDatasetu))
            {
                dataSetRet = new DataSet();
                DataSet dataSet_vzor1 = (DataSet)cBaseDataCommunication.cacheProFillEmpty[vzor.ObjectNameProCacheDatasetu];
                // Each table is copied with DataTable.Copy, so callers get their own schema and
                // rows and cannot change the cached DataSet.
                foreach (DataTable dt in dataSet_vzor1.Tables)
                    dataSetRet.Tables.Add(dt.Copy());
            }
            return dataSetRet;
        }

        /// <summary>
        /// Vytvoří další BusinessClass a zkopíruje jí hodnoty
        /// </summary>
        /// <param name="vzor"></param>
        /// <param name="CopyProperties"></param>
        /// <returns></returns>
        public static SmallBaseObject Clone(SmallBaseObject vzor, bool CopyProperties, List<String> _list_Property, bool nekopirovatVubecVlastnosti, DataSet objDataSet_vzor)
        {
            AvTrace.WriteToTrace("Begin Clone", vzor);
            SmallBaseObject newObject = null;
            try
            {
                // SmallHistoricItem types are built with their SQL object name plus the clone
                // session Guid, other types with only that Guid; a type lacking such a constructor
                // falls back to its parameterless one below.
                if (vzor is SmallHistoricItem)
                    newObject = (SmallBaseObject)Activator.CreateInstance(vzor.GetType(), vzor.SQLObjectName, cBaseDataCommunication.CloneGuid);
                else
                    newObject = (SmallBaseObject)Activator.CreateInstance(vzor.GetType(), cBaseDataCommunication.CloneGuid);
            }
            catch (MissingMethodException)
            {
                newObject = ((SmallBaseObject)Activator.CreateInstance(vzor.GetType()));
            }
            AvTrace.WriteToTrace("Clone po create instance", vzor);

            if (!nekopirovatVubecVlastnosti)
            {
                PropertyDescriptorCollection propertyDescriptorCollection = TypeDescriptor.GetProperties(vzor);
                newObject.SessionId = cBaseDataCommunication.CloneGuid;
                DataRow drvzor = null;
                // When a source DataSet with a row is given, the values of matching columns come
                // from its first row rather than from the property getters.
                if (objDataSet_vzor != null && objDataSet_vzor.Tables.Count > 0 && objDataSet_vzor.Tables[0].Rows.Count > 0)
                    drvzor = objDataSet_vzor.Tables[0].Rows[0];

                String propertyName;
                Object volatileProperty;
                foreach (PropertyDescriptor myProperty in propertyDescriptorCollection)
                {
                    propertyName = myProperty.Name;

                    // sessionId v clonu musí zůstat původní, neměni se

                    if (!myProperty.IsReadOnly && propertyName.ToLower() != "sessionid")
                    {
                        // These four flags are copied only when copying is requested for them.
                        // WriteDeletedRecordToDB is copied for any object, the other three only
                        // when the source is a SmallHistoricObject.
                        if (propertyName.ToLower() == "autosavehistory"
                            || propertyName.ToLower() == "deleted"
                            || propertyName.ToLower() == "writedeletedrecordtodb"
                            || propertyName.ToLower() == "textikknovemuzaznamu"
                            )
                        {
                            if (CopyProperties || (_list_Property != null && _list_Property.Contains(propertyName)))
                            {
                                if (propertyName.ToLower() == "writedeletedrecordtodb")
                                    newObject.WriteDeletedRecordToDB = vzor.WriteDeletedRecordToDB;
                                if (vzor is SmallHistoricObject)
                                {
                                    if (propertyName.ToLower() == "autosavehistory")
                                        ((SmallHistoricObject)newObject).AutoSaveHistory = ((SmallHistoricObject)vzor).AutoSaveHistory;
                                    if (propertyName.ToLower() == "textikknovemuzaznamu")
                                        ((SmallHistoricObject)newObject).TextikKNovemuZaznamu = ((SmallHistoricObject)vzor).TextikKNovemuZaznamu;
                                    if (propertyName.ToLower() == "deleted")
                                        ((SmallHistoricObject)newObject).Deleted = ((SmallHistoricObject)vzor).Deleted;
                                }
                            }
                        }
                        else
                        {
                            // A property is copied when CopyProperties is true or when it is named
                            // in _list_Property; the list is matched case-sensitively.
                            if (CopyProperties || (_list_Property != null && _list_Property.Contains(propertyName)))
                            {
                                if (drvzor == null || !drvzor.Table.Columns.Contains(propertyName))
                                    volatileProperty = myProperty.GetValue(vzor); // je-li property tabulková, musím dropnout kopii tabulky
                                else
                                    volatileProperty = drvzor[propertyName];
                                // DataSet values are deep-copied and nested SmallBaseObject values
                                // are cloned with Clone(true), so the new object shares neither
                                // with the source.
                                if (volatileProperty is DataSet)
                                    myProperty.SetValue(newObject, ((DataSet)volatileProperty).Copy());
                                else
                                {
                                    if (volatileProperty is SmallBaseObject)
                                        myProperty.SetValue(newObject, ((SmallBaseObject)volatileProperty).Clone(true));
                                    else
                                        myProperty.SetValue(newObject, volatileProperty);
                                }
                            }
                            else
                            {
                                // pokud je to další BO, pak tam musím propagovat SessionId vlastníka tohoto BO
                                if (myProperty.PropertyType == typeof(SmallBaseObject))
                                {
                                    Object _bo = myProperty.GetValue(newObject);
                                    if (_bo != null)
                                        ((SmallBaseObject)_bo).SessionId = vzor.SessionId;

                                }

                            }
                        }
                    }
                }
            }

            // The saved DataSet state moves over only for an object that is not new and only when
            // every property was copied with no explicit list.
            newObject.jeToNovyObjekt = vzor.jeToNovyObjekt;
            if (!newObject.jeToNovyObjekt && CopyProperties != false && _list_Property == null)
                newObject.setSerializovanyDataSetFromClone(vzor.SerializovanyDataSet);

            newObject.SessionId = vzor.SessionId;

            AvTrace.WriteToTrace("End Clone", vzor, vzor.SessionId.ToString());
            return newObject;
        }

        /// <summary>
        /// Zapíše do databáze dynamicky vytvořenou smazanou BusinessClass a to ve formě: <Projekty Id ="A332-SM392" />
        /// </summary>
        /// <param name="delObj"></param>
        /// <param name="objDataSet"></param>
        /// <param name="id"></param>
        public static void WriteRecordToDB(SmallBaseObject delObj, DataSet objDataSet, String id)
        {
            // A new object first takes the given id if it has none and is then loaded by it,
            // before its deleted-record entry is built.
            if (delObj.JeToNovyObjekt)
            {
                if (delObj.ID == null)
                {
                    delObj.ID = id;
                }
                delObj.ServerLoad(delObj.ID); // mohlo by ho to načíst, vzhledem k tomu, že se někdy používá cache ObjectQuery pro zavolání Get, může to být nutné i pro nově vytvořené objekty
            }

            // The entry is created in the deleted object's session and stores the server time as
            // text, a null login, the SQL object name and the XML of the row.
            cDeletedRecords _o = new cDeletedRecords(delObj.SessionId);

            _o.Datum = Enviroment.ServerInfo.Now.ToString();
            _o.LoginName = DBString.Null;
            _o.SqlObjectName = delObj.SQLObjectName;

            string finalXml = getRowStringXmlWriter(delObj, objDataSet);
            _o.ColumnsString = finalXml;

            _o.ServerSave();
        }

        private static string getRowString(SmallBaseObject delObj, DataSet objDataSet)
        {
            // Builds the element by plain string concatenation from the first row's columns.
            string sdr = "<" + delObj.SQLObjectName;
            if (objDataSet.Tables.Count > 0 && objDataSet.Tables[0].Rows.Count > 0)
            {
                DataRow dr = objDataSet.Tables[0].Rows[0];
                foreach (DataColumn dc in dr.Table.Columns)
                    sdr += " " + dc.ColumnName + "=\"" + dr[dc.ColumnName].ToString() + "\"";
            }
            sdr += " />";
            return sdr;
        }

        /// <summary>
        /// Vytvoří string ve formátu <MySqlObjectName MyColumnName1="1" MyColumnName2="2" />
        /// </summary>
        /// <param name="delObj"></param>
        /// <param name="objDataSet"></param>
        /// <returns></returns>
        private static string getRowStringXmlWriter(SmallBaseObject delObj, DataSet objDataSet)
        {
            // XmlTextWriter escapes attribute values, and the text is read from the StringWriter
            // only after Flush and Close so that the element is complete.
            StringWriter sw = new StringWriter();
            XmlTextWriter xtw = new XmlTextWriter(sw);
            xtw.WriteStartElement(delObj.SQLObjectName);

            // Only the first row is written; a DataSet with no table or no rows still produces an
            // empty element named after the SQL object.
            if (objDataSet.Tables.Count > 0 && objDataSet.Tables[0].Rows.Count > 0)
            {
                DataRow dr = objDataSet.Tables[0].Rows[0];
                foreach (DataColumn dc in dr.Table.Columns)
                {
                    // Columns holding DBNull are left out completely, so a missing attribute
                    // stands for a null value.
                    if (dr[dc.ColumnName] != DBNull.Value)
                    {
                        String value = dr[dc.ColumnName].ToString();
                        // na formáty pro datové typy se musí vždy djháně dát vědět.   
                        if (dc.DataType == typeof(DateTime))
                            value = XmlConvert.ToString((DateTime)dr[dc.ColumnName], XmlDateTimeSerializationMode.Unspecified);
                        if (dc.DataType == typeof(bool))
                            value = XmlConvert.ToString((bool)dr[dc.ColumnName]);
                        if (dc.DataType == typeof(int))
                            value = XmlConvert.ToString((int)dr[dc.ColumnName]);
                        if (dc.DataType == typeof(decimal))
                            value = XmlConvert.ToString((decimal)dr[dc.ColumnName]);
                        if (dc.DataType == typeof(Guid))
                            value = XmlConvert.ToString((Guid)dr[dc.ColumnName]);
                        if (dc.DataType == typeof(long))
                            value = XmlConvert.ToString((long)dr[dc.ColumnName]);
                        xtw.WriteAttributeString(dc.ColumnName, value);
                    }
                }
            }

            xtw.WriteEndElement();
            xtw.Flush();
            xtw.Close();
            string finalXml = sw.GetStringBuilder().ToString();
            return finalXml;
        }

        /// <summary>
        /// Projde všechny podřízené záznamy u zadaného objektu a buď jim nastaví datum platnosti podle nadřízeného objektu anebo plnou platnost (podle nastavení platnostiOd ve vrchním objektu) podle nadřízeného objektu
        /// </summary>
        /// <param name="vrchniObjekt"></param>
        /// <param name="_sloupecProFiltr">pokud je nadrizenyId, pak se jedna o filtrování podle vazeb, jinak podle nadrizenehoIdDF (používá se například pro účty)</param>
        public static Dictionary<String, IPlatnostOdDo> NastavPlatnostPodrizenym(IPlatnostOdDo vrchniObjekt, String _sloupecProFiltr)
        {
            // Reads the whole table for the top object's SQL name and collects every descendant
            // through the filter column before any date is changed.
            Dictionary<String, IPlatnostOdDo> list = new Dictionary<String, IPlatnostOdDo>();
            DataTable dtVyssi = cBaseDataCommunication.VratTabulkuZSQL(vrchniObjekt.SQLObjectName, vrchniObjekt.SessionId);
            SmallBaseObject vrchniSmall = (SmallBaseObject)((SmallBaseObject)vrchniObjekt);
            // A separate clone is loaded by the top object's ID; its dates serve as the earlier
            // values that tell SetPlatnostPodrizene which child dates were inherited.
            SmallBaseObject vrchniSmall_puvodni = (SmallBaseObject)vrchniSmall.Clone();
            IPlatnostOdDo objekt_vrchni_puvodni = (IPlatnostOdDo)vrchniSmall_puvodni.ClientLoad(vrchniSmall.ID);
            DataTable tbVsechnyPodrizeneZ = new DataTable();
            // poradi records the order of discovery and id holds the descendant's key; both
            // columns are filled by pridejPodrizeneDoDataTable.
            tbVsechnyPodrizeneZ.Columns.Add("poradi", typeof(int));
            tbVsechnyPodrizeneZ.Columns.Add("id", typeof(Guid));
            pridejPodrizeneDoDataTable(vrchniSmall.ID, _sloupecProFiltr, dtVyssi, tbVsechnyPodrizeneZ);

            SetPlatnostPodrizene(vrchniObjekt, list, vrchniSmall, objekt_vrchni_puvodni, tbVsechnyPodrizeneZ);
            
            return list;
        }

        /// <summary>
        /// Nastaví platnost každého podřízeného podle vrchního objektu: není-li platnost u podřízeného nastavená nebo je mimo platnost vrchního, převezme ji z vrchního
        /// </summary>
        /// <param name="vrchniObjekt"></param>
        /// <param name="ret"></param>
        /// <param name="vrchniSmall"></param>
        /// <param name="objekt_vrchni_puvodni"></param>
        /// <param name="tbVsechnyPodrizeneZ"></param>
        public static void SetPlatnostPodrizene(IPlatnostOdDo vrchniObjekt, Dictionary<String, IPlatnostOdDo> ret, SmallBaseObject vrchniSmall, IPlatnostOdDo objekt_vrchni_puvodni, DataTable tbVsechnyPodrizeneZ)
        {
            foreach (DataRow drNadrizeneObjektProFiltrDF in tbVsechnyPodrizeneZ.Rows)
            {
                // Each descendant is loaded into a fresh clone of the top object, so it is treated
                // as the same type as the top object.
                SmallBaseObject drStart = (SmallBaseObject)vrchniSmall.Clone();
                IPlatnostOdDo startObject = (IPlatnostOdDo)drStart.ClientLoad(drNadrizeneObjektProFiltrDF["id"].ToString());

                // A child's start is raised to the parent's start when it is unset or earlier:
                // parent 2020-03-01 with child 2020-01-01 gives the child 2020-03-01. A later
                // child start stays as it is.
                if (!vrchniObjekt.PlatnostOd.IsNull)
                {
                    if (startObject.PlatnostOd.IsNull)
                    {
                        startObject.PlatnostOd = vrchniObjekt.PlatnostOd;
                    }
                    if (startObject.PlatnostOd < vrchniObjekt.PlatnostOd)
                    {
                        startObject.PlatnostOd = vrchniObjekt.PlatnostOd;
                    }
                }

                // When the parent's start has been cleared, a child start equal to the parent's
                // earlier start counts as inherited and is cleared too; other child starts stay.
                if (vrchniObjekt.PlatnostOd.IsNull && !startObject.PlatnostOd.IsNull && startObject.PlatnostOd == objekt_vrchni_puvodni.PlatnostOd)
                {
                    startObject.PlatnostOd = DBDateTime.Null;
                }

                // Mirror of the start rule: a child end that is unset or later than the parent's
                // end is lowered to the parent's end.
                if (!vrchniObjekt.PlatnostDo.IsNull)
                {
                    if (startObject.PlatnostDo.IsNull)
                    {
                        startObject.PlatnostDo = vrchniObjekt.PlatnostDo;
                    }
                    if (startObject.PlatnostDo > vrchniObjekt.PlatnostDo)
                    {
                        startObject.PlatnostDo = vrchniObjekt.PlatnostDo;
                    }
                }

                if (vrchniObjekt.PlatnostDo.IsNull && !startObject.PlatnostDo.IsNull && startObject.PlatnostDo == objekt_vrchni_puvodni.PlatnostDo)
                {
                    startObject.PlatnostDo = DBDateTime.Null;
                }
                // Dictionary.Add throws if the same ID turns up twice among the descendants.
                ret.Add(startObject.ID, startObject);
            }
        }

        /// <summary>
        /// Najde všechny závislé záznamy, kterým se musí upravit datum platnosti v závislosti na nastavení nadřízeného objektu.
        /// </summary>
        /// <param name="_nadrizenyObjekt"></param>
        /// <param name="_zavislyObjekt"></param>
        /// <param name="_polozka"></param>
        /// <returns></returns>
        public static Dictionary<String, IPlatnostOdDo> NastavPlatnostZavislymZaznamum(IPlatnostOdDo _nadrizenyObjekt, IPlatnostOdDo _zavislyObjekt, TabulkyPlatnostOdDo _polozka)
        {
            Dictionary<String, IPlatnostOdDo> retzk = new Dictionary<String, IPlatnostOdDo>();
            // Runs the start pass and then the end pass into one dictionary, so a record found by
            // both passes ends up as one object carrying both dates.
            NastavPlatnostZavislymZaznamum(retzk, _nadrizenyObjekt, _zavislyObjekt, _polozka);
            return retzk;
        }

        public static void NastavPlatnostZavislymZaznamum(Dictionary<String, IPlatnostOdDo> _dictionaryPodrizenych, IPlatnostOdDo _nadrizenyObjekt, IPlatnostOdDo _zavislyObjekt, TabulkyPlatnostOdDo _polozka)
        {
            // Query parameters: the relation name from TabulkyPlatnostOdDo, the parent's ID, the
            // date and whether it is the start or the end. The same Hashtable is reused and
            // overwritten by each pass.
            Hashtable hash = new Hashtable();
            hash.Add("polozka", _polozka.ToString());
            hash.Add("idecko", _nadrizenyObjekt.ID);
            hash.Add("datum", "");
            hash.Add("od", true);
            SmallBaseObject _zavislySmall = (SmallBaseObject)_zavislyObjekt;
            nastavPlatnostZavislymZaznamumOdDo(_dictionaryPodrizenych, _nadrizenyObjekt, hash, _zavislySmall, true);
            nastavPlatnostZavislymZaznamumOdDo(_dictionaryPodrizenych, _nadrizenyObjekt, hash, _zavislySmall, false);
        }

        private static void nastavPlatnostZavislymZaznamumOdDo(Dictionary<String, IPlatnostOdDo> _dictionaryPodrizenych, IPlatnostOdDo _nadrizenyObjekt, Hashtable _adp, SmallBaseObject _zavislySmall, bool _Od)
        {
            DBDateTime datum = new DBDateTime();
            datum = DBDateTime.Null;

            String _id;
            if (_Od)
            {
                datum = _nadrizenyObjekt.PlatnostOd;
                _adp["od"] = true;
            }
            else
            {
                datum = _nadrizenyObjekt.PlatnostDo;
                _adp["od"] = false;
            }
            // A pass whose parent date is null does nothing, so records are only moved to a date
            // the parent actually has.
            if (!datum.IsNull)
            {
                _adp["datum"] = datum.ToDateTime();
                DataTable tb = cBaseDataCommunication.VratTabulkuZSQL("cGeneralPlatnostOdDo", _nadrizenyObjekt.SessionId, null, _adp);
                foreach (DataRow dr in tb.Rows)
                {
                    _id = dr["id"].ToString();
                    // A record already collected, by the other pass or by an earlier call sharing
                    // the dictionary, is updated in place instead of being loaded again.
                    if (_dictionaryPodrizenych.ContainsKey(_id))
                    {
                        if (_Od)
                            _dictionaryPodrizenych[_id].PlatnostOd = datum;
                        else
                            _dictionaryPodrizenych[_id].PlatnostDo = datum;
                    }
                    else
                    {
                        // New records are loaded into a clone of the dependent object and stored
                        // under the ID returned by the query.
                        SmallBaseObject objURT = (SmallBaseObject)_zavislySmall.Clone();
                        IPlatnostOdDo urt_prenastaveny = (IPlatnostOdDo)objURT.ClientLoad(_id);
                        if (_Od)
                            urt_prenastaveny.PlatnostOd = datum;
                        else
                            urt_prenastaveny.PlatnostDo = datum;
                        _dictionaryPodrizenych.Add(_id, urt_prenastaveny);
                    }
                }
            }
        }

        public static SortedDictionary<int, SmallBaseObject> VratPodrizeneKeSmazani(SmallBaseObject vrchniSmall, String _sloupecProFiltr)
        {
            SortedDictionary<int, SmallBaseObject> tmpPodrizene = new SortedDictionary<int, SmallBaseObject>();
            DataTable dtVyssi = cBaseDataCommunication.VratTabulkuZSQL(vrchniSmall.SQLObjectName, vrchniSmall.SessionId);
            DataTable tbVsechnyPodrizeneZ = new DataTable();
            tbVsechnyPodrizeneZ.Columns.Add("poradi", typeof(int));
            tbVsechnyPodrizeneZ.Columns.Add("id", typeof(Guid));
            pridejPodrizeneDoDataTable(vrchniSmall.ID, _sloupecProFiltr, dtVyssi, tbVsechnyPodrizeneZ);

            // Sorting by poradi descending puts every descendant before its ancestors: for A with
            // child B and grandchild C, B gets 0 and C gets 1, so C takes key 0 and B takes key 1.
            DataView pohled = new DataView(tbVsechnyPodrizeneZ);
            pohled.Sort = "poradi desc";
            int i = 0;
            SmallBaseObject startObject;
            SmallBaseObject delObject;
            foreach (DataRowView drv in pohled)
            {
                // Each record is loaded into a fresh clone of the top object; the keys 0, 1, 2…
                // keep the descending order in the SortedDictionary.
                startObject = (SmallBaseObject)vrchniSmall.Clone();
                delObject = startObject.ClientLoad(drv["id"].ToString());
                tmpPodrizene.Add(i++, delObject);
            }
            return tmpPodrizene;
        }

        private static void pridejPodrizeneDoDataTable(string _nadrizeneID, string _sloupecProFiltr, DataTable _zdrojovaTable, DataTable _cilovaTable)
        {
            // The source table is filtered on the filter column equal to the parent ID, which is
            // placed inside quotes in the filter expression.
            DataView poh2 = new DataView(_zdrojovaTable);
            poh2.Sort = _sloupecProFiltr;
            DataRow dr;
            poh2.RowFilter = String.Format(" {0} = '{1}' ", _sloupecProFiltr, _nadrizeneID);
            if (poh2.Count > 0)
            {
                foreach (DataRowView arr2 in poh2)
                {
                    dr = _cilovaTable.NewRow();
                    dr["id"] = arr2["id"];
                    // poradi is the target's row count before the add, so rows are numbered 0, 1,
                    // 2… in depth-first order, each parent before its whole subtree.
                    dr["poradi"] = _cilovaTable.Rows.Count;
                    _cilovaTable.Rows.Add(dr);
                    // Recurses into each child before moving to the next sibling, so all
                    // descendants at any depth end up in the target table.
                    pridejPodrizeneDoDataTable(arr2["id"].ToString(), _sloupecProFiltr, _zdrojovaTable, _cilovaTable);
                }
            }
        }

        public static bool isPlatny(IPlatnostOdDo _object)
        {
            bool ret = true;
            // Only the date part of server time is compared, and both limits are inclusive: a
            // record ending today is still valid, and a null limit is open.
            DateTime dnes = Enviroment.ServerInfo.Now.Date;
            if ((_object.PlatnostOd.IsNull || _object.PlatnostOd.ToDateTime().Date <= dnes) && 
                (_object.PlatnostDo.IsNull || _object.PlatnostDo.ToDateTime().Date >= dnes))
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// ToString of a value is passed as the "polozka" query parameter, so the member names
        /// themselves are what the query receives.
        /// </summary>
        public enum TabulkyPlatnostOdDo
        {
            UTucet_UToperace,
            UTucet_UTucet,
            UTucet_UTucetStatPrirazeni,
            UTPomStatPrehCislo_UTucetStatPrirazeni
        }

        /// <summary>
        /// Decides how many rows a load may return: All has no check, Single needs exactly one row
        /// and SingleOrNull accepts zero or one.
        /// </summary>
        public enum LoadToListDefinitionEnum
        {
            All,
            Single,
            /// <summary>
            /// Pokud je vráceno více než 1 záznam, odhodí metoda Get vyjímku. Pokud je vráceno 0, vrací se NULL
            /// </summary>
            SingleOrNull,
            // Other names callers give the three modes (each is one of them: no check, exactly one row,
            // at most one row).
            AllRecordsOk = All,
            Default = All,
            _Default = All,
            List = All,
            ListMayContainMultipleItems = All,
            LoadAll = All,
            MoreRows = All,
            MultipleRecords = All,
            NORMAL = All,
            NoCheck = All,
            NoMessageBox = All,
            None = All,
            Nothing = All,
            OnlyLoadToList = All,
            ReturnAll = All,
            Standard = All,
            Undefined = All,
            ViceZaznamuPripustno = All,
            LoadWithoutRootVisibility = All,
            FirstOrDefault = All,
            FirstOrDefaultOnly = All,
            LeastOneRecord = All,
            DenyLessOrMoreRecordsException = Single,
            DisplayMsgIfRowsDifferentThanOne = Single,
            ExactlyOneRecord = Single,
            HandleMultipleRecordsThrowAndHandleNullRecordThrow = Single,
            ListMayContainOnlyOneItem = Single,
            LoadSingle = Single,
            OnlyOne = Single,
            OnlyOneRecordAndException = Single,
            OnlySingle = Single,
            PraveJedenZaznam = Single,
            ReturnSingle = Single,
            SINGLE = Single,
            SelectSingle = Single,
            SingleMustFind = Single,
            SingleObject = Single,
            SingleOnly = Single,
            SingleRecordWithException = Single,
            SingleRequired = Single,
            SingleRow = Single,
            SingleShowInPopUpWindow = Single,
            ThrowErrorIfNoRowOrMoreRowThenOneRowIsSelected = Single,
            ThrowErrorIfNoRowSelected = Single,
            SingleOrDefaultMustFind = Single,
            HandleMultipleRecordsThrowAndHandleNullRecordReturn = SingleOrNull,
            HandleMultipleRecordsThrowAndReturnNull = SingleOrNull,
            ListMayContainMaxOneItem = SingleOrNull,
            LoadSingleOrNull = SingleOrNull,
            MaxJedenZaznam = SingleOrNull,
            MaxSingleZaznam = SingleOrNull,
            NullAndSingleJenomZaznam = SingleOrNull,
            OnlyOneOrNull = SingleOrNull,
            OnlySingleOrDefault = SingleOrNull,
            ReturnSingleOrNull = SingleOrNull,
            SelectSingleOrNull = SingleOrNull,
            SetNullOnNoData = SingleOrNull,
            ShowMsgIfMoreRows = SingleOrNull,
            SingleObjectOrNull = SingleOrNull,
            SingleOnlyOrDefault = SingleOrNull,
            SingleOrDefault = SingleOrNull,
            SINGLE_OR_DEFAULT = SingleOrNull,
            SingleOrDefaultAllowed = SingleOrNull,
            SingleOrNullShowInPopUpWindow = SingleOrNull,
            SingleRecordOrNullWithException = SingleOrNull,
        }
    }
}
