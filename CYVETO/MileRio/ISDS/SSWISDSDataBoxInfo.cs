namespace CYVETO.MileRio.ISDS
{
    // SSWISDSDataBoxStateEnum and SSWISDSDataBoxOwnerTypeEnum: the copies in ISDS.cs are built (their values are the ISDS dbState codes 1..5, and the registry export switches on their names).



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
