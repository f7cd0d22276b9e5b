/*
 * Declares three record contracts that share a ServerLoad(string) entry point. They expose their
 * columns as MileRio DB wrapper types rather than CLR primitives, and only ID is a plain string.
 * IUtUcDokladRadek points to a header record through CUtUcDoklad_id and to an IUtUcOperace through
 * CUtUcOperace_id. IUtUcDoklad and IUtUcDokladRadek also declare ServerSave, but IUtUcOperace
 * declares no save method, so through this contract it can only be loaded.
 */
namespace CYVETO.Sys.Interfaces {
    
    public interface IUtUcDoklad {
        void ServerLoad(string Guid);
        
        void ServerSave();
        
        string ID { get; set; }
        
        CYVETO.MileRio.DBGuid CTypUcDokladu_id { get; set; }
        
        CYVETO.MileRio.DBLong CisloDokladu { get; set; }
        
        CYVETO.MileRio.DBString Klic { get; set; }
        
        CYVETO.MileRio.DBString Obdobi { get; set; }
        
        CYVETO.MileRio.DBString TypOperace { get; set; }
        
        CYVETO.MileRio.DBString Stav { get; set; }
        
        CYVETO.MileRio.DBGuid CUzivatel_id { get; set; }
        
        CYVETO.MileRio.DBGuid CStredisko_id { get; set; }
        
        CYVETO.MileRio.DBGuid CDokumentDMS_ID { get; set; }
        
        CYVETO.MileRio.DBString StavStorno { get; set; }
    }
    
    public interface IUtUcDokladRadek {
        void ServerLoad(string Guid);
        
        void ServerSave();
        
        string ID { get; set; }
        
        /// <summary>
        /// DBGuid key of the owning IUtUcDoklad record, while the header exposes its own key as the
        /// plain string ID, so comparing the two needs a conversion.
        /// </summary>
        CYVETO.MileRio.DBGuid CUtUcDoklad_id { get; set; }
        
        CYVETO.MileRio.DBGuid CUtUcOperace_id { get; set; }
        
        /// <summary>
        /// The _MD and _D suffixes pair two DBGuid references on one line; CStredisko_id_MD and
        /// CStredisko_id_D further down follow the same pairing.
        /// </summary>
        CYVETO.MileRio.DBGuid CUtUcUcet_id_MD { get; set; }
        
        CYVETO.MileRio.DBGuid CUtUcUcet_id_D { get; set; }
        
        CYVETO.MileRio.DBInt CisloRadku { get; set; }
        
        CYVETO.MileRio.DBString NakladoveStredisko { get; set; }
        
        /// <summary>
        /// Castka, CastkaCM, CMena_id, Kurz and DatumKurzu are independent settable properties;
        /// nothing in this contract derives one from another.
        /// </summary>
        CYVETO.MileRio.DBDecimal Castka { get; set; }
        
        CYVETO.MileRio.DBDecimal CastkaCM { get; set; }
        
        CYVETO.MileRio.DBGuid CMena_id { get; set; }
        
        CYVETO.MileRio.DBDecimal Kurz { get; set; }
        
        CYVETO.MileRio.DBDateTime DatumKurzu { get; set; }
        
        CYVETO.MileRio.DBGuid CRezervniFondCleneni_id_MD { get; set; }
        
        CYVETO.MileRio.DBGuid CZakazka_id { get; set; }
        
        CYVETO.MileRio.DBGuid CPobocka_id { get; set; }
        
        CYVETO.MileRio.DBGuid CZamestnanec_id { get; set; }
        
        CYVETO.MileRio.DBDateTime DatumUcPripadu { get; set; }
        
        CYVETO.MileRio.DBString Parovani { get; set; }
        
        CYVETO.MileRio.DBString Poznamka { get; set; }
        
        CYVETO.MileRio.DBString Poznamka2 { get; set; }
        
        CYVETO.MileRio.DBGuid CStredisko_id_MD { get; set; }
        
        CYVETO.MileRio.DBGuid CStredisko_id_D { get; set; }
    }
    
    public interface IUtUcOperace {
        void ServerLoad(string Guid);
        
        CYVETO.MileRio.DBString KodOperace { get; set; }
        
        /// <summary>
        /// PlatnostOd and PlatnostDo are two separate DBDateTime properties, and the interface
        /// enforces no order between them.
        /// </summary>
        CYVETO.MileRio.DBDateTime PlatnostOd { get; set; }
        
        CYVETO.MileRio.DBDateTime PlatnostDo { get; set; }
    }
}
