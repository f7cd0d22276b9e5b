/*
 * Builds, caches and persists a map from MDA names to the types that implement them, stored as
 * mda_mapa_trid.xml in the current directory. A scan loads a fixed list of assemblies, picks types
 * by MDANameAttribute or AvCiselnik ancestry, merges one row per name, rewrites the file and
 * clears the static cache. GetMapaTrid regenerates when asked or when the file is missing, then
 * loads the file once into the cached view. User-control entries are merged into the existing file
 * separately and installed as the cache. Every view is sorted by mdaName, which the FindRows
 * lookups depend on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Linq;
using System.IO;
using CYVETO.MileRio;

namespace CYVETO.Sys.XamlPrizpusobeni
{
    public class UtilsMapaTrid
    {
        /// <summary>
        /// Shared by all callers; null means the next GetMapaTrid call reads the file again.
        /// </summary>
        static DataView dvMapaTridCache;
		public static DataView GetMapaTrid(bool _pregenerovat)
		{
            // Regeneration writes the file and nulls the cache, so the load below always runs
            // after it.
            if (_pregenerovat || !File.Exists("mda_mapa_trid.xml"))
            {
                UpdateMdaMapaTrid();
            }
            if (dvMapaTridCache == null)
			{
				DataSet ds = new DataSet();
				ds.ReadXml("mda_mapa_trid.xml");
				// A file with no table data reads into a DataSet with no tables, which is reported
				// here instead of failing on Tables[0].
				if (ds.Tables.Count == 0)
				{
					throw new Exception("Soubor mda_mapa_trid.xml sice existuje, ale je pravděpodobně prázdný. Možná zkus přegenerovat mapu tříd nebo rekompilace clientclasses a pak zkus znovu...");
				}
				dvMapaTridCache = new DataView(ds.Tables[0]);
				dvMapaTridCache.Sort = "mdaName";
			}
			return dvMapaTridCache;
		}

        public static void UpdateMdaMapaTrid()
        {
            UpdateMdaMapaTrid(null); 
        }

        public static void UpdateMdaMapaTrid(string cesta)
        {
            string appPath = "";
            // A null or empty path falls back to the application path.
            if (string.IsNullOrEmpty(cesta))
                appPath = SharedFramework.GetAppPath();
            else
                appPath = cesta;

            // Assemblies are scanned in this order and rows are merged by mdaName, so a name found
            // in more than one assembly ends in a single row; a name in both WinControls.dll and
            // XamlControls.dll gets WinForm columns from the first and Xaml columns from the
            // second. Missing files are skipped.
            string[] dllList = new string[] {
                Path.Combine(appPath, "WinControls.dll"),
                Path.Combine(appPath, "SharedClasses.dll"),                
                Path.Combine(appPath, "XamlControls.dll"),
                Path.Combine(appPath, "MivezoCiselniky.dll"),
                Path.Combine(appPath, "SpolCiselniky.dll"),
                Path.Combine(appPath, "caEDSBase.dll"),
                Path.Combine(appPath, "caEDSDddw.dll")
            };

            DataTable dtMapaTrid = new DataTable();
            addColumns(dtMapaTrid);
            DataView dvMapaTrid = new DataView(dtMapaTrid);
            dvMapaTrid.Sort = "mdaName";

            string dll = "";
            foreach (string _dll in dllList)
            {
                // Errors are handled per assembly: in the JsemNaProseku environment, except on one
                // named machine, the error is shown and the scan moves to the next assembly;
                // elsewhere it is rethrown and the file is not rewritten.
                try
                {
                    if (File.Exists(_dll))
                    {
                        dll = _dll;
                        // Assembly.LoadFile loads each assembly into the running process; GetTypes
                        // throws if any type cannot be loaded, which lands in the catch below.
                        Assembly ass = Assembly.LoadFile(_dll);
                        Type[] typesInAssembly = ass.GetTypes();
                        foreach (Type _typ in typesInAssembly)
                        {
                            object[] attributes = _typ.GetCustomAttributes(true);
                            bool hasBeenInMapaTrid = false;
                            // Each MDANameAttribute on a type adds or updates its own row, so one
                            // type can appear under several names.
                            foreach (object o in attributes)
                            {
                                if (o is MDANameAttribute)
                                {
                                    string mdaName = ((MDANameAttribute)o).MDAName;
                                    string dllko = Path.GetFileName(_dll);
                                    addOrUpdateRowMapaTrid(dvMapaTrid, mdaName, dllko, _typ);
                                    hasBeenInMapaTrid = true;
                                }
                            }
                            // Types without the attribute are still mapped when AvCiselnik appears
                            // in their base chain, under OldCiselnik: plus the simple type name;
                            // the BaseType check keeps types without a base out.
                            if (!hasBeenInMapaTrid && _typ.BaseType != null && (_typ.BaseType.Name.ToString() == "AvCiselnik" || isSubclassOf(_typ, "AvCiselnik")))
                            {
                                string mdaName = "OldCiselnik:" + _typ.Name.ToString();
                                string dllko = Path.GetFileName(_dll);
                                addOrUpdateRowMapaTrid(dvMapaTrid, mdaName, dllko, _typ);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (Enviroment.JsemNaProseku() && Environment.MachineName.ToLower() != "turbo")
                        System.Windows.Forms.MessageBox.Show(dll + "\r\n" + ex.ToString());
                    else throw;
                }
            }

            DataSet dsMapaTrid = new DataSet();
            dsMapaTrid.Tables.Add(dtMapaTrid);
            dtMapaTrid.DefaultView.Sort = "mdaName";
            // The file is rebuilt only from the scanned assemblies, so user-control rows merged
            // earlier by UpdateMdaMapaTridUserControl are not carried over.
            if (File.Exists("mda_mapa_trid.xml"))
                File.Delete("mda_mapa_trid.xml");
            dsMapaTrid.WriteXml("mda_mapa_trid.xml");
            dvMapaTridCache = null;
        }

        /// <summary>
        /// Adds only the columns a table lacks, so it also brings a table read from an older file
        /// up to the full column set; the table name becomes the element name in the written XML.
        /// </summary>
        private static void addColumns(DataTable dtMapaTrid)
        {
            dtMapaTrid.TableName = "mda_classes";
            if (!dtMapaTrid.Columns.Contains("mdaName")) dtMapaTrid.Columns.Add("mdaName");
            if (!dtMapaTrid.Columns.Contains("mdaType")) dtMapaTrid.Columns.Add("mdaType");
            if (!dtMapaTrid.Columns.Contains("xamlName")) dtMapaTrid.Columns.Add("xamlName");
            if (!dtMapaTrid.Columns.Contains("xmlnsType")) dtMapaTrid.Columns.Add("xmlnsType");
            if (!dtMapaTrid.Columns.Contains("xmlnsTypeHost")) dtMapaTrid.Columns.Add("xmlnsTypeHost");
            if (!dtMapaTrid.Columns.Contains("assemblyWinForm")) dtMapaTrid.Columns.Add("assemblyWinForm");
            if (!dtMapaTrid.Columns.Contains("classNameWinForm")) dtMapaTrid.Columns.Add("classNameWinForm");
            if (!dtMapaTrid.Columns.Contains("assemblyXaml")) dtMapaTrid.Columns.Add("assemblyXaml");
            if (!dtMapaTrid.Columns.Contains("classNameXaml")) dtMapaTrid.Columns.Add("classNameXaml");
            if (!dtMapaTrid.Columns.Contains("interface")) dtMapaTrid.Columns.Add("interface");
        }

        #region nova verze UserControls vybavena. 

        public static DataView UpdateMdaMapaTridUserControl(
            List<Tuple<string/*_mdaName*/, string/*_assembly*/, string/*_classname*/, string/*_xmlnsType*/>> _list_tuple)
        {
            // natahni mapu
            DataSet dsMapaTrid = new DataSet();
            // Read directly, not through GetMapaTrid: the file must already exist and hold at
            // least one table.
            dsMapaTrid.ReadXml("mda_mapa_trid.xml");
            addColumns(dsMapaTrid.Tables[0]);
            DataView dvMapaTrid = new DataView(dsMapaTrid.Tables[0]);
            dvMapaTrid.Sort = "mdaName";

            foreach (Tuple<string, string, string, string> tuple in _list_tuple)
            {
                string mdaName = tuple.Item1;
                string _assembly = tuple.Item2;
                string _classname = tuple.Item3;
                string _xmlnsType = tuple.Item4;

                // Pokud je radek nalezen - tak pouzit, jinak zalozit novy.
                DataRow dr = null;
                DataRowView[] drvs = dvMapaTrid.FindRows(mdaName);
                // Rows are matched by mdaName; a new row also takes the name as xamlName, while an
                // existing row keeps its xamlName.
                if (drvs.Length == 0)
                {
                    dr = dvMapaTrid.Table.NewRow();
                    dvMapaTrid.Table.Rows.Add(dr);
                    dr["mdaName"] = mdaName;
                    dr["xamlName"] = mdaName;
                }
                else
                {
                    dr = drvs[0].Row;
                }
                dr["mdaType"] = "isUserControl";
                dr["assemblyXaml"] = _assembly;
                dr["classNameXaml"] = _classname;
                dr["xmlnsType"] = _xmlnsType;
                dr["interface"] = "ISSWMDAHodnota";
            }

            if (File.Exists("mda_mapa_trid.xml"))
                File.Delete("mda_mapa_trid.xml");
            dsMapaTrid.WriteXml("mda_mapa_trid.xml");
            // Unlike UpdateMdaMapaTrid, this installs the merged view as the cache, so GetMapaTrid
            // returns it without reading the file.
            dvMapaTridCache = dvMapaTrid;
            return dvMapaTrid;
        } 

   #endregion nova verze UserControls vybavena. 

  
        static void addOrUpdateRowMapaTrid(DataView _dvMapaTrid, string _mdaName, string _dllko, Type _typ)
        {
            DataRow dr = null;
            DataRowView[] drvs = _dvMapaTrid.FindRows(_mdaName);
            if (drvs.Length == 0)
            {
                dr = _dvMapaTrid.Table.NewRow();
                _dvMapaTrid.Table.Rows.Add(dr);
                dr["mdaName"] = _mdaName;
                dr["xamlName"] = _mdaName;
            }
            else
            {
                dr = drvs[0].Row;
            }
            // xmlnsType joins the namespace segments without dots and appends a colon and the
            // simple name: CYVETO.Sys.Foo becomes CYVETOSys:Foo, and a type without a namespace
            // gives :Foo.
            string[] t1 = _typ.FullName.Split('.');
            string t2 = "";
            for (int i = 0; i < t1.Length - 1; i++)
            {
                t2 += t1[i];
            }
            t2 += ":" + t1[t1.Length - 1];
            dr["xmlnsType"] = t2;
            // XamlControls.dll types and CYVETOCiselnik descendants fill the Xaml columns. All
            // other types fill the WinForm columns and the host xmlns.
            if (_dllko == "XamlControls.dll" || isSubclassOf(_typ, "CYVETOCiselnik"))
            {
                dr["assemblyXaml"] = _dllko;
                dr["classNameXaml"] = _typ.FullName;
            }
            else
            {
                dr["assemblyWinForm"] = _dllko;
                dr["classNameWinForm"] = _typ.FullName;
                dr["xmlnsTypeHost"] = t2;
            }
            string tov = getTypeOfVisulaElement(_typ);
            if (!string.IsNullOrEmpty(tov))
                dr["mdaType"] = tov;

            // An empty string is stored when the type has no matching interface, clearing any
            // earlier value.
            dr["interface"] = getInterface(_typ);
        }

        /// <summary>
        /// Checks up to CYVETOTabControl keep the first match because each tests IsNullOrEmpty; the
        /// checks from AvCiselnik to CYVETOTreeView have no such guard, so the last match there
        /// wins and overrides the earlier ones. A type whose chain holds both CYVETOTextBoxMask and
        /// CYVETOGroupBox ends as IsGroupBox. SSWXMLViewer and the Base fallback apply only when
        /// nothing matched.
        /// </summary>
        static string getTypeOfVisulaElement(Type _typ)
        {
            string mdaType = null;
            if (string.IsNullOrEmpty(mdaType) && (isSubclassOf(_typ, "CYVETOTextBoxMultiLine") || isSubclassOf(_typ, "CYVETOTextBoxMultiLine")))
                mdaType = "IsValidMultiLineControl";

            if (string.IsNullOrEmpty(mdaType) && (isSubclassOf(_typ, "CYVETOPlatnost") || isSubclassOf(_typ, "CYVETOPlatnost")))
                mdaType = "IsHorizontalValidControl";

            if (string.IsNullOrEmpty(mdaType) && (isSubclassOf(_typ, "DDItemsComboBox") || isSubclassOf(_typ, "DDItemsComboBox")))
                mdaType = "DDItemsComboBox";

            if (string.IsNullOrEmpty(mdaType) && isSubclassOf(_typ, "CYVETOTextBoxMask"))
                mdaType = "IsTextBoxMask";

            if (string.IsNullOrEmpty(mdaType) && isSubclassOf(_typ, "CYVETOTextBoxDate"))
                mdaType = "IsValidBaseControl";

            if (string.IsNullOrEmpty(mdaType) && isSubclassOf(_typ, "CYVETOTextBoxInt"))
                mdaType = "IsValidBaseControl";

            if (string.IsNullOrEmpty(mdaType) && isSubclassOf(_typ, "IsValidBaseControl"))
                mdaType = "IsValidBaseControl";

            if (string.IsNullOrEmpty(mdaType) && isSubclassOf(_typ, "CiselnikMenovyKurz3"))
                mdaType = "IsValidBaseControl";

            if (string.IsNullOrEmpty(mdaType) && isSubclassOf(_typ, "CYVETOTabControl"))
                mdaType = "isTabControl";

            if (_typ.BaseType.Name == "AvCiselnik" || isSubclassOf(_typ, "AvCiselnik"))
                mdaType = "IsValidBaseControl";

            if (_typ.BaseType.Name == "CYVETOGrid" || isSubclassOf(_typ, "CYVETOGrid") || _typ.BaseType.Name == "CYVETOCanvas" || isSubclassOf(_typ, "CYVETOCanvas"))
                mdaType = "IsGrid";

            if (_typ.BaseType.Name == "CYVETOGridsWidthSplitter" || isSubclassOf(_typ, "CYVETOGridsWidthSplitter"))
                mdaType = "IsGridsWidthSplitter";

            if (_typ.BaseType.Name == "CYVETOCiselnik" || isSubclassOf(_typ, "CYVETOCiselnik"))
                mdaType = "IsValidBaseControl";

            if (_typ.BaseType.Name == "CYVETOGroupBox" || isSubclassOf(_typ, "CYVETOGroupBox"))
                mdaType = "IsGroupBox";

            if (_typ.BaseType.Name == "CYVETOStackPanel" || isSubclassOf(_typ, "CYVETOStackPanel"))
                mdaType = "isStackPanel";

            if (_typ.BaseType.Name == "CYVETOContentControl" || isSubclassOf(_typ, "CYVETOContentControl"))
                mdaType = "isContentControl";

            if (_typ.BaseType.Name == "CYVETOTreeView" || isSubclassOf(_typ, "CYVETOTreeView"))
                mdaType = "IsTreeView";

            if (string.IsNullOrEmpty(mdaType) && isSubclassOf(_typ, "SSWXMLViewer"))
                mdaType = "IsValidBaseControl";

            // musi byt posledni
            if (string.IsNullOrEmpty(mdaType))
                mdaType = "Base";
            return mdaType;
        }

        static string getInterface(Type _typ)
        {
            string s = "";

            // Matches by substring of the simple interface name and stops at the first hit; the
            // result is either ISSWMDAHodnota or an empty string.
            foreach (Type t in _typ.GetInterfaces())
            {
                if (t.Name.Contains("ISSWMDAHodnota"))
                {
                    s = "ISSWMDAHodnota";
                    break;
                }
            }
            return s;
        }
        static bool isSubclassOf(Type _typ, string _klasa)
        {
            bool b = false;
            // Compares simple names only, starting with the type itself, so a type named _klasa
            // counts as its own subclass and same-named classes in other namespaces match too.
            // System.Object is never compared, and an interface, having no base type, always
            // yields false.
            for (Type currentType = _typ; currentType.BaseType != null; currentType = currentType.BaseType)
            {
                if (currentType.Name.ToString() == _klasa)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }
    }
}
