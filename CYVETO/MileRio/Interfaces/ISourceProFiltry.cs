using CYVETO.Sestavy;

namespace CYVETO.MileRio.Interfaces
{
    public interface ISourceProFiltry
    {
        /// <summary>
        /// Returns nothing, so any outcome must surface through the implementer's state, such as
        /// ObjektVyplneneHodnoty.
        /// </summary>
        void ZpracujZmenuPriZadani();

        /// <summary>
        /// Pro doplnění hodnot dalšími sloupci
        /// </summary>
        VyplneneHodnoty ObjektVyplneneHodnoty { get; set; }
        /// <summary>
        /// Source pro control s Itemy (ListBox, ComboBox)
        /// </summary>
        System.Data.DataView DataProCiselnik { get; }

        /// <summary>
        /// Zda se jedná o Multiselect. Pokud ano, tak nad source se provede clear a dodá se filter na všechny vybrané řádky v Multiselectu (?)
        /// </summary>
        bool Multiselect { get; }

        /// <summary>
        /// Do Source se nahrávají data z nějaké jiné source
        /// </summary>
        bool UseTempTable { get; }

        /// <summary>
        /// Otevřít výběr v novém okně.
        /// </summary>
        bool NewWindow { get; }

        /// <summary>
        /// Název pole, které identifikuje záznam
        /// </summary>
        string KeyField { get; }

        /// <summary>
        /// Read-only column name beside KeyField; the interface does not require it to differ from
        /// KeyField.
        /// </summary>
        string DisplayField { get; }

        /// <summary>
        /// Read-only like KeyField and DisplayField; nothing here requires a non-null value.
        /// </summary>
        string DetailField { get; }

        /// <summary>
        /// Názvy setů pro nahrání do SourceTExt. Musí být stejně dlouhé jako PublicNames
        /// </summary>
        string[] DataSetNames { get; }

        /// <summary>
        /// Názvy publiců které se nastaví v SourceTextu. Musí být stejně dlouhé jako DataSetNames
        /// </summary>
        string[] PublicNames { get; }

        /// <summary>
        /// Nastavuje se v bodě zpracování zadaných dat předaných do SourceTextu. Je nutné pokud chceme z dat zobrazit alespoň jeden sloupec.
        /// </summary>
        DefiniceSestavy DefiniceSestavy { get; set; }

        /// <summary>
        /// XML definiční soubor pro jeden sloupec. Pokud je v souboru více definic, je brána jen ta, jejíž GUID je zde předané.
        /// </summary>
        string GuidProXML { get; }

        /// <summary>
        /// Jaké všechny operátory lze použít pro SourceText.
        /// </summary>
        string[] PovoleneOperatory { get; }

        /// <summary>
        /// Výchozí operátor, který se nastaví po načtení SourceTextu
        /// </summary>
        string PrednastavitOperator { get; }

        /// <summary>
        /// Hodnota, která se vyplní v SourceTextu po jeho načtení.
        /// </summary>
        string HodnotaKPredvyplneni { get; }

    }
}
