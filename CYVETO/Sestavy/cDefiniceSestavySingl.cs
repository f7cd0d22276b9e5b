/*
 * Builds report definitions on the server. It loads a DefiniceSestavy by id or by IDProc, fills
 * its filter and sort column arrays from separate column-definition tables, and can create a
 * supplementary IDoplnSestavu object from a DLL named in the definition. The two
 * VratDefiniciSestavyZID overloads differ only in how the definition is constructed. Both delegate
 * to LoadDefiniciSestavyZID, which is also where LoadDefiniciSestavyZIDProc ends after it resolves
 * the id. How the columns are filled depends on ReportFormat: Rdlc definitions read filter columns
 * from cRDFilterColumnDefinition sorted by poradi, and other formats read filter and sort columns
 * from cSestavyDefiniceSloupcu and cSestavyDefiniceSloupcuSort.
 */
using System.Collections;
using System.Data;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.Exceptions;
using CYVETO.Sys;

namespace CYVETO.Sestavy
{
    [ServerSide(ServerMode.serverSide)]
    internal class cDefiniceSestavySingl : cBaseForSingl
    {
        public cDefiniceSestavySingl()
        {

        }

        [MethodSingl]
        public DefiniceSestavy VratDefiniciSestavyZID(string id, DBGuid sId)
        {
            DefiniceSestavy definice = new DefiniceSestavy(sId);
            LoadDefiniciSestavyZID(definice, id);

            return definice;
        }

        [MethodSingl]
        public DefiniceSestavy VratDefiniciSestavyZID(string id, DBGuid sId, DBGuid user_id, string machineName)
        {
            DefiniceSestavy definice = new DefiniceSestavy(sId, user_id, machineName);
            LoadDefiniciSestavyZID(definice, id);

            return definice;
        }

        [MethodSingl]
        public DefiniceSestavy LoadDefiniciSestavyZIDProc(DefiniceSestavy definice, string IDProc)
        {
            Hashtable ht = new Hashtable();
            ht.Add("IDProc", IDProc);

            // IDProc is passed as a named parameter in the hashtable. If several rows match, only
            // the first row's id is used.
            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL(definice.SQLObjectName, definice.SessionId, null, ht);

            if (dt.Rows.Count == 0)
            {
                throw new OnlyMessageBoxException(string.Format("Nepodařilo se dohledat sestavu podle idProc{0}.", IDProc));
            }

            string id = dt.Rows[0]["id"].ToString();

            return LoadDefiniciSestavyZID(definice, id);
        }

        [MethodSingl]
        public DefiniceSestavy LoadDefiniciSestavyZID(DefiniceSestavy definice, string id)
        {
            // With a null or empty id nothing is loaded, and the columns are filled from what the
            // definition already holds, such as an ID the caller set.
            if (!string.IsNullOrEmpty(id)) definice.ServerLoad(id); //Nacte dotaz/sestavu
            string sWhere;
            DataTable dt = new DataTable();
            int i;
            DataRow dr;

            if (definice.ReportFormat == ReportUtility.ReportFormats.Rdlc)
            {
                // In this branch both flags are reset first, so an RDLC definition with no filter
                // rows ends with neither filter nor sort.
                definice.HaveFilter = false;
                definice.HaveSort = false;
                if (!string.IsNullOrWhiteSpace(definice.GeneralReportRdlc.CRDReportDefinition_id))
                {
                    sWhere = string.Format("cRDReportDefinition_id='{0}'", definice.GeneralReportRdlc.CRDReportDefinition_id);
                    dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cRDFilterColumnDefinition", definice.SessionId, null, sWhere, null, null);
                    // Iterating DefaultView rather than Rows yields the rows in poradi order. The
                    // array is sized by Rows.Count, which equals the view's count because no row
                    // filter is set.
                    dt.DefaultView.Sort = "poradi";
                    if (dt.Rows.Count > 0)
                    {
                        definice.HaveFilter = true;
                        definice.ObecnaSestava = true;

                        definice.SloupeckySestavy = new SloupecekProSestavu[dt.Rows.Count];

                        i = 0;
                        foreach (DataRowView drv in dt.DefaultView)
                        {
                            // parameters is split on commas: "a,b" gives two entries, and an empty
                            // value gives one empty entry. RDLC columns always pass false and a
                            // null extra where clause.
                            definice.SloupeckySestavy[i] = new SloupecekProSestavu(drv["jmenoVDatabazi"].ToString(), drv["UzivatelskeJmeno"].ToString(), drv["assemblyName"].ToString(), drv["className"].ToString(), System.Convert.ToBoolean(drv["povinne"]), false, drv["parameters"].ToString().Split(','), null);
                            i++;
                        }
                    }
                }                
            }
            else
            {
                // A non-null CSestavySeznam_id_filter takes precedence over the definition's own
                // ID. The same condition is reused for the sort query below.
                if (!definice.CSestavySeznam_id_filter.IsNull)
                {
                    sWhere = " cSestavySeznam_id='" + definice.CSestavySeznam_id_filter.ToString() + "' ";
                }
                else
                {
                    sWhere = " cSestavySeznam_id='" + definice.ID + "' ";
                }

                //definice sloupcu
                dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cSestavyDefiniceSloupcu", definice.SessionId, null, sWhere, null, null);
                // HaveFilter and HaveSort are only ever set to true in this branch. With no rows,
                // they keep whatever value they had before the call.
                if (dt.Rows.Count > 0)
                {
                    definice.HaveFilter = true;

                    definice.SloupeckySestavy = new SloupecekProSestavu[dt.Rows.Count];

                    i = 0;
                    foreach (DataRow drr in dt.Rows)
                    {
                        dr = drr;
                        definice.SloupeckySestavy[i] = new SloupecekProSestavu(dr["JmenoVDatabazi"].ToString(), dr["UzivatelskeJmeno"].ToString(), dr["AssemblyName"].ToString(), dr["ClassName"].ToString(), System.Convert.ToBoolean(dr["povinne"]), System.Convert.ToBoolean(dr["doAdditionalParams"]), dr["parameters"].ToString().Split(','), dr["dalsiWhere"].ToString());
                        i++;
                    }
                }

                //definice  sort
                dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cSestavyDefiniceSloupcuSort", definice.SessionId, null, sWhere, null, null);
                if (dt.Rows.Count > 0)
                {
                    definice.HaveSort = true;

                    definice.SloupeckySestavySortovaci = new SloupecekProSestavuSortovaci[dt.Rows.Count];

                    i = 0;
                    foreach (DataRow drr in dt.Rows)
                    {
                        dr = drr;
                        definice.SloupeckySestavySortovaci[i] = new SloupecekProSestavuSortovaci(dr["JmenoVDatabazi"].ToString(), dr["UzivatelskeJmeno"].ToString());
                        i++;
                    }
                }
            }

            return definice;
        }

        [MethodSingl]
        public IDoplnSestavu VratObjektIDoplnSestavu(DefiniceSestavy definice)
        {
            IDoplnSestavu doplnSestavu = null;

            if (!definice.OIDoplnSestavuClassName.IsNull) // je definovano neco pro doplneni
            {
                // The DLL is looked for beside the application first and then under its bin
                // folder. The second path is not checked, so Assembly.LoadFrom throws if the file
                // is in neither place.
                string sPath = SharedFramework.GetAppPath() + "\\" + definice.OIDoplnSestavuDllName.ToString();

                if (!System.IO.File.Exists(sPath))
                {
                    sPath = SharedFramework.GetAppPath() + "\\bin\\" + definice.OIDoplnSestavuDllName.ToString();
                }

                doplnSestavu = null;
                try
                {
                    // Assembly.CreateInstance returns null when the named type is not in the
                    // assembly; the lookup is case-sensitive because ignoreCase is false. The
                    // check below turns that null into an OnlyInformationException. A type that
                    // exists but does not implement IDoplnSestavu fails the cast instead.
                    doplnSestavu = (IDoplnSestavu)System.Reflection.Assembly.LoadFrom(sPath).CreateInstance(definice.OIDoplnSestavuClassName.ToString(), false, System.Reflection.BindingFlags.CreateInstance, null, null, null, null);
                }
                catch (System.InvalidCastException ex)
                {
                    throw new System.Exception("Třída " + definice.OIDoplnSestavuClassName.ToString() + " nemá odpovídající interface (OIDoplnSestavuClassName).\r\n" + ex.Message);
                }

                if (doplnSestavu == null)
                {
                    throw new OnlyInformationException("Nepodařilo se vytvořit filtr typu " + definice.OIDoplnSestavuClassName.ToString() + ".");
                }
            }

            // Returns null when the definition names no class to create.
            return doplnSestavu;
        }

    }
}
