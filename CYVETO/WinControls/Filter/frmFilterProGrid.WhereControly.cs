/*
 * Chooses and builds the filter input control, an IWhereAbleControl, for one column of the filter
 * form. vratControlProFilter tries its sources in a fixed order, and each one returns as soon as
 * it applies. On the history path it uses columnTypesHist. Otherwise it tries the definition's
 * per-column type mapping, then its object mapping, then its real types. Anything still unresolved
 * is looked up by its type string, first among the substitute lookups from UtilsCiselnik and then
 * in a large switch of type names, and an unmatched type ends as a plain TextBoxWhere. The method
 * reads the form's predanaDefinice, columnTypesHist and primaryTableName fields, and it records
 * list-with-buttons controls in the form's listAvSeznamSCudlyWhere.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using CYVETO.WinControls;
using CYVETO.Sys;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Filter;
using System.Windows.Forms.Integration;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.Interfaces;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
using System.Data.Sql;

namespace CYVETO.WinControls.Filter
{
    public partial class frmFilterProGrid : frmUlozAPridej, IfrmFilterProGrid
    {
        /// <summary>
        /// Returns the filter control for the column at index. The index is a position shared by
        /// the parallel per-column arrays of predanaDefinice (ColumnNames, Types, RealTypes,
        /// SeznamySCudlyObject, SeznamySCudlyDefOnly) or by columnTypesHist, so it must be in range
        /// for whichever of them the chosen path reads. A non-empty primaryTableName selects the
        /// history path, and null or empty selects the definition path.
        /// </summary>
        private IWhereAbleControl vratControlProFilter(int index, string primaryTableName)
        {
            // Stays null until some branch picks a control. The check at the end turns a remaining
            // null into a TextBoxWhere, but the early returns of the mapping and real-type paths
            // do not pass through that check.
            IWhereAbleControl control = null;
            // Set on the history path, or at the last step of the definition path. Every earlier
            // exit of the definition path returns before this is read, which is what makes it
            // definitely assigned at the substitute lookup below.
            string columnType;

            UtilsCiselnik uc = new UtilsCiselnik();
            // Substitute lookups keyed by full type name string, fetched anew on every call. They
            // are consulted for a type mapping, for an object mapping and for the plain column
            // type string. Each entry names an assembly and a type that are instantiated in place
            // of the original type.
            Dictionary<String, CiselnikInfo> ciselnikyNahradni = uc.GetNahradniCiselniky();


            // The history path takes the type string straight from columnTypesHist and skips all
            // definition mappings, so its control can only come from the substitute lookup or the
            // switch below.
            if (primaryTableName != null && primaryTableName != "")
            {
                columnType = columnTypesHist[index];
            }
            else
            {
                // The column name is the key into both mapping dictionaries, while Types and
                // RealTypes below are read by position with the same index.
                string columnName = predanaDefinice.ColumnNames[index];
                // A type mapping entry for this column takes precedence over every other source on
                // the definition path, and once its key is found the method returns inside this
                // block.
                if (predanaDefinice.TypesForFilterTypeMapping != null)
                    if (predanaDefinice.TypesForFilterTypeMapping.ContainsKey(columnName))
                    {
                        Type type = predanaDefinice.TypesForFilterTypeMapping[columnName];
                        if (type != null)
                        {
                            // Activator needs a public parameterless constructor on the mapped
                            // type; if it has none, the call throws and nothing here catches it.
                            Object o = Activator.CreateInstance(type);
                            // AvCiselnik instances are replaced. When the dictionary has the
                            // type's full name, a substitute is used. Otherwise the result is an
                            // ObecnyCiselnikWhere built from this instance plus a second fresh
                            // instance of the same type. Objects that are not AvCiselnik go on
                            // unchanged.
                            if (o is AvCiselnik)
                                if (ciselnikyNahradni.ContainsKey(type.ToString()))
                                {
                                    CiselnikInfo nah = ciselnikyNahradni[type.ToString()];
                                    // CreateInstance with assembly and type names yields an
                                    // ObjectHandle, and Unwrap gives the actual instance that is
                                    // handed to vratObjektHostovanehoWpfCiselniku.
                                    Object aa = System.Activator.CreateInstance(nah.Assembly, nah.Type).Unwrap();
                                    o = vratObjektHostovanehoWpfCiselniku(aa);
                                }
                                else
                                    o = new ObecnyCiselnikWhere((AvCiselnik)o, (AvCiselnik)System.Activator.CreateInstance(type));
                            // After the AvCiselnik step, a subclass of CYVETOCiselnik (tested by
                            // name through isSubclassOf) goes to vratObjektHostovanehoWpfCiselniku
                            // itself. An ICiselnikWrapper passes its inner Ciselnik instead. Any
                            // other object is cast as it is.
                            if (isSubclassOf(o.GetType(), "CYVETOCiselnik"))
                                o = vratObjektHostovanehoWpfCiselniku(o);
                            else if (o is ICiselnikWrapper)
                                o = vratObjektHostovanehoWpfCiselniku((o as ICiselnikWrapper).Ciselnik);
                            // The cast throws InvalidCastException if the resulting object does
                            // not implement IWhereAbleControl.
                            control = (IWhereAbleControl)o;
                        }
                        // Returns even when the mapped type is null, so the result is then null
                        // rather than the TextBoxWhere fallback at the end of the method.
                        return control;
                    }
                // An object mapping counts only when the entry exists and its ToString result is
                // not the text "null". The stored object is used directly unless it is an
                // AvCiselnik.
                if (predanaDefinice.ObjectsForFilterTypeMapping != null)
                    if (predanaDefinice.ObjectsForFilterTypeMapping.ContainsKey(columnName) && predanaDefinice.ObjectsForFilterTypeMapping[columnName].ToString() != "null")
                    {
                        Object o = predanaDefinice.ObjectsForFilterTypeMapping[columnName];
                        // For an AvCiselnik the stored instance itself is not kept. Both arguments
                        // of ObecnyCiselnikWhere, or the substitute when one is registered under
                        // its runtime type name, are new instances, so only the object's type
                        // matters here.
                        if (o is AvCiselnik)
                        {
                            if (ciselnikyNahradni.ContainsKey(o.GetType().ToString()))
                            {
                                CiselnikInfo nah = ciselnikyNahradni[o.GetType().ToString()];
                                Object aa = System.Activator.CreateInstance(nah.Assembly, nah.Type).Unwrap();
                                o = vratObjektHostovanehoWpfCiselniku(aa);
                            }
                            else
                                o = new ObecnyCiselnikWhere((AvCiselnik)System.Activator.CreateInstance(o.GetType()), (AvCiselnik)System.Activator.CreateInstance(o.GetType()));
                        }
                        // A DropDownSeznam becomes an EMSeznamyWhere whose items are filled from
                        // it by InicializujDDItems. This runs after the AvCiselnik step, so a
                        // substitute or ObecnyCiselnikWhere result is not affected.
                        if (o is DropDownSeznam)
                        {
                            EMSeznamyWhere control2 = new EMSeznamyWhere();
                            control2.InicializujDDItems((DropDownSeznam)o);
                            o = control2;
                        }
                        // Only the CYVETOCiselnik check follows on this path. There is no
                        // ICiselnikWrapper unwrapping here, so a wrapper object reaches the cast
                        // unchanged.
                        if (isSubclassOf(o.GetType(), "CYVETOCiselnik"))
                            o = vratObjektHostovanehoWpfCiselniku(o);
                        // Like the type mapping, this path always returns here and never reaches
                        // the substitute lookup or the switch.
                        control = (IWhereAbleControl)o;
                        return control;
                    }
                // Neither mapping matched, so the declared type string for this index becomes
                // columnType. It is used below by EMSeznamyWhere when RealTypes gives nothing
                // better, and otherwise by the substitute lookup and the switch.
                columnType = predanaDefinice.Types[index];
                // A non-null real type for this column always returns inside this block, so the
                // switch is never consulted for it.
                if (predanaDefinice.RealTypes != null)
                    if (predanaDefinice.RealTypes[index] != null)
                    {
                        // The instance is created to test its kind. An AvCiselnik becomes
                        // ObecnyCiselnikWhere with a second fresh instance of the same type,
                        // without the substitute lookup that the mapping paths apply.
                        Object o = System.Activator.CreateInstance(predanaDefinice.RealTypes[index]);
                        if (o is AvCiselnik)
                            o = new ObecnyCiselnikWhere((AvCiselnik)o, (AvCiselnik)System.Activator.CreateInstance(predanaDefinice.RealTypes[index]));
                        // An ICiselnikWrapper gives up its inner Ciselnik, which is passed to
                        // vratObjektHostovanehoWpfCiselniku and then cast.
                        if (o is ICiselnikWrapper)
                        {
                            o = vratObjektHostovanehoWpfCiselniku((o as ICiselnikWrapper).Ciselnik);
                            control = (IWhereAbleControl)o;
                        }
                        else
                        {
                            // An ObecnyCiselnikWhere is kept. Anything else is dropped in favour
                            // of EMSeznamyWhere built from the type string. Example: a real type
                            // that is neither AvCiselnik nor a wrapper, with Types[index] equal to
                            // "X.Y", yields new EMSeznamyWhere("X.Y").
                            control = o is ObecnyCiselnikWhere ? (IWhereAbleControl)o : new EMSeznamyWhere(columnType);
                        }
                        return control;
                    }
            }
            // Reached from the history path, or when no definition source applied. The null test
            // keeps ContainsKey from throwing ArgumentNullException. A substitute registered under
            // the exact type string takes precedence over the switch, so an entry under
            // "System.String" would be used instead of TextBoxWhere.
            if (columnType != null && ciselnikyNahradni.ContainsKey(columnType))
            {
                CiselnikInfo nah = ciselnikyNahradni[columnType];
                Object aa = Activator.CreateInstance(nah.Assembly, nah.Type).Unwrap();
                // As on the mapping paths, the substitute instance is passed through
                // vratObjektHostovanehoWpfCiselniku before the cast.
                Object o = vratObjektHostovanehoWpfCiselniku(aa);
                control = (IWhereAbleControl)o;
                return control;
            }
            else
            {
                // Matches the full type string exactly. Primitive CLR type names get text, number,
                // check-box or date boxes. Most other cases create the like-named lookup control
                // with no arguments, and a few cases share one class and are told apart by a
                // constructor argument. A null columnType matches no case and lands in default.
                switch (columnType)
                {
                    case "System.String":
                        control = new TextBoxWhere();
                        break;
                   // Decimal has its own box; it does not share the integer one.
                   case "System.Decimal":
                        control = new TextBoxDecimalWhere();
                        break;
                    case "System.Boolean":
                        // Boolean and DateTime are the only primitive cases whose controls are
                        // constructed with predanaDefinice.ReadFromSQLServer.
                        control = new CheckBoxWhere(predanaDefinice.ReadFromSQLServer);
                        break;
                    // All three integer widths map to the same TextBoxIntWhere.
                    case "System.Int16":
                    case "System.Int32":
                    case "System.Int64":
                        control = new TextBoxIntWhere();
                        break;
                    case "System.DateTime":
                        control = new TextBoxDatumWhere(predanaDefinice.ReadFromSQLServer);
                        break;
                    // The list-with-buttons control is the only one wired back to this form. It
                    // receives nahoditWorkingOkno and the form itself, and it is recorded in
                    // listAvSeznamSCudlyWhere.
                    case "CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere":
                        control = new AvSeznamSCudlyWhere();
                        ((AvSeznamSCudlyWhere)control).NahoditWorkingOkno = nahoditWorkingOkno;
                        ((AvSeznamSCudlyWhere)control).FrmFilter = this;
                        // The list is created on first use, so it stays null on forms that never
                        // build such a control.
                        if (listAvSeznamSCudlyWhere == null) listAvSeznamSCudlyWhere = new List<AvSeznamSCudlyWhere>();
                        listAvSeznamSCudlyWhere.Add(control as AvSeznamSCudlyWhere);
                        // When SeznamySCudlyObject exists and has an object at this index, that
                        // object's list definition is filled. Otherwise, whether the array is
                        // missing or its entry is null, the definition-only entry
                        // SeznamySCudlyDefOnly[index] is assigned, so that array needs an entry
                        // for the index in both of those cases.
                        if (predanaDefinice.SeznamySCudlyObject != null)
                        {
                            (control as AvSeznamSCudlyWhere).SeznamSCudlyObject = predanaDefinice.SeznamySCudlyObject[index];
                            if ((control as AvSeznamSCudlyWhere).SeznamSCudlyObject != null)
                            {
                                cDefiniceFiltru definice = (control as AvSeznamSCudlyWhere).SeznamSCudlyObject.SeznamSCudly.Definice;
                                // The definition taken from the list object is filled by
                                // AvFilterTabPage.NaplnDefiniciFiltru, with the list itself and
                                // true as the other arguments.
                                AvFilterTabPage.NaplnDefiniciFiltru(ref definice, (control as AvSeznamSCudlyWhere).SeznamSCudlyObject.SeznamSCudly, true);
                            }
                            else
                                (control as AvSeznamSCudlyWhere).SeznamySCudlyDefOnly = predanaDefinice.SeznamySCudlyDefOnly[index];
                        }
                        else
                            (control as AvSeznamSCudlyWhere).SeznamySCudlyDefOnly = predanaDefinice.SeznamySCudlyDefOnly[index];
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikHistoriePropertyWhere":
                        // this.primaryTableName is the form's field, not the method parameter of
                        // the same name, so the value passed can differ from the one this call
                        // received.
                        control = new CiselnikHistoriePropertyWhere(this.primaryTableName);
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikCenovePohybyWhere":
                        control = new CiselnikCenovePohybyWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikDruhMajetkuWhere":
                        control = new CiselnikDruhMajetkuWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikDruhPozBudWhere":
                        control = new CiselnikDruhPozBudWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikDruhPozBudAllWhere":
                        control = new CiselnikDruhPozBudAllWhere();
                        break;
                    case "CYVETO.WinControls.Ciselniky.CiselnikEmKatastralniUzemiWhere":
                        control = new CiselnikEmKatastralniUzemiWhere();
                        break;
                    case "CYVETO.WinControls.Ciselniky.CiselnikEmZpusobUzivaniKNWhere":
                        control = new CiselnikEmZpusobUzivaniKNWhere();
                        break;
                    case "CYVETO.WinControls.Ciselniky.CiselnikPSCWhere":
                        control = new CiselnikPSCWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikHOMWhere":
                        control = new CiselnikHOMWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikInterniSKPWhere":
                        control = new CiselnikInterniSKPWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikOrganizaceWhere":
                        control = new CiselnikOrganizaceWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikSkupinaMajetkuWhere1":
                        control = new CiselnikSkupinaMajetkuWhere1();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikSkupinaMajetkuWhere2":
                        control = new CiselnikSkupinaMajetkuWhere2();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikSkupinaMajetkuWhere3":
                        control = new CiselnikSkupinaMajetkuWhere3();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikRTSpravceRozpoctuKapitolaWhere":
                        control = new CiselnikRTSpravceRozpoctuKapitolaWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikZpusobVyrazeniWhere":
                        control = new CiselnikZpusobVyrazeniWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikZpusobZarazeniWhere":
                        control = new CiselnikZpusobZarazeniWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.DDCiselnikExtSubjWhere":
                        control = new DDCiselnikExtSubjWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.DDCiselnikFMWhere":
                        control = new DDCiselnikFMWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.DDCiselnikTypuPisWhere":
                        control = new DDCiselnikTypuPisWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.DDCisObecneDispWhere":
                        control = new DDCisObecneDispWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUcetAnalWhere":
                        control = new CiselnikUcetAnalWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikKodRadkuISPWhereP":
                        // One class serves both ISP row code cases; the trailing P or Z of the
                        // case string is passed as the constructor argument.
                        control = new CiselnikKodRadkuISPWhere("P");
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikKodRadkuISPWhereZ":
                        control = new CiselnikKodRadkuISPWhere("Z");
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUcelWhere":
                        control = new CiselnikUcelWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUcelovostWhere":
                        control = new CiselnikUcelovostWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUcetRozpocetWhere":
                        control = new CiselnikUcetRozpocetWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikZakazkaWhere":
                        control = new CiselnikZakazkaWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikZakazkaCIWhere":
                        control = new CiselnikZakazkaCIWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikZaznamovaPolozkaWhere":
                        control = new CiselnikZaznamovaPolozkaWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikPobockaWhere":
                        control = new CiselnikPobockaWhere();
                        break;
					case "CYVETO.AvisME.Wizards.CiselnikOperaceWhere":
                        control = new CiselnikOperaceWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUcSlozkaMzdyWhere":
                        control = new CiselnikUcSlozkaMzdyWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUcKategorieZamestnancuWhere":
                        control = new CiselnikUcKategorieZamestnancuWhere();
                        break;
					case "CYVETO.AvisME.Wizards.CiselnikTypuDokladuWhere":
                        control = new CiselnikTypuDokladuWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikTypyOperaceWhere":
                        control = new CiselnikTypyOperaceWhere();
                        break;
                    // This case assigns no control, so the type reaches the TextBoxWhere fallback
                    // at the end.
                    case "CYVETO.AvisME.Wizards.CiselnikStredisekHOMWhere;H$hom":
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikPokladnaWhere":
                        control = new CiselnikPokladnaWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUcetWhere":
                        control = new CiselnikUcetWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikDruhPoDokladWhere":
                        control = new CiselnikDruhPoDokladWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUzivatelWhere":
                        control = new CiselnikUzivatelWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikDruhFAPrijateWhere":
                        control = new CiselnikDruhFAPrijateWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikDruhFAVydaneWhere":
                        control = new CiselnikDruhFAVydaneWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikDruhFAOstatniWhere":
                        control = new CiselnikDruhFAOstatniWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikDruhFAPohledavkyWhere":
                        control = new CiselnikDruhFAPohledavkyWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikDruhFAZavazkyWhere":
                        control = new CiselnikDruhFAZavazkyWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikDruhFAOstatniPrijmyWhere":
                        control = new CiselnikDruhFAOstatniPrijmyWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikKonstSymbolWhere":
                        control = new CiselnikKonstSymbolWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikMenaWhere":
                        control = new CiselnikMenaWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikBankaWhere":
                        control = new CiselnikBankaWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikBankaKodWhere":
                        control = new CiselnikBankaKodWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikBankovniUcetWhere":
                        // Two cases build CiselnikBankovniUcetWhere. The plain one passes null,
                        // and the branch case below passes a condition on cObjectName equal to
                        // 'cPobocka'. Both pass false.
                        control = new CiselnikBankovniUcetWhere(null, false);
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikBankovniUcetUtvarWhere":
                        control = new CiselnikBankovniUcetUtvarWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikBankovniUcetCelyUtvarWhere":
                        control = new CiselnikBankovniUcetCelyUtvarWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikBankovniUcetCelyUtvarNewWhere":
                        control= new CiselnikBankovniUcetCelyUtvarNewWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikBankovniUcetCelyPobockaWhere":
                        control = new CiselnikBankovniUcetCelyPobockaWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikBankovniUcetPobockaWhere":
                        control = new CiselnikBankovniUcetWhere("cObjectName = 'cPobocka'", false);
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikFAPrijateWhere":
                        control = new CiselnikFAPrijateWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikFAVydaneWhere":
                        control = new CiselnikFAVydaneWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikMenovyKurzWhere":
                        control = new CiselnikMenovyKurzWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikZpusobUhradyWhere":
                        control = new CiselnikZpusobUhradyWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikPlatbaStavWhere":
                        control = new CiselnikPlatbaStavWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikPlatbaPrikazStavWhere":
                        control = new CiselnikPlatbaPrikazStavWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUtvarWhere":
                        control = new CiselnikUtvarWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikFADokladStavWhereP":
                        // Received and issued invoice states share CiselnikFADokladStavWhere, told
                        // apart by the flag: false for the case ending in P, true for the case
                        // ending in V.
                        control = new CiselnikFADokladStavWhere(false);
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikFADokladStavWhereV":
                        control = new CiselnikFADokladStavWhere(true);
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikRozvahaWhere":
                        control = new CiselnikRozvahaWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikVysledovkaWhere":
                        control = new CiselnikVysledovkaWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUcProgramWhere":
                        control = new CiselnikUcProgramWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikRozProgramWhere":
                        control = new CiselnikRozProgramWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUcKodWhere":
                        control = new CiselnikUcKodWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUcObdobiWhere":
                        // CiselnikUcObdobiWhere covers both period cases: 0 for the plain one and
                        // 1 for the all-periods one.
                        control = new CiselnikUcObdobiWhere(0);
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUcVsechnaObdobiWhere":
                        control = new CiselnikUcObdobiWhere(1);
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUcetSyntWhere":
                        control = new CiselnikUcetSyntWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUzelWhere":
                        control = new CiselnikUzelWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikTabulkyWhere":
                        control = new CiselnikTabulkyWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikDruhyReplikaciWhere":
                        control = new CiselnikDruhyReplikaciWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikModulWhere":
                        control = new CiselnikModulWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikAgendaWhere":
                        control = new CiselnikAgendaWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUcetniRokWhere":
                        control = new CiselnikUcetniRokWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikInUkazatelINWhere":
                        control = new CiselnikInUkazatelINWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikInUkazatelINPotrebWhere":
                        control = new CiselnikInUkazatelINPotrebWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikInUkazatelINZdrojeWhere":
                        control = new CiselnikInUkazatelINZdrojeWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikInProjektEvidencniWhere":
                        control = new CiselnikInProjektEvidencniWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikInProjektInterniWhere":
                        control = new CiselnikInProjektInterniWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikPoDokladWhere":
                        control = new CiselnikPoDokladWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikAkceWhere":
                        control = new CiselnikAkceWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikOkresWhere":
                        control = new CiselnikOkresWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikSKPWhere":
                        control = new CiselnikSKPWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUsSkladWhere":
                        control = new CiselnikUsSkladWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUsTypPohybuWhere":
                        control = new CiselnikUsTypPohybuWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikUsTypDokladuWhere":
                        control = new CiselnikUsTypDokladuWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikJmenoWhere":
                        control = new CiselnikJmenoWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikPrijmeniWhere":
                        control = new CiselnikPrijmeniWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikDruhObjednavekWhere":
                        control = new CiselnikDruhObjednavekWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikObjednavkaStavWhere":
                        control = new CiselnikObjednavkaStavWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikZadankaStavWhere":
                        control = new CiselnikZadankaStavWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikMernaJednotkaWhere":
                        control = new CiselnikMernaJednotkaWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikStavPredkontaceWhere":
                        control = new CiselnikStavPredkontaceWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikSmlouvaStavWhere":
                        control = new CiselnikSmlouvaStavWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikDruhSmluvWhere":
                        control = new CiselnikDruhSmluvWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikSmluvniTypyWhere":
                        control = new CiselnikSmluvniTypyWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikSmlouvaFakturacniEtapaStavWhere":
                        control = new CiselnikSmlouvaFakturacniEtapaStavWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikPlatebniKalendarStavWhere":
                        control = new CiselnikPlatebniKalendarStavWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikHodnostWhere":
                        control = new CiselnikHodnostWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikTypRozOpatreniWhere":
                        control = new CiselnikTypRozOpatreniWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikSsDruhDaneWhere":
                        control = new CiselnikSsDruhDaneWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikSsZpusobVyrizeniDanovehoRizeniWhere":
                        control = new CiselnikSsZpusobVyrizeniDanovehoRizeniWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikKapitolaWhere":
                        control = new CiselnikKapitolaWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikZdrojRozpoctuWhere":
                        control = new CiselnikZdrojRozpoctuWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikBlokOkruhWhere":
                        control = new CiselnikBlokOkruhWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikUcelVyber":
                        // The CiselnikUcelVyber name yields the same CiselnikUcelWhere class as
                        // the CYVETO.AvisME.Wizards.CiselnikUcelWhere case.
                        control = new CiselnikUcelWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikAkceISPWhere":
                        control = new CiselnikAkceISPWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikProgramISPWhere":
                        control = new CiselnikProgramISPWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikPodprogramISPWhere":
                        control = new CiselnikPodprogramISPWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikRozZaznamWhere":
                        control = new CiselnikRozZaznamWhere();
                        break;
                    // The identically named type under CYVETO.WinControls.Ciselniky, matched
                    // further down, constructs this same class.
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikZamerFaPrijatyDokladWhere":
                        control = new CiselnikZamerFaPrijatyDokladWhere();
                        break;
                    case "CYVETO.AvisME.Wizards.CiselnikRezervniFondWhere":
                        control = new CiselnikRezervniFondWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikDBTypesScriptCreateWhere":
                        control = new CiselnikDBTypesScriptCreateWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikEmKategorieMajetkuWhere":
                        control = new CiselnikEmKategorieMajetkuWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikEmSortimentWhere":
                        control = new CiselnikEmSortimentWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikPohybyMajetkuWhere":
                        control = new CiselnikPohybyMajetkuWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikFaDPHVzorPolWhere":
                        control = new CiselnikFaDPHVzorPolWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikDruhPozBudWhere":
                        // This case and the Wizards case both construct the simple name
                        // CiselnikDruhPozBudWhere, which resolves to one class at compile time, so
                        // either full name gets the same control.
                        control = new CiselnikDruhPozBudWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikZadavaciRizeniWhere":
                        control = new CiselnikZadavaciRizeniWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikZadavaciRizeniDruhWhere":
                        control = new CiselnikZadavaciRizeniDruhWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikZakazkaDruhWhere":
                        control = new CiselnikZakazkaDruhWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikStatWhere":
                        control = new CiselnikStatWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikSmlouvyWhere":
                        control = new CiselnikSmlouvyWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikRozZaznamUcetWhere":
                        control = new CiselnikRozZaznamUcetWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikRozZaznamUcetGridWhere":
                        control = new CiselnikRozZaznamUcetGridWhere();
                        break;
                    case "CYVETO.WinControls.CiselnikyWhere.CiselnikSestavySeznamSouctyWhere":
                        control = new CiselnikSestavySeznamSouctyWhere();
                        break;
                    case "CYVETO.WinControls.Ciselniky.CiselnikZamerFaPrijatyDokladWhere":
                        control = new CiselnikZamerFaPrijatyDokladWhere();
                        break;
                    default:
                        // Any type string containing one of the listed Seznamy namespace fragments
                        // becomes an EMSeznamyWhere given the whole string. IndexOf is a substring
                        // search, so a fragment may appear anywhere in the name. Example:
                        // "CYVETO.AvisME.Sklad.Seznamy.Foo" contains "CYVETO.AvisME.Sklad.Seznamy"
                        // and gets EMSeznamyWhere. "System.Double" matches none of the fragments
                        // and leaves control null. The null test keeps IndexOf from being called
                        // on null.
                        if (columnType != null && (columnType.IndexOf("CYVETO.AvisME.EvidenceMajetku.Seznamy") > -1
                        || columnType.IndexOf("CYVETO.AvisME.RegistrZamestnancu.Seznamy") > -1 || columnType.IndexOf("CYVETO.AvisME.Pokladna.Seznamy") > -1
                        || columnType.IndexOf("CYVETO.AvisME.PoOperace.Seznamy") > -1 || columnType.IndexOf("CYVETO.AvisME.PKOperace.Seznamy") > -1
                        || columnType.IndexOf("CYVETO.AvisME.PU.Seznamy") > -1 || columnType.IndexOf("CYVETO.AvisME.Investice.Seznamy") > -1
                        || columnType.IndexOf("CYVETO.AvisME.SB.Seznamy") > -1 || columnType.IndexOf("CYVETO.AvisME.Sklad.Seznamy") > -1
                        || columnType.IndexOf("CYVETO.AvisME.GC.Seznamy") > -1 || columnType.IndexOf("CYVETO.AvisME.Rozpocet.Seznamy") > -1
                        || columnType.IndexOf("CYVETO.AvisME.Fakturace.Seznamy") > -1 || columnType.IndexOf("CYVETO.AvisME.VystrojniSklad.Seznamy") > -1
                        || columnType.IndexOf("CYVETO.AvisME.OP.Seznamy") > -1 || columnType.IndexOf("CYVETO.AvisME.SS.Seznamy") > -1 ||
                        columnType.IndexOf("CYVETO.AvisME.SmlouvyAObjednavky.Seznamy") > -1 || columnType.IndexOf("CYVETO.AvisME.RT.Seznamy") > -1
                    ))
                        {
                            control = new EMSeznamyWhere(columnType);
                        }
                        break;
                }
            }
            // Final fallback for the paths that reach this point with nothing assigned: unknown
            // type names, a null columnType, and the case that assigns no control all end as a
            // plain TextBoxWhere. Returns from the mapping and real-type paths never reach this
            // line.
            if (control == null)
                control = new TextBoxWhere();
            return control;
        }
    }
}
