/*
 * Defines two layers of contracts: IACBaseXX gives persistent objects a save, a hard delete by
 * guid string, a new-object flag and a string ID, and IACImportRadekXX and IACKnihaXX extend it
 * with their own DBGuid keys. IFrmACBase<T> gives forms a load, save and check step. Its two
 * generic descendants each expose a property of type T, so a form interface is tied to the object
 * type it edits.
 */
namespace CYVETO.Sys.Interfaces {
    
    public interface IACBaseXX {
        void ServerSave();
        
        void ServerHardDelete(string guid);
        
        bool JeToNovyObjekt { get; }
        
        string ID { get; set; }
    }
    
    public interface IACImportRadekXX : IACBaseXX {
        CYVETO.MileRio.DBGuid CACImportRadek_id { get; set; }
        
        string SQLObjectName { get; }
    }
    
    public interface IACKnihaXX : IACBaseXX {
        CYVETO.MileRio.DBGuid CACKniha_id { get; set; }
        
        bool IsVyplnenoVsePovinne();
    }
    
    /// <summary>
    /// T is not used by these three members; it only binds the derived form interfaces to their
    /// object type.
    /// </summary>
    public interface IFrmACBase<T> {
        void NactiZalozku();
        
        void UlozZalozku();
        
        bool CheckControl();
    }
    
    public interface IFrmACImportRadekXX<T> : IFrmACBase<T> {
        T CACImportRadek { get; set; }
    }
    
    public interface IFrmACKnihaXX<T> : IFrmACBase<T> {
        CYVETO.XAMLControls.Agendy.MenuItemType ItemType { get; set; }
        
        T CACKniha { get; set; }
        
        bool NeukladatZalozku { get; set; }
        
        CYVETO.XAMLControls.BasicForms.DataDoFormuPoAkciEnum DataDoFormuPoAkci_ { get; set; }
    }
    
    public interface ISSWMDAHodnota<T> {
        T SSWMDAHodnota { get; set; }
    }
}
