using System.Collections;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.CYVETODataProviders.Utils;
using CYVETO.MileRio.Attribute;

namespace CYVETO.MileRio
{
    //--------------------------------------------------------------------------
    // CBaseDataCommunication
    //--------------------------------------------------------------------------

    /// <summary>
    /// KomunikacnÃ­ trÃ­da pro volÃ¡nÃ­ vÅ¡emoÅ¾nÃ½ch metod datovÃ½ch providerÅ¯ na CYVETOCore.
    /// </summary>
    public abstract class cBaseDataCommunication
    {
        /// <summary>
        /// PoÄet tickÅ¯ na jednu sekundu
        /// </summary>
        public static int ZTickNaSec = 10000000;
        /// <summary>
        /// Nema zadny pomer k cyveto (jen priznaky)
        /// Slouzi pro vraceni jedinecneho guidu ktery se aplikuje pokud je
        /// na rozhrani nebo v datech napr (clone => 12DFD88E-8680-4B67-A157-FB5627D872AB)
        /// </summary>
        public static DBGuid CloneGuid = "12DFD88E-8680-4B67-A157-FB5627D872AB";

        internal static Hashtable cacheProFillEmpty;

        /// <summary>
        /// Vrací tabulku z DBF podle zadaného SQL dotazu
        /// </summary>
        /// <param name="DBFFileName">zdrojovy subor dbf</param>
        /// <param name="sloupce">jake sloupce mam vratit</param>
        /// <returns>Tabulku nactenou z DBF</returns>
        public static System.Data.DataTable VratTabulkuZDBF(string DBFFileName, string sloupce)
        {
            if (sloupce == null) sloupce = "*";
            // Only letters, digits, underscores, whitespace, commas, dots and asterisks are
            // accepted, because the column list is pasted straight into the SELECT text below. A
            // null list was already turned into "*" on the line above, and an empty string also
            // matches.
            if (!System.Text.RegularExpressions.Regex.IsMatch(sloupce, @"^[\w\s,\.\*]*$"))
                throw new System.ArgumentException("sloupce");

            // The builder composes the connection string, so a file path containing characters
            // such as ';' or '=' is quoted rather than splitting the string into extra keywords.
            System.Data.OleDb.OleDbConnectionStringBuilder csb = new System.Data.OleDb.OleDbConnectionStringBuilder();
            csb.Provider = "vfpoledb.1";
            csb.DataSource = DBFFileName;
            string connString = csb.ConnectionString;
            // The table name is the file name without its extension. For example,
            // "C:\data\osoby.dbf" with a null column list gives "select * from osoby".
            string retezecSQL = "select " + sloupce + " from " + System.IO.Path.GetFileNameWithoutExtension(DBFFileName);

            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connString);
            conn.Open();
            System.Data.OleDb.OleDbCommand comm = new System.Data.OleDb.OleDbCommand(retezecSQL, conn);
            System.Data.OleDb.OleDbDataAdapter odda = new System.Data.OleDb.OleDbDataAdapter(comm);
            System.Data.DataSet ds = new System.Data.DataSet();

            odda.Fill(ds);
            conn.Close();

            // The SELECT returns one result set, so the data is in the first table of the filled
            // DataSet.
            return ds.Tables[0];
        }

        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <returns></returns>
        public static System.Data.DataTable VratTabulkuZSQL(string nazevProcedury, DBGuid sId)
        {
            // All the VratTabulkuZSQL overloads end in the seven-parameter version. A missing uid,
            // where or parameter table becomes null, and missing flags become true.
            return VratTabulkuZSQL(null, nazevProcedury, sId, null, null);
        }
        //-
        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public static System.Data.DataTable VratTabulkuZSQL(string nazevProcedury, DBGuid sId, string where)
        {
            return VratTabulkuZSQL(null, nazevProcedury, sId, where, null);
        }
        //-
        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        /// <param name="additionalParms"></param>
        /// <returns></returns>
        public static System.Data.DataTable VratTabulkuZSQL(string nazevProcedury, DBGuid sId, string where, System.Collections.Hashtable additionalParms)
        {
            return VratTabulkuZSQL(null, nazevProcedury, sId, where, additionalParms);
        }

        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        public static System.Data.DataTable VratTabulkuZSQL(string uid, string nazevProcedury, DBGuid sId)
        {
            return VratTabulkuZSQL(uid, nazevProcedury, sId, null, null);
        }
        //-
        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        public static System.Data.DataTable VratTabulkuZSQL(string uid, string nazevProcedury, DBGuid sId, string where)
        {
            return VratTabulkuZSQL(uid, nazevProcedury, sId, where, null);
        }
        //-
        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        /// <param name="additionalParms"></param>
        public static System.Data.DataTable VratTabulkuZSQL(string uid, string nazevProcedury, DBGuid sId, string where, System.Collections.Hashtable additionalParms)
        {
            return VratTabulkuZSQL(uid, nazevProcedury, sId, where, additionalParms, true);
        }
        //-

        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        /// <param name="additionalParms"></param>
        /// <param name="permanentConnection"></param>
        public static System.Data.DataTable VratTabulkuZSQL(string uid, string nazevProcedury, DBGuid sId, string where, System.Collections.Hashtable additionalParms, bool permanentConnection)
        {
            return VratTabulkuZSQL(uid, nazevProcedury, sId, where, additionalParms, permanentConnection, true);
        }
        //-

        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        /// <param name="additionalParms"></param>
        /// <param name="permanentConnection"></param>
        public static System.Data.DataTable VratTabulkuZSQL(string uid, string nazevProcedury, DBGuid sId, string where, System.Collections.Hashtable additionalParms, bool permanentConnection, bool zpracovatPoCastech)
        {
            // The data store takes its arguments in a different order from this method: procedure,
            // sId, uid, where, parameters. Keep that order when editing the call, because uid and
            // where are both strings and a swap would still compile.
            var retval = CYVETODataCommunication.GetDataTableFromDataStore(nazevProcedury, sId, uid, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(additionalParms));
            return retval;
        }

        //-

        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        public static System.Data.DataSet VratDataSetZSQL(string nazevProcedury, DBGuid sId)
        {
            // All the VratDataSetZSQL overloads end in the six-parameter version. A missing uid,
            // where or parameter table becomes null, and permanentConnection becomes true.
            return VratDataSetZSQL(null, nazevProcedury, sId, null, null);
        }
        //-
        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        public static System.Data.DataSet VratDataSetZSQL(string nazevProcedury, DBGuid sId, string where)
        {
            return VratDataSetZSQL(null, nazevProcedury, sId, where, null);
        }
        //-
        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        /// <param name="additionalParms"></param>
        public static System.Data.DataSet VratDataSetZSQL(string nazevProcedury, DBGuid sId, string where, System.Collections.Hashtable additionalParms)
        {
            return VratDataSetZSQL(null, nazevProcedury, sId, where, additionalParms);
        }

        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        public static System.Data.DataSet VratDataSetZSQL(string uid, string nazevProcedury, DBGuid sId)
        {
            return VratDataSetZSQL(uid, nazevProcedury, sId, null, null);
        }
        //-
        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        public static System.Data.DataSet VratDataSetZSQL(string uid, string nazevProcedury, DBGuid sId, string where)
        {
            return VratDataSetZSQL(uid, nazevProcedury, sId, where, null);
        }
        //-
        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        /// <param name="additionalParms"></param>
        public static System.Data.DataSet VratDataSetZSQL(string uid, string nazevProcedury, DBGuid sId, string where, System.Collections.Hashtable additionalParms)
        {
            return VratDataSetZSQL(uid, nazevProcedury, sId, where, additionalParms, true);
        }
        //-

        /// <summary>
        /// General function called from Entities
        /// Returns Datatable from called procedure
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        /// <param name="additionalParms"></param>
        /// <param name="permanentConnection"></param>
        public static System.Data.DataSet VratDataSetZSQL(string uid, string nazevProcedury, DBGuid sId, string where, System.Collections.Hashtable additionalParms, bool permanentConnection)
        {
            // Same argument order as the table variant: procedure, sId, uid, where, then the
            // parameters converted from the Hashtable.
            var retval = CYVETODataCommunication.GetDataSetFromDataStore(nazevProcedury, sId, uid, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(additionalParms));
            return retval;
        }
        //-
        //-
        //-
        //-

        /// <summary>
        /// General function called from Entities
        /// </summary>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        public static System.Data.DataSet SpustSQLProceduru(string nazevProcedury, DBGuid sId)
        {
            // All the SpustSQLProceduru overloads end in the six-parameter version, with the same
            // null and true defaults as the query methods.
            return SpustSQLProceduru(null, nazevProcedury, sId, null, null);
        }
        //-
        /// <summary>
        /// General function called from Entities
        /// </summary>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        public static System.Data.DataSet SpustSQLProceduru(string nazevProcedury, DBGuid sId, string where)
        {
            return SpustSQLProceduru(null, nazevProcedury, sId, where, null);
        }
        //-
        /// <summary>
        /// General function called from Entities
        /// </summary>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        /// <param name="additionalParms"></param>
        public static System.Data.DataSet SpustSQLProceduru(string nazevProcedury, DBGuid sId, string where, System.Collections.Hashtable additionalParms)
        {
            return SpustSQLProceduru(null, nazevProcedury, sId, where, additionalParms);
        }

        /// <summary>
        /// General function called from Entities
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        public static System.Data.DataSet SpustSQLProceduru(string uid, string nazevProcedury, DBGuid sId)
        {
            return SpustSQLProceduru(uid, nazevProcedury, sId, null, null);
        }
        //-
        /// <summary>
        /// General function called from Entities
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        public static System.Data.DataSet SpustSQLProceduru(string uid, string nazevProcedury, DBGuid sId, string where)
        {
            return SpustSQLProceduru(uid, nazevProcedury, sId, where, null);
        }
        //-
        /// <summary>
        /// General function called from Entities
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        /// <param name="additionalParms"></param>
        public static System.Data.DataSet SpustSQLProceduru(string uid, string nazevProcedury, DBGuid sId, string where, System.Collections.Hashtable additionalParms)
        {
            return SpustSQLProceduru(uid, nazevProcedury, sId, where, additionalParms, true);
        }
        //-

        /// <summary>
        /// General function called from Entities
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nazevProcedury"></param>
        /// <param name="sId"></param>
        /// <param name="where"></param>
        /// <param name="additionalParms"></param>
        /// <param name="permanentConnection"></param>
        public static System.Data.DataSet SpustSQLProceduru(string uid, string nazevProcedury, DBGuid sId, string where, System.Collections.Hashtable additionalParms, bool permanentConnection)
        {
            // Arguments are passed to the data store in the order procedure, sId, uid, where,
            // parameters, not in this method's own order.
            return CYVETODataCommunication.ExecuteRequestInDataStore(nazevProcedury, sId, uid, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(additionalParms));
        }
        //-

        /// <summary>
        /// Vrati datum, cislo a datum ze systemu jako string
        /// </summary>
        /// <param name="sId"></param>
        public static string[] VratDatumNaSQLServeruVeStringu(DBGuid sId)
        {
            var ds = CYVETODataProviderSingl_Proxy.GetDateAndNumberInStringFromDataStore(sId);
            // Callers read the result by position: index 0 is Date1, index 1 is Date2 and index 2
            // is Number. The order does not follow the summary's wording, so do not reorder the
            // array.
            string[] arVals = new string[] { ds.Date1, ds.Date2, ds.Number };
            return arVals;
        }

    }


    /// <summary>
    /// Komunikacni trida pro spojovani se Singlem.
    /// Nacitani objektu ze Singlu.
    /// Zapis objektu do Singlu.
    /// </summary>
    [ServerSide(ServerMode.Singl)]
    public class cBaseDataCommunicationSingle : cBaseForSingl
    {
        public cBaseDataCommunicationSingle()
        {
        }
        //-
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obLoad"></param>
        /// <param name="Guid"></param>
        [MethodSingl]
        public ILoadSave Load(ILoadSave obLoad, string Guid)
        {
            // No new object is created here. The instance passed in is filled by ServerLoad and
            // then returned.
            ILoadSave o = obLoad;
            o.ServerLoad(Guid);
            return o;
        }

        //-
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obSave"></param>
        [MethodSingl]
        public string Save(ILoadSave obSave)
        {
            // ID is read only after ServerSave has run, so the returned value is whatever ID the
            // object holds once saving is complete.
            obSave.ServerSave();
            return obSave.ID;
        }
        //-
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obSave"></param>
        /// <param name="tabulka"></param>
        [MethodSingl]
        public void UlozDataZTabulky(ILoadSave obSave, System.Data.DataTable tabulka)
        {
            obSave.ServerUlozDataZTabulky(tabulka);

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obSave"></param>
        [MethodSingl]
        public void Delete(ILoadSave obSave)
        {
            // The object deletes itself using its own ID, so obSave must already carry the ID of
            // the record to delete.
            obSave.ServerDelete(obSave.ID);
        }
        //-

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obSave"></param>
        [MethodSingl]
        public void HardDelete(ILoadSave obSave)
        {
            // Same as Delete, but it calls ServerHardDelete. The ID again comes from the object.
            obSave.ServerHardDelete(obSave.ID);
        }
        //-
        /// <summary>
        /// Vrací tabulku z DBF podle zadaného SQL dotazu
        /// </summary>
        /// <param name="DBFFileName">Cesta k DBF tabulce</param>
        /// <param name="sloupce">Seznam sloupců oddělených čárkou</param>
        /// <returns>Tabulku nactenou z DBF</returns>
        [MethodSingl]
        public System.Data.DataTable VratTabulkuZDBFNaServeru(string DBFFileName, string sloupce)
        {
            // The DBF path, the file system and the OLE DB provider are those of the process
            // running this method, not of the caller.
            return cBaseDataCommunication.VratTabulkuZDBF(DBFFileName, sloupce);
        }



        /// <summary>
        /// Nevolat / nepouzivat
        /// pouze implementace do budoucna 
        /// momentalni podobu metody "LoadToListSingl" jsem musel utvorit kvuli stahovani signalu a moznym nekompatibilitam
        /// Vrati na Singlu naplneny list. Volat pouze z Entity objektu s nasledujicim kodem:
        /// smallBaseObject = this.Load ();
        /// IEnumerator&lt;string&gt; ListonID = client.LoadToListSingl(smallBaseObject).GetEnumerator();
        /// source.ADMO_DatumAktualnostiODT = System.Convert.ToDateTime(krc.VratHodnotu("ADMO_DatumAktualnostiODT", ListonID));
        /// Pripadne si nad vyslednym listem udelat Linq SELECT a naplnit target entitu. 
        /// Vsechny property target entity by byly Nullable.
        /// </summary>
        /// <param name="_o">Vstupni SmallBaseObject (musi implementovat danou entitu)The vs.</param>
        /// <param name="_addp">
        /// o.AddedConditionString = "oddil_id = '{0}'";
        /// o.AddedConditionStringParams = new object[] { oddilId.ToString() };
        /// </param>
        [MethodSingl]
        public System.Collections.Generic.List<SmallBaseObject> LoadToListSinglNepouzivat(SmallBaseObject _o, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var result = new System.Collections.Generic.List<SmallBaseObject>();
            // Missing provider parameters are created here. A caller-supplied ObjektProSQL is
            // kept, and only a null one falls back to _o.
            if (_addp == null) _addp = new CYVETODataCommunication.CYVETODataProviderParameters();
            // The cast requires _o to implement IDirectSQL. Otherwise an InvalidCastException is
            // thrown before any query runs.
            if (_addp.ObjektProSQL == null) _addp.ObjektProSQL = (IDirectSQL)_o;
            // uid is always null here. The object's own SQL name and session are used as the
            // procedure and session.
            var sqlTable = CYVETODataCommunication.GetDataTableFromDataStore(_o.SQLObjectName, _o.SessionId, null, _where, _addp);
            // The row-count check runs on the raw table before any entity is built.
            // loadToListDefinition and the two message texts are passed through to it unchanged.
            SmallBaseObjectUtils.CheckSingleOrSingleOrNull(sqlTable, _o.ToString(), loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            fillListFromDataTable(_o, sqlTable, result);
            return result;
        }

        /// <summary>
        /// Nevolat
        /// </summary>
        [MethodSingl]
        public System.Collections.Generic.List<SmallBaseObject> LoadToListSinglNepouzivat(SmallBaseObject _o, System.Data.DataTable sourceTable)
        {
            var result = new System.Collections.Generic.List<SmallBaseObject>();
            fillListFromDataTable(_o, sourceTable, result);
            return result;
        }

        /// <summary>
        /// Postupne plni list daty z datatabule SqlTable. Objekty vkladaji do listu outputList. OutputList musi byt predaven na urovni serveru.
        /// Parametr o slouzi pro ziskani pointeru "na Entitu" daneho SqlObjectu (objekt na urovni serveru se nedostava k SqlObjektu).
        /// </summary>
        private void fillListFromDataTable(SmallBaseObject o, System.Data.DataTable sourceTable, System.Collections.Generic.List<SmallBaseObject> outputList)
        {
            // Clone copies only the schema, with no rows. This one-table DataSet is reused for
            // every row of the source.
            var clientParamsToSQLProvider = new System.Data.DataSet();
            clientParamsToSQLProvider.Tables.Add(sourceTable.Clone());
            SmallBaseObject nextEntity;

            foreach (System.Data.DataRow r in sourceTable.Rows)
            {
                // Clearing before ImportRow keeps exactly one row in the shared table. Without it,
                // each entity would see all earlier rows as well.
                clientParamsToSQLProvider.Tables[0].Rows.Clear();
                // ImportRow copies the row, so the source table is not modified.
                clientParamsToSQLProvider.Tables[0].ImportRow(r);
                // A new object is cloned from the template o for every row, so each list item is a
                // separate instance and o itself is never loaded.
                nextEntity = SmallBaseObjectUtils.Clone(o, false, new System.Collections.Generic.List<string> { }, true, null);
                try
                {
                    // The single-row DataSet is handed to the entity as preloaded data before
                    // ClientLoad runs.
                    nextEntity.SetPrednactenyDataSet(clientParamsToSQLProvider);
                    // The source table must have an "id" column. ClientLoad's return value
                    // replaces nextEntity, and that returned object is the one added to the list.
                    nextEntity = nextEntity.ClientLoad(r["id"].ToString());
                }
                finally
                {
                    // This runs even when loading throws, so the entity does not keep a reference
                    // to the shared DataSet. That DataSet is cleared and refilled on the next
                    // iteration.
                    nextEntity.SetPrednactenyDataSet(null);
                }
                // Items are added in source-row order. An exception from any row stops the loop
                // and leaves the list holding the rows added so far.
                outputList.Add(nextEntity);
            }
        }
    }

    /// <summary>
    /// Cast s nasym hackem pro singl
    /// </summary>
    public abstract class cBaseForSingltOn : System.MarshalByRefObject
    {
        public cBaseForSingltOn()
        { }
    }
}
