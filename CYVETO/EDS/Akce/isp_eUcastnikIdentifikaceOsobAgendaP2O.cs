using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Popis na 4P
    /// </summary>
    ///Modul= MDA , TYPE= P2O
    [Serializable]
    public class isp_eUcastnikIdentifikaceOsobAgendaP2O : Base4P2O<isp_eUcastnikIdentifikaceOsobAgendaP2O, SmallBaseObject>
    {
        /// <summary>
        /// Enum sloužící jako klíč pro _addParams Dictionary
        /// </summary>
        public enum AdditionalParamsEnum
        {
            /// <summary>
            /// Proměnná
            /// </summary>
            None, /// <summary>
            /// orderby
            /// </summary>
            orderby, /// <summary>
            /// join
            /// </summary>
            join, /// <summary>
            /// eProjekt_id
            /// </summary>
            eProjekt_id, }
        /// <summary>
        /// Enum sloužící pro používání sloupců v SSWSQLSelectColumns
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None
            , /// <summary>
            /// Unikátní identifikátor záznamu.
            /// </summary>
            id
            , /// <summary>
            /// Počítadlo posledních verzí (spolu s datumVymazu určují, že se jedná o poslední výskyt záznamu).
            /// </summary>
            lastVersion
            , /// <summary>
            /// KodVztahuOsobaUcastnikLong
            /// </summary>
            kodVztahuOsobaUcastnikLong
            , /// <summary>
            /// KodVztahuOsobaUcastnik
            /// </summary>
            kodVztahuOsobaUcastnik
            , /// <summary>
            /// PoradoveCislo
            /// </summary>
            poradoveCislo
            , /// <summary>
            /// StatutarniOrganLong
            /// </summary>
            statutarniOrganLong
            , /// <summary>
            /// StatutarniOrgan
            /// </summary>
            statutarniOrgan
            , /// <summary>
            /// Podil
            /// </summary>
            podil
            , /// <summary>
            /// Ic
            /// </summary>
            ic
            , /// <summary>
            /// Dic
            /// </summary>
            dic
            , /// <summary>
            /// RodneCislo
            /// </summary>
            rodneCislo
            , /// <summary>
            /// DatumNarozeni
            /// </summary>
            datumNarozeni
            , /// <summary>
            /// IcZahranici
            /// </summary>
            icZahranici
            , /// <summary>
            /// ObchodniJmeno
            /// </summary>
            obchodniJmeno
            , /// <summary>
            /// Jmeno
            /// </summary>
            jmeno
            , /// <summary>
            /// Prijmeni
            /// </summary>
            prijmeni
            , /// <summary>
            /// TitulPred
            /// </summary>
            titulPred
            , /// <summary>
            /// TitulZa
            /// </summary>
            titulZa
            , /// <summary>
            /// Id neukládaného záznamu
            /// </summary>
            eKodyPravniForma_id
            , /// <summary>
            /// DatumVzniku
            /// </summary>
            datumVzniku
            , /// <summary>
            /// DatumZaniku
            /// </summary>
            datumZaniku
            , /// <summary>
            /// Datum zápisu záznamu do DB
            /// </summary>
            datumZapisu
            , /// <summary>
            /// Datum vyřazení záznamu z aktuální DB
            /// </summary>
            datumVymazu
            , /// <summary>
            /// Id neukládaného záznamu
            /// </summary>
            eKodyUzemi_id
            , /// <summary>
            /// Id neukládaného záznamu
            /// </summary>
            cStat_id
            , /// <summary>
            /// NazevObce
            /// </summary>
            nazevObce
            , /// <summary>
            /// DorucovaciPosta
            /// </summary>
            dorucovaciPosta
            , /// <summary>
            /// CisloPopisne
            /// </summary>
            cisloPopisne
            , /// <summary>
            /// CisloEvidencni
            /// </summary>
            cisloEvidencni
            , /// <summary>
            /// CisloOrientacni
            /// </summary>
            cisloOrientacni
            , /// <summary>
            /// Ulice
            /// </summary>
            ulice
            , /// <summary>
            /// KodRS
            /// </summary>
            kodRS
            , /// <summary>
            /// NazevRS
            /// </summary>
            nazevRS
            , /// <summary>
            /// KodKraje
            /// </summary>
            kodKraje
            , /// <summary>
            /// NazevKraje
            /// </summary>
            nazevKraje
            , /// <summary>
            /// KodVUSC
            /// </summary>
            kodVUSC
            , /// <summary>
            /// NazevVUSC
            /// </summary>
            nazevVUSC
            , /// <summary>
            /// KodOkresu
            /// </summary>
            kodOkresu
            , /// <summary>
            /// NazevOkresu
            /// </summary>
            nazevOkresu
            , /// <summary>
            /// KodORP
            /// </summary>
            kodORP
            , /// <summary>
            /// NazevORP
            /// </summary>
            nazevORP
            , /// <summary>
            /// KodPOU
            /// </summary>
            kodPOU
            , /// <summary>
            /// KodObce
            /// </summary>
            kodObce
            , /// <summary>
            /// KodNadOkresu
            /// </summary>
            kodNadOkresu
            , /// <summary>
            /// KodStatusObce
            /// </summary>
            kodStatusObce
            , /// <summary>
            /// KodSOP
            /// </summary>
            kodSOP
            , /// <summary>
            /// NazevSOP
            /// </summary>
            nazevSOP
            , /// <summary>
            /// KodMOP
            /// </summary>
            kodMOP
            , /// <summary>
            /// NazevMOP
            /// </summary>
            nazevMOP
            , /// <summary>
            /// KodMOMC
            /// </summary>
            kodMOMC
            , /// <summary>
            /// NazevMOMC
            /// </summary>
            nazevMOMC
            , /// <summary>
            /// KodCastiObce
            /// </summary>
            kodCastiObce
            , /// <summary>
            /// NazevCastiObce
            /// </summary>
            nazevCastiObce
            , /// <summary>
            /// Psc
            /// </summary>
            psc
            , /// <summary>
            /// Id neukládaného záznamu
            /// </summary>
            eProjekt_id
            , /// <summary>
            /// NazevPOU
            /// </summary>
            nazevPOU
            , /// <summary>
            /// PravnickaOsobaLong
            /// </summary>
            pravnickaOsobaLong
            , /// <summary>
            /// PravnickaOsoba
            /// </summary>
            pravnickaOsoba
            , /// <summary>
            /// ST_
            /// </summary>
            ST_
            , /// <summary>
            /// KodPravniForma
            /// </summary>
            kodPravniForma
            , /// <summary>
            /// KodUzemi
            /// </summary>
            kodUzemi
        }
        #region *** private fields ***
        /// <summary>
        /// Unikátní identifikátor záznamu.
        /// </summary>
        private DBGuid id;
        /// <summary>
        /// Počítadlo posledních verzí (spolu s datumVymazu určují, že se jedná o poslední výskyt záznamu).
        /// </summary>
        private DBInt lastVersion;
        /// <summary>
        /// KodVztahuOsobaUcastnikLong
        /// </summary>
        private DBString kodVztahuOsobaUcastnikLong;
        /// <summary>
        /// KodVztahuOsobaUcastnik
        /// </summary>
        private DBString kodVztahuOsobaUcastnik;
        /// <summary>
        /// PoradoveCislo
        /// </summary>
        private DBInt poradoveCislo;
        /// <summary>
        /// StatutarniOrganLong
        /// </summary>
        private DBString statutarniOrganLong;
        /// <summary>
        /// StatutarniOrgan
        /// </summary>
        private DBString statutarniOrgan;
        /// <summary>
        /// Podil
        /// </summary>
        private DBDecimal podil;
        /// <summary>
        /// Ic
        /// </summary>
        private DBString ic;
        /// <summary>
        /// Dic
        /// </summary>
        private DBString dic;
        /// <summary>
        /// RodneCislo
        /// </summary>
        private DBString rodneCislo;
        /// <summary>
        /// DatumNarozeni
        /// </summary>
        private DBDateTime datumNarozeni;
        /// <summary>
        /// IcZahranici
        /// </summary>
        private DBString icZahranici;
        /// <summary>
        /// ObchodniJmeno
        /// </summary>
        private DBString obchodniJmeno;
        /// <summary>
        /// Jmeno
        /// </summary>
        private DBString jmeno;
        /// <summary>
        /// Prijmeni
        /// </summary>
        private DBString prijmeni;
        /// <summary>
        /// TitulPred
        /// </summary>
        private DBString titulPred;
        /// <summary>
        /// TitulZa
        /// </summary>
        private DBString titulZa;
        /// <summary>
        /// Id neukládaného záznamu
        /// </summary>
        private DBGuid eKodyPravniForma_id;
        /// <summary>
        /// DatumVzniku
        /// </summary>
        private DBDateTime datumVzniku;
        /// <summary>
        /// DatumZaniku
        /// </summary>
        private DBDateTime datumZaniku;
        /// <summary>
        /// Datum zápisu záznamu do DB
        /// </summary>
        private DBDateTime datumZapisu;
        /// <summary>
        /// Datum vyřazení záznamu z aktuální DB
        /// </summary>
        private DBDateTime datumVymazu;
        /// <summary>
        /// Id neukládaného záznamu
        /// </summary>
        private DBGuid eKodyUzemi_id;
        /// <summary>
        /// Id neukládaného záznamu
        /// </summary>
        private DBGuid cStat_id;
        /// <summary>
        /// NazevObce
        /// </summary>
        private DBString nazevObce;
        /// <summary>
        /// DorucovaciPosta
        /// </summary>
        private DBString dorucovaciPosta;
        /// <summary>
        /// CisloPopisne
        /// </summary>
        private DBInt cisloPopisne;
        /// <summary>
        /// CisloEvidencni
        /// </summary>
        private DBInt cisloEvidencni;
        /// <summary>
        /// CisloOrientacni
        /// </summary>
        private DBString cisloOrientacni;
        /// <summary>
        /// Ulice
        /// </summary>
        private DBString ulice;
        /// <summary>
        /// KodRS
        /// </summary>
        private DBString kodRS;
        /// <summary>
        /// NazevRS
        /// </summary>
        private DBString nazevRS;
        /// <summary>
        /// KodKraje
        /// </summary>
        private DBString kodKraje;
        /// <summary>
        /// NazevKraje
        /// </summary>
        private DBString nazevKraje;
        /// <summary>
        /// KodVUSC
        /// </summary>
        private DBString kodVUSC;
        /// <summary>
        /// NazevVUSC
        /// </summary>
        private DBString nazevVUSC;
        /// <summary>
        /// KodOkresu
        /// </summary>
        private DBString kodOkresu;
        /// <summary>
        /// NazevOkresu
        /// </summary>
        private DBString nazevOkresu;
        /// <summary>
        /// KodORP
        /// </summary>
        private DBString kodORP;
        /// <summary>
        /// NazevORP
        /// </summary>
        private DBString nazevORP;
        /// <summary>
        /// KodPOU
        /// </summary>
        private DBString kodPOU;
        /// <summary>
        /// KodObce
        /// </summary>
        private DBString kodObce;
        /// <summary>
        /// KodNadOkresu
        /// </summary>
        private DBString kodNadOkresu;
        /// <summary>
        /// KodStatusObce
        /// </summary>
        private DBString kodStatusObce;
        /// <summary>
        /// KodSOP
        /// </summary>
        private DBString kodSOP;
        /// <summary>
        /// NazevSOP
        /// </summary>
        private DBString nazevSOP;
        /// <summary>
        /// KodMOP
        /// </summary>
        private DBString kodMOP;
        /// <summary>
        /// NazevMOP
        /// </summary>
        private DBString nazevMOP;
        /// <summary>
        /// KodMOMC
        /// </summary>
        private DBString kodMOMC;
        /// <summary>
        /// NazevMOMC
        /// </summary>
        private DBString nazevMOMC;
        /// <summary>
        /// KodCastiObce
        /// </summary>
        private DBString kodCastiObce;
        /// <summary>
        /// NazevCastiObce
        /// </summary>
        private DBString nazevCastiObce;
        /// <summary>
        /// Psc
        /// </summary>
        private DBString psc;
        /// <summary>
        /// Id neukládaného záznamu
        /// </summary>
        private DBGuid eProjekt_id;
        /// <summary>
        /// NazevPOU
        /// </summary>
        private DBString nazevPOU;
        /// <summary>
        /// PravnickaOsobaLong
        /// </summary>
        private DBString pravnickaOsobaLong;
        /// <summary>
        /// PravnickaOsoba
        /// </summary>
        private DBString pravnickaOsoba;
        /// <summary>
        /// ST_
        /// </summary>
        private DBString st_;
        /// <summary>
        /// KodPravniForma
        /// </summary>
        private DBString kodPravniForma;
        /// <summary>
        /// KodUzemi
        /// </summary>
        private DBString kodUzemi;
        #endregion
        #region *** public properites ***

        /// <summary>
        /// Unikátní identifikátor záznamu.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
        /// <summary>
        /// Počítadlo posledních verzí (spolu s datumVymazu určují, že se jedná o poslední výskyt záznamu).
        /// </summary>
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion
        {
            get
            {
                return this.lastVersion;
            }
            set
            {
                this.lastVersion = value;
            }
        }
        /// <summary>
        /// KodVztahuOsobaUcastnikLong
        /// </summary>
        public DBString KodVztahuOsobaUcastnikLong
        {
            get
            {
                return this.kodVztahuOsobaUcastnikLong;
            }
            set
            {
                this.kodVztahuOsobaUcastnikLong = value;
            }
        }
        /// <summary>
        /// KodVztahuOsobaUcastnik
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodVztahuOsobaUcastnik")]
        public DBString KodVztahuOsobaUcastnik
        {
            get
            {
                return this.kodVztahuOsobaUcastnik;
            }
            set
            {
                this.kodVztahuOsobaUcastnik = value;
            }
        }
        /// <summary>
        /// PoradoveCislo
        /// </summary>
        [MDASQLSelectColumnMapping("HL.poradoveCislo")]
        public DBInt PoradoveCislo
        {
            get
            {
                return this.poradoveCislo;
            }
            set
            {
                this.poradoveCislo = value;
            }
        }
        /// <summary>
        /// StatutarniOrganLong
        /// </summary>
        public DBString StatutarniOrganLong
        {
            get
            {
                return this.statutarniOrganLong;
            }
            set
            {
                this.statutarniOrganLong = value;
            }
        }
        /// <summary>
        /// StatutarniOrgan
        /// </summary>
        [MDASQLSelectColumnMapping("HL.statutarniOrgan")]
        public DBString StatutarniOrgan
        {
            get
            {
                return this.statutarniOrgan;
            }
            set
            {
                this.statutarniOrgan = value;
            }
        }
        /// <summary>
        /// Podil
        /// </summary>
        [MDASQLSelectColumnMapping("HL.podil")]
        public DBDecimal Podil
        {
            get
            {
                return this.podil;
            }
            set
            {
                this.podil = value;
            }
        }
        /// <summary>
        /// Ic
        /// </summary>
        [MDASQLSelectColumnMapping("HL.ic")]
        public DBString Ic
        {
            get
            {
                return this.ic;
            }
            set
            {
                this.ic = value;
            }
        }
        /// <summary>
        /// Dic
        /// </summary>
        [MDASQLSelectColumnMapping("HL.dic")]
        public DBString Dic
        {
            get
            {
                return this.dic;
            }
            set
            {
                this.dic = value;
            }
        }
        /// <summary>
        /// RodneCislo
        /// </summary>
        [MDASQLSelectColumnMapping("HL.rodneCislo")]
        public DBString RodneCislo
        {
            get
            {
                return this.rodneCislo;
            }
            set
            {
                this.rodneCislo = value;
            }
        }
        /// <summary>
        /// DatumNarozeni
        /// </summary>
        [MDASQLSelectColumnMapping("HL.datumNarozeni")]
        public DBDateTime DatumNarozeni
        {
            get
            {
                return this.datumNarozeni;
            }
            set
            {
                this.datumNarozeni = value;
            }
        }
        /// <summary>
        /// IcZahranici
        /// </summary>
        [MDASQLSelectColumnMapping("HL.icZahranici")]
        public DBString IcZahranici
        {
            get
            {
                return this.icZahranici;
            }
            set
            {
                this.icZahranici = value;
            }
        }
        /// <summary>
        /// ObchodniJmeno
        /// </summary>
        [MDASQLSelectColumnMapping("HL.obchodniJmeno")]
        public DBString ObchodniJmeno
        {
            get
            {
                return this.obchodniJmeno;
            }
            set
            {
                this.obchodniJmeno = value;
            }
        }
        /// <summary>
        /// Jmeno
        /// </summary>
        [MDASQLSelectColumnMapping("HL.jmeno")]
        public DBString Jmeno
        {
            get
            {
                return this.jmeno;
            }
            set
            {
                this.jmeno = value;
            }
        }
        /// <summary>
        /// Prijmeni
        /// </summary>
        [MDASQLSelectColumnMapping("HL.prijmeni")]
        public DBString Prijmeni
        {
            get
            {
                return this.prijmeni;
            }
            set
            {
                this.prijmeni = value;
            }
        }
        /// <summary>
        /// TitulPred
        /// </summary>
        [MDASQLSelectColumnMapping("HL.titulPred")]
        public DBString TitulPred
        {
            get
            {
                return this.titulPred;
            }
            set
            {
                this.titulPred = value;
            }
        }
        /// <summary>
        /// TitulZa
        /// </summary>
        [MDASQLSelectColumnMapping("HL.titulZa")]
        public DBString TitulZa
        {
            get
            {
                return this.titulZa;
            }
            set
            {
                this.titulZa = value;
            }
        }
        /// <summary>
        /// Id neukládaného záznamu
        /// </summary>
        [MDASQLSelectColumnMapping("HL.eKodyPravniForma_id")]
        public DBGuid EKodyPravniForma_id
        {
            get
            {
                return this.eKodyPravniForma_id;
            }
            set
            {
                this.eKodyPravniForma_id = value;
            }
        }
        /// <summary>
        /// DatumVzniku
        /// </summary>
        [MDASQLSelectColumnMapping("HL.datumVzniku")]
        public DBDateTime DatumVzniku
        {
            get
            {
                return this.datumVzniku;
            }
            set
            {
                this.datumVzniku = value;
            }
        }
        /// <summary>
        /// DatumZaniku
        /// </summary>
        [MDASQLSelectColumnMapping("HL.datumZaniku")]
        public DBDateTime DatumZaniku
        {
            get
            {
                return this.datumZaniku;
            }
            set
            {
                this.datumZaniku = value;
            }
        }
        /// <summary>
        /// Datum zápisu záznamu do DB
        /// </summary>
        [MDASQLSelectColumnMapping("HL.datumZapisu")]
        public DBDateTime DatumZapisu
        {
            get
            {
                return this.datumZapisu;
            }
            set
            {
                this.datumZapisu = value;
            }
        }
        /// <summary>
        /// Datum vyřazení záznamu z aktuální DB
        /// </summary>
        [MDASQLSelectColumnMapping("HL.datumVymazu")]
        public DBDateTime DatumVymazu
        {
            get
            {
                return this.datumVymazu;
            }
            set
            {
                this.datumVymazu = value;
            }
        }
        /// <summary>
        /// Id neukládaného záznamu
        /// </summary>
        [MDASQLSelectColumnMapping("HL.eKodyUzemi_id")]
        public DBGuid EKodyUzemi_id
        {
            get
            {
                return this.eKodyUzemi_id;
            }
            set
            {
                this.eKodyUzemi_id = value;
            }
        }
        /// <summary>
        /// Id neukládaného záznamu
        /// </summary>
        [MDASQLSelectColumnMapping("HL.cStat_id")]
        public DBGuid CStat_id
        {
            get
            {
                return this.cStat_id;
            }
            set
            {
                this.cStat_id = value;
            }
        }
        /// <summary>
        /// NazevObce
        /// </summary>
        [MDASQLSelectColumnMapping("HL.nazevObce")]
        public DBString NazevObce
        {
            get
            {
                return this.nazevObce;
            }
            set
            {
                this.nazevObce = value;
            }
        }
        /// <summary>
        /// DorucovaciPosta
        /// </summary>
        [MDASQLSelectColumnMapping("HL.dorucovaciPosta")]
        public DBString DorucovaciPosta
        {
            get
            {
                return this.dorucovaciPosta;
            }
            set
            {
                this.dorucovaciPosta = value;
            }
        }
        /// <summary>
        /// CisloPopisne
        /// </summary>
        [MDASQLSelectColumnMapping("HL.cisloPopisne")]
        public DBInt CisloPopisne
        {
            get
            {
                return this.cisloPopisne;
            }
            set
            {
                this.cisloPopisne = value;
            }
        }
        /// <summary>
        /// CisloEvidencni
        /// </summary>
        [MDASQLSelectColumnMapping("HL.cisloEvidencni")]
        public DBInt CisloEvidencni
        {
            get
            {
                return this.cisloEvidencni;
            }
            set
            {
                this.cisloEvidencni = value;
            }
        }
        /// <summary>
        /// CisloOrientacni
        /// </summary>
        [MDASQLSelectColumnMapping("HL.cisloOrientacni")]
        public DBString CisloOrientacni
        {
            get
            {
                return this.cisloOrientacni;
            }
            set
            {
                this.cisloOrientacni = value;
            }
        }
        /// <summary>
        /// Ulice
        /// </summary>
        [MDASQLSelectColumnMapping("HL.ulice")]
        public DBString Ulice
        {
            get
            {
                return this.ulice;
            }
            set
            {
                this.ulice = value;
            }
        }
        /// <summary>
        /// KodRS
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodRS")]
        public DBString KodRS
        {
            get
            {
                return this.kodRS;
            }
            set
            {
                this.kodRS = value;
            }
        }
        /// <summary>
        /// NazevRS
        /// </summary>
        [MDASQLSelectColumnMapping("HL.nazevRS")]
        public DBString NazevRS
        {
            get
            {
                return this.nazevRS;
            }
            set
            {
                this.nazevRS = value;
            }
        }
        /// <summary>
        /// KodKraje
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodKraje")]
        public DBString KodKraje
        {
            get
            {
                return this.kodKraje;
            }
            set
            {
                this.kodKraje = value;
            }
        }
        /// <summary>
        /// NazevKraje
        /// </summary>
        [MDASQLSelectColumnMapping("HL.nazevKraje")]
        public DBString NazevKraje
        {
            get
            {
                return this.nazevKraje;
            }
            set
            {
                this.nazevKraje = value;
            }
        }
        /// <summary>
        /// KodVUSC
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodVUSC")]
        public DBString KodVUSC
        {
            get
            {
                return this.kodVUSC;
            }
            set
            {
                this.kodVUSC = value;
            }
        }
        /// <summary>
        /// NazevVUSC
        /// </summary>
        [MDASQLSelectColumnMapping("HL.nazevVUSC")]
        public DBString NazevVUSC
        {
            get
            {
                return this.nazevVUSC;
            }
            set
            {
                this.nazevVUSC = value;
            }
        }
        /// <summary>
        /// KodOkresu
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodOkresu")]
        public DBString KodOkresu
        {
            get
            {
                return this.kodOkresu;
            }
            set
            {
                this.kodOkresu = value;
            }
        }
        /// <summary>
        /// NazevOkresu
        /// </summary>
        [MDASQLSelectColumnMapping("HL.nazevOkresu")]
        public DBString NazevOkresu
        {
            get
            {
                return this.nazevOkresu;
            }
            set
            {
                this.nazevOkresu = value;
            }
        }
        /// <summary>
        /// KodORP
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodORP")]
        public DBString KodORP
        {
            get
            {
                return this.kodORP;
            }
            set
            {
                this.kodORP = value;
            }
        }
        /// <summary>
        /// NazevORP
        /// </summary>
        [MDASQLSelectColumnMapping("HL.nazevORP")]
        public DBString NazevORP
        {
            get
            {
                return this.nazevORP;
            }
            set
            {
                this.nazevORP = value;
            }
        }
        /// <summary>
        /// KodPOU
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodPOU")]
        public DBString KodPOU
        {
            get
            {
                return this.kodPOU;
            }
            set
            {
                this.kodPOU = value;
            }
        }
        /// <summary>
        /// KodObce
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodObce")]
        public DBString KodObce
        {
            get
            {
                return this.kodObce;
            }
            set
            {
                this.kodObce = value;
            }
        }
        /// <summary>
        /// KodNadOkresu
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodNadOkresu")]
        public DBString KodNadOkresu
        {
            get
            {
                return this.kodNadOkresu;
            }
            set
            {
                this.kodNadOkresu = value;
            }
        }
        /// <summary>
        /// KodStatusObce
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodStatusObce")]
        public DBString KodStatusObce
        {
            get
            {
                return this.kodStatusObce;
            }
            set
            {
                this.kodStatusObce = value;
            }
        }
        /// <summary>
        /// KodSOP
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodSOP")]
        public DBString KodSOP
        {
            get
            {
                return this.kodSOP;
            }
            set
            {
                this.kodSOP = value;
            }
        }
        /// <summary>
        /// NazevSOP
        /// </summary>
        [MDASQLSelectColumnMapping("HL.nazevSOP")]
        public DBString NazevSOP
        {
            get
            {
                return this.nazevSOP;
            }
            set
            {
                this.nazevSOP = value;
            }
        }
        /// <summary>
        /// KodMOP
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodMOP")]
        public DBString KodMOP
        {
            get
            {
                return this.kodMOP;
            }
            set
            {
                this.kodMOP = value;
            }
        }
        /// <summary>
        /// NazevMOP
        /// </summary>
        [MDASQLSelectColumnMapping("HL.nazevMOP")]
        public DBString NazevMOP
        {
            get
            {
                return this.nazevMOP;
            }
            set
            {
                this.nazevMOP = value;
            }
        }
        /// <summary>
        /// KodMOMC
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodMOMC")]
        public DBString KodMOMC
        {
            get
            {
                return this.kodMOMC;
            }
            set
            {
                this.kodMOMC = value;
            }
        }
        /// <summary>
        /// NazevMOMC
        /// </summary>
        [MDASQLSelectColumnMapping("HL.nazevMOMC")]
        public DBString NazevMOMC
        {
            get
            {
                return this.nazevMOMC;
            }
            set
            {
                this.nazevMOMC = value;
            }
        }
        /// <summary>
        /// KodCastiObce
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kodCastiObce")]
        public DBString KodCastiObce
        {
            get
            {
                return this.kodCastiObce;
            }
            set
            {
                this.kodCastiObce = value;
            }
        }
        /// <summary>
        /// NazevCastiObce
        /// </summary>
        [MDASQLSelectColumnMapping("HL.nazevCastiObce")]
        public DBString NazevCastiObce
        {
            get
            {
                return this.nazevCastiObce;
            }
            set
            {
                this.nazevCastiObce = value;
            }
        }
        /// <summary>
        /// Psc
        /// </summary>
        [MDASQLSelectColumnMapping("HL.psc")]
        public DBString Psc
        {
            get
            {
                return this.psc;
            }
            set
            {
                this.psc = value;
            }
        }
        /// <summary>
        /// Id neukládaného záznamu
        /// </summary>
        [MDASQLSelectColumnMapping("HL.eProjekt_id")]
        public DBGuid EProjekt_id
        {
            get
            {
                return this.eProjekt_id;
            }
            set
            {
                this.eProjekt_id = value;
            }
        }
        /// <summary>
        /// NazevPOU
        /// </summary>
        [MDASQLSelectColumnMapping("HL.nazevPOU")]
        public DBString NazevPOU
        {
            get
            {
                return this.nazevPOU;
            }
            set
            {
                this.nazevPOU = value;
            }
        }
        /// <summary>
        /// PravnickaOsobaLong
        /// </summary>
        public DBString PravnickaOsobaLong
        {
            get
            {
                return this.pravnickaOsobaLong;
            }
            set
            {
                this.pravnickaOsobaLong = value;
            }
        }
        /// <summary>
        /// PravnickaOsoba
        /// </summary>
        [MDASQLSelectColumnMapping("HL.pravnickaOsoba")]
        public DBString PravnickaOsoba
        {
            get
            {
                return this.pravnickaOsoba;
            }
            set
            {
                this.pravnickaOsoba = value;
            }
        }
        /// <summary>
        /// ST_
        /// </summary>
        [MDASQLSelectColumnMapping("ST.kodStatu")]
        public DBString ST_
        {
            get
            {
                return this.st_;
            }
            set
            {
                this.st_ = value;
            }
        }
        /// <summary>
        /// KodPravniForma
        /// </summary>
        [MDASQLSelectColumnMapping("KPF.kodPravniForma")]
        public DBString KodPravniForma
        {
            get
            {
                return this.kodPravniForma;
            }
            set
            {
                this.kodPravniForma = value;
            }
        }
        /// <summary>
        /// KodUzemi
        /// </summary>
        [MDASQLSelectColumnMapping("KU.kodUzemi")]
        public DBString KodUzemi
        {
            get
            {
                return this.kodUzemi;
            }
            set
            {
                this.kodUzemi = value;
            }
        }
        #endregion
        ///Udává název použité procedury.
        protected override string ProcedureName
        {
            get
            {
                // This name is also used directly as a literal in GetRecordsCount. If one of the
                // two is changed, the other has to change with it.
                return "isp_eUcastnikIdentifikaceOsobAgenda";
            }
        }
        #region Metody

        #region Statické metody
        /// <summary>
        /// Načte ze zdroje dat kolekci objektů, které daným procedurám a uloží z nich všechny SLEDOVANÉ atributy do kolekce objektu.
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="_addParams"></param>
        /// <param name="_where"></param>
        /// <returns></returns>
        public static List<isp_eUcastnikIdentifikaceOsobAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.None);
        }

        private static List<isp_eUcastnikIdentifikaceOsobAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // The static helpers build a fresh instance for each call. That instance carries the
            // parameters and the WHERE string for a single load, and GetList then returns the
            // loaded rows.
            isp_eUcastnikIdentifikaceOsobAgendaP2O newO = new isp_eUcastnikIdentifikaceOsobAgendaP2O();
            if (_addParams != null)
            {
                // Each dictionary entry is stored under the name of its enum member, for example
                // eProjekt_id becomes "eProjekt_id". Since the keys come from a Dictionary, each
                // parameter is set only once.
                foreach (AdditionalParamsEnum item in _addParams.Keys)
                    newO.SetAdditionalParam(item, _addParams[item]);
            }

            // A null _where is assigned as it is.
            newO.Where = _where;

            // The loadToListDefinition value and the two message texts are passed on to the base
            // loader. GetSingle and GetSingleOrNull use this to make the store enforce how many
            // rows are allowed. Only after that does LINQ Single or SingleOrDefault run on the
            // list that comes back.
            newO.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return newO.GetList();
        }
        /// <summary>
        /// Načte ze zdroje dat kolekci objektů, které daným procedurám a uloží z nich všechny SLEDOVANÉ atributy do kolekce objektu.
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="_addParams"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static List<isp_eUcastnikIdentifikaceOsobAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.None);
        }

        private static List<isp_eUcastnikIdentifikaceOsobAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // rozparsování expression tree
            Dictionary<string, string> dic = GetMDASQLSelectColumnMapping(typeof(isp_eUcastnikIdentifikaceOsobAgendaP2O));
            // The expression tree is translated into a SQL WHERE string using the column map built
            // from the MDASQLSelectColumnMapping attributes. A property filtered in the expression
            // therefore needs such an attribute. KodVztahuOsobaUcastnikLong, StatutarniOrganLong
            // and PravnickaOsobaLong have none, so they have no entry in the map. The resulting
            // string then goes through the same path as the string-based overload.
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, dic);

            return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion

        #region Methods
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            // The enum name is used as the string key of the base parameter store. If an enum
            // member is renamed, its key changes too.
            string key = _param.ToString();
            base.SetAdditionalParam(key, _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string key = _param.ToString();
            return base.GetAdditionalParam(key);
        }

        /// <summary>
        /// This is the newer load path. It sets the order columns, the WHERE string from the
        /// expression and the structured CYVETOWhereParams on the object before loading. Nothing
        /// is read from _addParams here. sessionId is assigned before
        /// SetWhereStringFromExpressinTree runs, because that method reads sessionId.
        /// </summary>
        private static List<isp_eUcastnikIdentifikaceOsobAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, System.Linq.Expressions.Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            isp_eUcastnikIdentifikaceOsobAgendaP2O newO = new isp_eUcastnikIdentifikaceOsobAgendaP2O();
            newO.sessionId = sId;
            newO.cyvetoOrderByColumns = orderByColumns;
            // This must run after sessionId is set on the line above, because
            // SetWhereStringFromExpressinTree passes sessionId to GetSQLWhere.
            newO.SetWhereStringFromExpressinTree(expression);
            newO.CYVETOWhereParams = whereParams;
            newO.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null);
            return newO.GetList();
        }

        /// <summary>
        /// When expression and parameters are both null, all rows the procedure returns are
        /// counted.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // rozparsování expression tree
            Dictionary<string, string> dic = GetMDASQLSelectColumnMapping(typeof(isp_eUcastnikIdentifikaceOsobAgendaP2O));
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, dic);

            // The count is run against the same procedure name that ProcedureName returns. It uses
            // the WHERE string built from the expression. When the expression is null, the string
            // comes from GetSQLWhere with a null expression. The additional parameters are sent by
            // their enum names. When there are none, null is passed.
            return MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("isp_eUcastnikIdentifikaceOsobAgenda", sId, _where, MileRio.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // This returns true only when the count is at least 1. Each call runs a full count
            // query.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        /// <summary>
        /// Načtení dat z servicy, a uloží je do objektu.
        /// </summary>
        /// <param name="sId">Identifikátor připojení</param>
        /// <param name="expression">Linq podmínka</param>
        /// <param name="parameters">Dodatečné parametry...</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
        public static isp_eUcastnikIdentifikaceOsobAgendaP2O GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // SingleOrDefault returns null when the list is empty. LINQ throws if the list holds
            // more than one record. The SingleOnlyOrDefault definition is also passed to the
            // loader together with textProViceZaznamuOnlyMessageBoxException.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOnlyOrDefault, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }
        /// <summary>
        ///  Načtení dat z servicy, a uloží je do objektu.
        /// </summary>
        /// <param name="sId">Identifikátor připojení</param>
        /// <param name="expression">Linq podmínka</param>
        /// <param name="parameters">Dodatečné parametry...</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
        /// <param name="textProNullOnlyMessageBoxException"></param>
        public static isp_eUcastnikIdentifikaceOsobAgendaP2O GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Single throws when the list is empty or holds more than one record. The Single
            // definition is also passed to the loader together with both message texts.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        #endregion

        /// <summary>
        /// This returns false, so saving is not done directly through SQL.
        /// </summary>
        public override bool UkladatPrimoPresSQL
        {
            get { return false; }
        }

        /// <summary>
        /// This returns false, so no accounting year restriction is applied to the query.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        /// <summary>
        /// This returns false, so the select is built without DISTINCT.
        /// </summary>
        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        /// <summary>
        /// Seznam parametrů RecordRestrictions
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            private DBGuid eProjekt_id;

            public CYVETOWhereParamsDef()
            {
                // A new instance starts with no project restriction. The cast to DBGuid picks the
                // typed null the property expects.
                EProjekt_id = (DBGuid)null;
            }

            private string eProjekt_id_expression
            {
                get { return "HL.[eProjekt_id]=@eProjekt_id"; }
            }

            /// <summary>
            /// API: existingOrAtDate: eProjekt_id
            /// </summary>
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid EProjekt_id
            {
                get { return eProjekt_id; }
                set { eProjekt_id = value; }
            }
            /// <summary>
            /// This is the id counterpart of eProjekt_id_expression and is used in
            /// GetComposedWhere. Id itself comes from the base class.
            /// </summary>
            private string id_expression => "HL.[id] = @id";
            public override string GetComposedWhere()
            {
                string result = null;
                // A set Id takes precedence. When Id is not null, only "HL.[id] = @id" is added
                // and EProjekt_id is ignored, even if it is set. When both are null, the result
                // stays null and no restriction is added. Each value is wrapped in single quotes
                // before it is passed to addWhereParamToWhere, so it appears as a quoted literal
                // in the place of its @ parameter.
                if (!this.Id.IsNull)
                    result = addWhereParamToWhere(result, id_expression, "@id", "'" + this.Id.ToString() + "'");
                else
                {
                    if (!EProjekt_id.IsNull)
                        result = addWhereParamToWhere(result, eProjekt_id_expression, "@eProjekt_id", "'" + EProjekt_id.ToString() + "'");
                }

                return result;
            }
        }
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        /// <summary>
        /// Služba nadefinuje parametry where clause 
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // The getter creates an empty instance on first access, so callers never get null
                // from it. After the setter assigns null, the next read creates a new empty
                // instance.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value; }
        }

        /// <summary>
        /// Služba nadefinuje sloupce pro order by 
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // The getter creates an empty dictionary on first access. An empty dictionary is
                // passed to getOrderByString, while a null field gives GetOrderByString a null
                // result.
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }
        protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression)
        {
            Dictionary<string, string> dic = GetMDASQLSelectColumnMapping(typeof(isp_eUcastnikIdentifikaceOsobAgendaP2O));
            // The result is stored in whereFromExpression and also returned.
            whereFromExpression = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, dic);
            return whereFromExpression;
        }

        protected override string GetOrderByString()
        {
            // Entries keyed by SSWSQLSelectColumnNamesEnum.None are dropped, because None has no
            // matching column. The remaining keys are converted to strings with ToString, so each
            // enum name has to equal a selected column name. For example, { prijmeni: Asc, None:
            // Desc } is passed on as { "prijmeni": Asc }. A null dictionary returns null, which
            // means no ORDER BY. The private field is read directly rather than through the
            // CYVETOOrderByColumns getter. That keeps the null case null instead of creating an
            // empty dictionary.
            return cyvetoOrderByColumns == null ? null : base.getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value));
        }

        /// <summary>
        /// Get the column names needed. CYVETODataSet is build using these column names. Return null, when all column are required!
        /// Vrací seznam názvů sloupců (ColumnNamesEnum), které bude služba dotazovat a následně ukládat do CYVETODataSetu.
        /// Pokud je nutné dotazovat všechny sloupce, měl by být vrácen null.
        /// </summary>
        /// <returns>Seznam názvů sloupců (ColumnNamesEnum), které bude služba dotazovat a následně ukládat do CYVETODataSetu, null => všechny sloupce.</returns>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // The ColumnName or ColumnAlias of each entry has to match the name of the enum member
            // in SSWSQLSelectColumnNamesEnum and the field it fills. GetOrderByString turns the
            // enum keys into strings and passes them on as column names. The three "Long" columns
            // have only a ColumnAlias, because their value is computed by dbo.fnc_nazevZkratky
            // rather than read from a table column. In those expressions the single quotes are
            // doubled, so the literals stay intact when the select is embedded in another quoted
            // SQL string. If the doubling is removed, that outer string ends early. ST_,
            // kodPravniForma and kodUzemi are read from the joined tables and not from HL, so they
            // need the joins defined in GetSSWSQLFromAndJoins.
            return new List<SSWSQLSelectColumnDetails>() {
              new SSWSQLSelectColumnDetails { ColumnName = "id",  ColumnExpression = "HL.[id]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "lastVersion",  ColumnExpression = "HL.[lastVersion]" }
            ,new SSWSQLSelectColumnDetails { ColumnAlias = "kodVztahuOsobaUcastnikLong", ColumnExpression = "dbo.fnc_nazevZkratky(''cDOUcastnikIdentifikaceOsob'',''kodVztahuOsobaUcastnik'', HL.[kodVztahuOsobaUcastnik])" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodVztahuOsobaUcastnik",  ColumnExpression = "HL.[kodVztahuOsobaUcastnik]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "poradoveCislo",  ColumnExpression = "HL.[poradoveCislo]" }
            ,new SSWSQLSelectColumnDetails { ColumnAlias = "statutarniOrganLong", ColumnExpression = "dbo.fnc_nazevZkratky(''DropDown'',''SeznamAnoNe'', HL.[statutarniOrgan])" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "statutarniOrgan",  ColumnExpression = "HL.[statutarniOrgan]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "podil",  ColumnExpression = "HL.[podil]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "ic",  ColumnExpression = "HL.[ic]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "dic",  ColumnExpression = "HL.[dic]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "rodneCislo",  ColumnExpression = "HL.[rodneCislo]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "datumNarozeni",  ColumnExpression = "HL.[datumNarozeni]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "icZahranici",  ColumnExpression = "HL.[icZahranici]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "obchodniJmeno",  ColumnExpression = "HL.[obchodniJmeno]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "jmeno",  ColumnExpression = "HL.[jmeno]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "prijmeni",  ColumnExpression = "HL.[prijmeni]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "titulPred",  ColumnExpression = "HL.[titulPred]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "titulZa",  ColumnExpression = "HL.[titulZa]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "eKodyPravniForma_id",  ColumnExpression = "HL.[eKodyPravniForma_id]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "datumVzniku",  ColumnExpression = "HL.[datumVzniku]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "datumZaniku",  ColumnExpression = "HL.[datumZaniku]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "datumZapisu",  ColumnExpression = "HL.[datumZapisu]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "datumVymazu",  ColumnExpression = "HL.[datumVymazu]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "eKodyUzemi_id",  ColumnExpression = "HL.[eKodyUzemi_id]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "cStat_id",  ColumnExpression = "HL.[cStat_id]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "nazevObce",  ColumnExpression = "HL.[nazevObce]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "dorucovaciPosta",  ColumnExpression = "HL.[dorucovaciPosta]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "cisloPopisne",  ColumnExpression = "HL.[cisloPopisne]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "cisloEvidencni",  ColumnExpression = "HL.[cisloEvidencni]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "cisloOrientacni",  ColumnExpression = "HL.[cisloOrientacni]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "ulice",  ColumnExpression = "HL.[ulice]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodRS",  ColumnExpression = "HL.[kodRS]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "nazevRS",  ColumnExpression = "HL.[nazevRS]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodKraje",  ColumnExpression = "HL.[kodKraje]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "nazevKraje",  ColumnExpression = "HL.[nazevKraje]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodVUSC",  ColumnExpression = "HL.[kodVUSC]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "nazevVUSC",  ColumnExpression = "HL.[nazevVUSC]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodOkresu",  ColumnExpression = "HL.[kodOkresu]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "nazevOkresu",  ColumnExpression = "HL.[nazevOkresu]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodORP",  ColumnExpression = "HL.[kodORP]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "nazevORP",  ColumnExpression = "HL.[nazevORP]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodPOU",  ColumnExpression = "HL.[kodPOU]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodObce",  ColumnExpression = "HL.[kodObce]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodNadOkresu",  ColumnExpression = "HL.[kodNadOkresu]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodStatusObce",  ColumnExpression = "HL.[kodStatusObce]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodSOP",  ColumnExpression = "HL.[kodSOP]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "nazevSOP",  ColumnExpression = "HL.[nazevSOP]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodMOP",  ColumnExpression = "HL.[kodMOP]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "nazevMOP",  ColumnExpression = "HL.[nazevMOP]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodMOMC",  ColumnExpression = "HL.[kodMOMC]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "nazevMOMC",  ColumnExpression = "HL.[nazevMOMC]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodCastiObce",  ColumnExpression = "HL.[kodCastiObce]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "nazevCastiObce", ColumnExpression = "HL.[nazevCastiObce]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "psc",  ColumnExpression = "HL.[psc]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "eProjekt_id",  ColumnExpression = "HL.[eProjekt_id]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "nazevPOU",  ColumnExpression = "HL.[nazevPOU]" }
            ,new SSWSQLSelectColumnDetails { ColumnAlias = "pravnickaOsobaLong",  ColumnExpression = "dbo.fnc_nazevZkratky(''DropDown'',''SeznamAnoNe'', HL.[pravnickaOsoba])" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "pravnickaOsoba",  ColumnExpression = "HL.[pravnickaOsoba]" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "ST_",  ColumnAlias = "ST_",  ColumnExpression = "ST.kodStatu" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodPravniForma",  ColumnExpression = "KPF.kodPravniForma" }
            ,new SSWSQLSelectColumnDetails { ColumnName = "kodUzemi",  ColumnExpression = "KU.kodUzemi" }
            };
        }

        /// <summary>
        /// Get the part from select (34)
        /// Vrací řetězec, který je použit pro konstrukci selectu na 34. řádku (tj. začátek from). Tedy začátek vstupní tabulky + přilinkované tabulky z vazby N:M (tabulky se nelinkují, pokud se nepoužívají ve sloupcích, kde by bylo nutné je linkovat).
        /// </summary>
        /// <returns></returns>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // Builds the FROM clause on isp_eUcastnikIdentifikaceOsob as HL, with left joins to
            // cStat (ST), isp_eKodyPravniForma (KPF) and isp_eKodyUzemi (KU). Because all three
            // joins are left joins, a row whose cStat_id, eKodyPravniForma_id or eKodyUzemi_id is
            // null or has no match still comes back. Only ST_, KodPravniForma and KodUzemi are
            // null for that row. The aliases here must match the prefixes used in
            // GetSSWSQLSelectColumns and in the MDASQLSelectColumnMapping attributes. If one is
            // renamed on one side only, the generated SQL refers to an alias that does not exist.
            return new SSWSQLFromAndJoinsDetails() {
               FromDetails = { TableName = "isp_eUcastnikIdentifikaceOsob", Alias = "HL"},
               JoinsDetails = { {"ST", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() {IsLeftJoin = true, TableName = "cStat", Alias = "ST", Conditions = "HL.cStat_id = ST.id" }},
{"KPF", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() {IsLeftJoin = true, TableName = "isp_eKodyPravniForma", Alias = "KPF", Conditions = "HL.eKodyPravniForma_id = KPF.id" }},
{"KU", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() {IsLeftJoin = true, TableName = "isp_eKodyUzemi", Alias = "KU", Conditions = "HL.eKodyUzemi_id = KU.id" }}}
            };
        }

        /// <summary>
        /// Where condition
        /// Podmínka where, která se při konstrukci selectu použije na každý where condition included
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            // Returns null: no fixed WHERE condition is added to the select. Only the expression,
            // the additional parameters and CYVETOWhereParams restrict the rows.
            return null;
        }
        #endregion

    }
}
