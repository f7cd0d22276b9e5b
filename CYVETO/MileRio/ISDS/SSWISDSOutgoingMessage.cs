using System.Collections.Generic;

namespace CYVETO.MileRio.ISDS
{
    /// <summary>
    /// DTO třída pro odesílání zpráv
    /// </summary>
    public class SSWISDSOutgoingMessage
    {
        public SSWISDSOutgoingMessage()
        {
            // Nullable flags are left unset by default, which leaves each option to
            // CreateMessage's defaults.
            AllowSubstDelivery = default(bool?);
            // Numeric legal-title and org-unit values use 0 where nothing is given, because their
            // properties are non-nullable ints.
            LegalTitleLaw = 0;
            LegalTitleYear = 0;
            RecipientOrgUnitNum = 0;
            SenderOrgUnitNum = 0;
            PersonalDelivery = default(bool?);
            OVM = default(bool?);
        }

        /// <summary>
        /// ID datové schránky, do které padá zpráva
        /// </summary>
        public string IDRecipient { get; set; }

        /// <summary>
        /// Věc, o které se jedná
        /// </summary>
        public string Annotation { get; set; }

        /// <summary>
        /// Povolit doručení fikcí
        /// </summary>
        public bool? AllowSubstDelivery { get; set; }

        /// <summary>
        /// Číslo zákona
        /// </summary>
        public int LegalTitleLaw { get; set; }

        /// <summary>
        /// Paragraf
        /// </summary>
        public string LegalTitlePar { get; set; }

        /// <summary>
        /// Písmeno
        /// </summary>
        public string LegalTitlePoint { get; set; }

        /// <summary>
        /// Odstavec
        /// </summary>
        public string LegalTitleSect { get; set; }

        /// <summary>
        /// Rok zákona
        /// </summary>
        public int LegalTitleYear { get; set; }

        /// <summary>
        /// Identifikátor pro příjemce
        /// </summary>
        public string RecipientIdent { get; set; }
        /// <summary>
        /// Název OVM pro příjemce
        /// </summary>
        public string RecipientOrgUnit { get; set; }
        /// <summary>
        /// Číslo OVM pro příjemce
        /// </summary>
        public int RecipientOrgUnitNum { get; set; }
        /// <summary>
        /// Referenční číslo pro příjemce
        /// </summary>
        public string RecipientRefNumber { get; set; }

        /// <summary>
        /// Identifikátor jednotky odesílatele
        /// </summary>
        public string SenderIdent { get; set; }
        /// <summary>
        /// Název jednotky odesílatele
        /// </summary>
        public string SenderOrgUnit { get; set; }
        /// <summary>
        /// Číslo jednotky odesílatele
        /// </summary>
        public int SenderOrgUnitNum { get; set; }
        /// <summary>
        /// Referenční číslo odesílatele
        /// </summary>
        public string SenderRefNumber { get; set; }
        /// <summary>
        /// Jméno pracovníka, kterému se zpráva logicky zaměruje (logicky pod to spadá i vlastní ruka)
        /// </summary>
        public string ToHands { get; set; }
        /// <summary>
        /// Doručit osobně?
        /// </summary>
        public bool? PersonalDelivery { get; set; }
        /// <summary>
        /// Odeslat jako OVM?
        /// </summary>
        public bool? OVM { get; set; }



        /// <summary>
        /// Pro stranu odesílatele: přílohy, které mají být doručeny spolu se zprávou.
        /// Klíč je název souboru, hodnota je jeho byte obsahem 
        /// </summary>
        public System.Collections.Generic.Dictionary<string, byte[]> AttachmentsFiles { get; set; }

        /// <summary>
        /// Pro stranu odesílatele: cesty přílohách, které mají být doručeny spolu se zprávou.
        /// Cesty, které nejsou mezi klíči AttachmentsFiles, budou přidány bez obsahu
        /// </summary>
        public System.Collections.Generic.List<string> AttachmentsFilesPaths { get; set; }
    }

}
