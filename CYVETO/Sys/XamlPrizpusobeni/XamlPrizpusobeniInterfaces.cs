/*
 * Declares contracts that let controls, forms and helpers work with each other without concrete
 * types: autofill hooks for controls and forms, a container exposing a SmallBaseObject, the large
 * ICiselnik contract with its wrapper, a grid contract, a host helper and an enum.
 * ICiselnikWrapper hands out an ICiselnik, and ICiselnik can list further ICiselnik instances, so
 * instances can refer to one another. The events on ICiselnik and ISSWRWGrid use delegate types
 * declared in CYVETO.WinControls.Custom. ICheckable in CYVETO.WinControls.Interfaces inherits
 * IAutofillControl.
 */
namespace CYVETO.Sys.XamlPrizpusobeni {
    
    /// <summary>
    /// Pairs a bool-returning action with a settable flag; ICheckable inherits both, so every
    /// implementer of ICheckable must provide them too.
    /// </summary>
    public interface IAutofillControl {
        bool NastavSiNahodnouHodnotu();
        
        bool NenastavovatNahodnouHodnotu { get; set; }
    }
    
    public interface IAutofillForm {
        void VyplnPovinnePolozkyNahodnymiHodnotami();
        
        void VyplnVsechnyPolozkyNahodnymiHodnotami();
        
        string UlozZmeny();
        
        bool UlozFormularAkceptTest();
        
        void ShowAsFormDefiniceProTest(CYVETO.MileRio.ClickSaveFormValuesDelegate getFormValuesDelegate);
        
        void SetOwnEventToBtnSave(CYVETO.MileRio.ClickSaveFormValuesDelegate getFormValuesDelegate);
        
        void RemoveOwnEventToBtnSave(CYVETO.MileRio.ClickSaveFormValuesDelegate getFormValuesDelegate);
        
        /// <summary>
        /// Receives the form both as a Type and as an untyped object instance, so one
        /// implementation can serve any form class; the value comes back boxed as object.
        /// </summary>
        object GetFormPolozkaHodnota(CYVETO.AvisME.GlobalniCiselniky.cSVAkceFormularPolozka akceFormPolozka, System.Type formType, object editForm, CYVETO.AvisME.GlobalniCiselniky.cFormularPolozka itemControl);
        
        /// <summary>
        /// Takes the same Type-plus-object form pair as GetFormPolozkaHodnota, but takes only the
        /// cSVAkceFormularPolozka and returns nothing.
        /// </summary>
        void SetFormPolozkaHodnota(System.Type formType, object editForm, CYVETO.AvisME.GlobalniCiselniky.cSVAkceFormularPolozka formControl);
    }
    
    /// <summary>
    /// Read-only access to the SmallBaseObject behind an object, for callers that do not know its
    /// concrete type.
    /// </summary>
    public interface IBusObjectBaseContainer {
        CYVETO.MileRio.SmallBaseObject BusObjectBase { get; }
    }
    
    /// <summary>
    /// Combines settable configuration strings and flags, data access (Data, DataProCiselnik,
    /// CurrentDataView, CurrentDataRow), popup column and popup filter management, an
    /// additional-parameter table and button members (ButtonPressed, AddButton,
    /// GetIdProAgenduNaCudliku) in one contract.
    /// </summary>
    public interface ICiselnik {
        string Key { get; set; }
        
        string GuidProPravo { get; set; }
        
        string KeyField { get; set; }
        
        string IDProCache { get; set; }
        
        bool Povinne { get; set; }
        
        bool Aktual { get; set; }
        
        bool Enabled { get; set; }
        
        string DisplayField { get; set; }
        
        string DetailField { get; set; }
        
        /// <summary>
        /// AddPopupColumn and RemovePopupColumn both use DataColumnName as the key; only the add
        /// also takes a popup column name and an int width.
        /// </summary>
        void AddPopupColumn(string DataColumnName, string PopUpColumnName, int Width);
        
        void Init(string sqlobjectname);
        
        System.Data.DataRow CurrentDataRow { get; }
        
        /// <summary>
        /// Raised through KeyChangeEventHandler, which passes the sender and the new key as a
        /// string.
        /// </summary>
        event CYVETO.WinControls.Custom.KeyChangeEventHandler AfterKeyChangeEvent;
        
        string VratRowFilter();
        
        CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy { get; set; }
        
        System.Data.DataView DataProCiselnik { get; }
        
        bool Multiselect { get; }
        
        bool UseTempTable { get; }
        
        int DisplayWidth { get; set; }
        
        /// <summary>
        /// AdditionalParms is exposed as a whole Hashtable with a setter and is also edited per key
        /// through PridejAdditionalParms and SmazAdditionalParms; Hashtable is non-generic, so
        /// values come back as object and need casts.
        /// </summary>
        System.Collections.Hashtable AdditionalParms { get; set; }
        
        void PridejAdditionalParms(string klic, object val);
        
        /// <summary>
        /// CurrentDataView can be replaced from outside, while Data, DataProCiselnik and
        /// CurrentDataRow are read-only.
        /// </summary>
        System.Data.DataView CurrentDataView { get; set; }
        
        bool PopisekVisible { get; set; }
        
        string Where { get; set; }
        
        void SmazAdditionalParms(string klic);
        
        void NactiRucneData();
        
        void RefreshDataSet();
        
        System.Data.DataTable Data { get; }
        
        void RemovePopupColumn(string DataColumnName);
        
        string SqlObjectName { get; }
        
        event System.EventHandler ButtonPressed;
        
        CYVETO.WinControls.Custom.DefiniceParametruProAgendu ParametryProAgendu { get; set; }
        
        void AddButton();
        
        string GetIdProAgenduNaCudliku();
        
        /// <summary>
        /// An array of ICiselnik on ICiselnik itself, so instances can reference other instances,
        /// directly or through chains.
        /// </summary>
        ICiselnik[] SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku { get; set; }
        
        /// <summary>
        /// SetPopupFilter, GetPopupFilter and RemovePopupFilter all take a string key. The default
        /// value of GetPopupFilter's key is compiled into each calling assembly, so changing it
        /// affects callers only after they are rebuilt.
        /// </summary>
        void SetPopupFilter(string key, string filter);
        
        string GetPopupFilter(string key = "");
        
        void RemovePopupFilter(string key);
    }
    
    /// <summary>
    /// Exposes a read-only ICiselnik so an object can pass its inner instance to code that works
    /// only with ICiselnik.
    /// </summary>
    public interface ICiselnikWrapper {
        ICiselnik Ciselnik { get; }
    }
    
    /// <summary>
    /// Takes the menu as object, so the implementation decides which menu type it accepts and must
    /// cast it.
    /// </summary>
    public interface IOldContextMenuForXaml {
        void ZapojStareMENUZXaml(object _menu);
    }
    
    /// <summary>
    /// Grid contract in which column metadata is described through seven AddMetaDataInfo overloads.
    /// Data enters through Load or the two SetDataTable overloads and is read back by GetDataTable.
    /// </summary>
    public interface ISSWRWGrid {
        /// <summary>
        /// The overloads grow by appending ReadOnly, the cell column Type, a Hashtable of extra
        /// parameters, max and min column sizes and a default empty value. Every implementer must
        /// provide all seven, and adding another breaks each existing implementation.
        /// </summary>
        void AddMetaDataInfo(string DataPropertyName, string ColumnName);
        
        void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell);
        
        void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell, System.Collections.Hashtable AdditionalParameters);
        
        /// <summary>
        /// MaxAllowedColumnSize comes before MinAllowedColumnSize and both are int, so swapped
        /// arguments compile without any error.
        /// </summary>
        void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell, int MaxAllowedColumnSize, int MinAllowedColumnSize);
        
        void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell, System.Collections.Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize);
        
        void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell, System.Collections.Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize, object columnDefaultEmptyValue);
        
        /// <summary>
        /// Has eight parameters like the overload above, but the compiler tells them apart by the
        /// fourth argument: a Type selects the previous overload, an int selects this one.
        /// </summary>
        void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, int MaxAllowedColumnSize, int MinAllowedColumnSize, object columnDefaultEmptyValue, string objectName, string polozka);
        
        void AddSumToColumn(string Column);
        
        bool AllowUserToDeleteRows { get; set; }
        
        CYVETO.MileRio.SmallBaseObject BusObjekt { get; set; }
        
        CYVETO.WinControls.Custom.ReadOnlyConditions[] ColumnsConditions { get; set; }
        
        void Load(string id);
        
        void SetDataTable(System.Data.DataTable SourceTable);
        
        /// <summary>
        /// The single-argument overload leaves the CreateColumns choice to the implementation.
        /// </summary>
        void SetDataTable(System.Data.DataTable SourceTable, bool CreateColumns);
        
        string SqlObjectName { get; set; }
        
        bool IsMultiSelect { get; set; }
        
        int DefaultDecimalPlaces { get; set; }
        
        System.Data.DataTable GetDataTable();
        
        /// <summary>
        /// Raised through ColumnChangedEventHandler, whose event args are
        /// AvCellValueChangedEventArgs2.
        /// </summary>
        event CYVETO.WinControls.Custom.ColumnChangedEventHandler ColumnValueChanged;
        
        string GuidForXML { get; set; }
    }
    
    /// <summary>
    /// Returns a WPF Point for a WPF Visual, so implementers and callers work with System.Windows
    /// types rather than System.Drawing ones.
    /// </summary>
    public interface ISSWWinFormsHost {
        System.Windows.Point CYVETOGetLocationToControl(System.Windows.Media.Visual control);
        
        void CYVETOFocus();
    }
    
    /// <summary>
    /// Vsechna is member 0 and therefore the value of an unset TypStrediskaEnum field.
    /// </summary>
    public enum TypStrediskaEnum {
        Vsechna,
        PU,
        EM,
        RO,
        UcetniAMajetkove,
    }
}
