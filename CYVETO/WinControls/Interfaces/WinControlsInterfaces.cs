/*
 * Declares WinForms-side contracts for checkable controls, counted objects, detail forms,
 * user-control-based forms, agenda forms and the MDI container. ICheckable builds on
 * IAutofillControl, and IDetailForm is what IUlozAPridejKompatibility hands out. IFormProAgendu
 * and IMainMdiContainer share the PrihodItemDoMenu and OdeberItemZMenu signatures.
 */
namespace CYVETO.WinControls.Interfaces {
    
    /// <summary>
    /// Implementers also owe NastavSiNahodnouHodnotu and NenastavovatNahodnouHodnotu from
    /// IAutofillControl. PictureBoxProNevyplneny is typed object, so any control kind can be stored
    /// there and must be cast on use.
    /// </summary>
    public interface ICheckable : CYVETO.Sys.XamlPrizpusobeni.IAutofillControl {
        bool Povinne { get; set; }
        
        bool IsValid();
        
        string ErrorMessageProNevyplneny { get; }
        
        string ErrorMessageToolTipNadVykricnikemProNevyplneny { get; }
        
        object PictureBoxProNevyplneny { get; set; }
    }
    
    public interface ICount {
        int Count { get; }
    }
    
    public interface IDetailForm {
        void Nacti(string uid, System.Data.DataRow dr);
        
        System.Windows.Forms.DialogResult ShowAsDialog();
        
        void SetReadOnly(bool readOnly);
        
        /// <summary>
        /// Settable here but read-only on IFormBasedOnUserControl, so one public get/set property
        /// satisfies both interfaces on a class that implements them.
        /// </summary>
        string NadpisNadForm { get; set; }
        
        object RefreshObject { get; set; }
        
        /// <summary>
        /// Its (object, CancelEventArgs) signature matches CancelEventHandler, so the method can be
        /// attached directly to events of that type.
        /// </summary>
        void NactiDoTextBoxuNewBusiness(object sender, System.ComponentModel.CancelEventArgs e);
        
        void ShowAsForm(CYVETO.MileRio.PraAgenda agenda);
        
        CYVETO.XAMLControls.Agendy.MenuItemType ItemType { get; set; }
        
        string UID_fieldName { get; set; }
    }
    
    public interface IFormBasedOnUserControl {
        string NadpisNadForm { get; }
        
        void HodSeDoPopredi();
        
        void HodSeDoPoprediSHlaskou(string _hlaska);
        
        void UkonciSeZAutomat();
    }
    
    public interface IFormProAgendu {
        void SwitchTo(string id);
        
        void ZavriAgendu(string id);
        
        void ZapojAgenduDoObehu(CYVETO.MileRio.PraAgenda agenda);
        
        void SaveOptionToXML(string uid);
        
        void ReadOptionFromXML(string uid);
        
        void PrihodItemDoMenu(object mi);
        
        void OdeberItemZMenu(object mi);
        
        void RefreshniZahlaviAplikacePriZavPoslAg();
    }
    
    /// <summary>
    /// PrihodItemDoMenu and OdeberItemZMenu match the signatures on IFormProAgendu, so a class
    /// implementing both interfaces covers them with one public pair of methods unless it
    /// implements them explicitly.
    /// </summary>
    public interface IMainMdiContainer {
        void UmistiDoCtrlProSpusteneAgendy(System.Windows.Forms.Control ctrl);
        
        void PrihodItemDoMenu(object mi);
        
        void OdeberItemZMenu(object mi);
        
        /// <summary>
        /// Returns a non-generic Hashtable, so callers get keys and values as object and must cast
        /// them.
        /// </summary>
        System.Collections.Hashtable VratZavisleFormyAgend();
    }
}
