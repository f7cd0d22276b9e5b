namespace CYVETO.MileRio.ISDS
{
    /// <summary>
    /// Stavy datových schránek
    /// </summary>
    public enum SSWISDSDataBoxStateEnum
    {
        /// <summary>
        /// Datová schránka nalezena, plně funkční
        /// </summary>
        ActiveOK = 3,
        /// <summary>
        /// Neexistující DS
        /// </summary>
        NotFound = 4,
        /// <summary>
        /// Datová schránka není funkční
        /// </summary>
        NotActivate = 5,
        /// <summary>
        /// Nemáte oprávnění k příslušné operaci
        /// </summary>
        AccessDenied = 6,
        /// <summary>
        /// Datová zpráva smazána
        /// </summary>
        Deleted = 7,
        /// <summary>
        /// Datová schránka není funkční (např. je zrušena)
        /// </summary>
        NotExist = 8,
        /// <summary>
        /// neznamý stav datové schránky, nebezpečí při předání takové datové schránky na server do metody GetDataBoxInfo()
        /// (nelze rozpoznat zda-li nemáte dostatečná práva k DS a nebo dovolené práva uživatele potřebujete převést do DS)
        /// </summary>
        unknow = -1
    }


    /// <summary>
    /// Typy vlastníka DS
    /// </summary>
    public enum SSWISDSDataBoxOwnerTypeEnum
    {
        /// <summary>
        /// Neznámého typu
        /// </summary>
        unknow,
        /// <summary>
        /// Orgán veřejné moci
        /// </summary>
        OVM,
        /// <summary>
        /// Právnická osoba
        /// </summary>
        PO,
        /// <summary>
        /// Fyzická osoba podnikající
        /// </summary>
        PFO,
        /// <summary>
        /// Fyzická osoba
        /// </summary>
        FO
    }



    /// <summary>
    /// Informace o datové schránce
    /// </summary>
    public class SSWISDSDataBoxInfo
    {
        /// <summary>
        /// ID datové schránky
        /// </summary>
        public string DataBoxID { get; set; }
        /// <summary>
        /// Typ
        /// </summary>
        public SSWISDSDataBoxOwnerTypeEnum OwnerType { get; set; }
        /// <summary>
        /// true, pokud je OVM
        /// </summary>
        public bool OVM { get; set; }
        /// <summary>
        /// Název obce
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// Název ulice
        /// </summary>
        public string StreetName { get; set; }
        /// <summary>
        /// Číslo popisné
        /// </summary>
        public string HouseNumber { get; set; }
        /// <summary>
        /// Číslo orientační
        /// </summary>
        public string HouseNumberOrientation { get; set; }
        /// <summary>
        /// PSČ
        /// </summary>
        public string PostCode { get; set; }
        /// <summary>
        /// Kód státu
        /// </summary>
        public string StateCode { get; set; }
        /// <summary>
        /// Název stát
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// IČ
        /// </summary>
        public string ICO { get; set; }
        /// <summary>
        /// Celé název subjektu
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Krátký název subjektu
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// Jméno u PFO a FO (včetně prostředního)
        /// </summary>
        public string FirstName { get; set; }
        /// <summary>
        /// Příjmení u PFO a FO
        /// </summary>
        public string LastName { get; set; }
        /// <summary>
        /// Stav datové schránky
        /// </summary>
        public SSWISDSDataBoxStateEnum DataBoxState { get; set; }
    }

}
