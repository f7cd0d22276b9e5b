using System.Collections.Generic;

namespace CYVETO.MileRio
{
    /// <summary>
    /// výsledky akce hromadné úpravy, které jsou dle potřeby vráceny v hlavičce - v ResponseObj objektu
    /// </summary>
    [System.Serializable]
    public struct HromadnaUpravaResults
    {
        /// <summary>
        /// určuje kolik záznamů pro zpracování existuje v exelu
        /// </summary>
        public int KeZpracovani;

        /// <summary>
        /// určuje kolik záznamů bylo zpracováno - může se stát, že se nezpracují z důvodů nevalidních hodnot- kontrola na UnivRules (UvhE026)
        /// </summary>
        public int Zpracovano;

        /// <summary>
        /// možné erroury, které mohly nastat z důvodů nevalidních hodnot v exelu apod.
        /// </summary>
        public ExceptionCollection Exeptions;

        /// <summary>
        /// identifikátor ProcessState - většinou aktuální session_id uživatele
        /// </summary>
        public string ID;

        /// <summary>
        /// pokud je operace úspěšná je true - pokud se hromadná úprava neumí provést vrací se false
        /// </summary>
        public bool Success;

        /// <summary>
        /// slovník a=Tabulka.Nazev, v b je informace kolik záznamů se z té tabulky importuje
        /// </summary>
        public Dictionary<string, ExcellSloupec> Dictionary;

        /// <summary>
        /// index pro zjištování názvů vnitřních listů exelu a informace o tom jaké vlastnosti obsahují  (získají se z atributu HromadnaUpravaMultiListItem)
        /// má promměnnou CheckListProp v kterém je pro jednotlivé listy exelu kontrolní list názvu (slouží pro to, aby se našel - pokud se liší název listu od předepsaného - než vrátit exception, že jazyk listu je jiný)
        /// </summary>
        public WorksheetIndex IndexyZalozek;
    }
}
