/*
 * Stores and validates one scheduled report-mailing timer and keeps its recipient rows in step
 * with it. Each stored column is a DB-typed backing field behind a property that consults
 * IsAccessRead and IsAccessWrite, and two Fill methods copy those fields to and from a DataRow.
 * ServerLoad loads the timer and then its recipient rows, and flattens their addresses into
 * RecipientsString. CheckBeforeSave checks the schedule dates and parses RecipientsString into the
 * private mails list. ServerSave writes the timer and, when mails is set, adds and deletes
 * recipient rows in one transaction, so CheckBeforeSave must run before ServerSave for the
 * addresses to reach the database; the static helpers turn a lambda into SQL WHERE text for
 * loading, counting and single-row lookups.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

using CYVETO.MileRio;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.MileRio.RDReports
{
	/// <summary>
	/// Timer pro RDReporty - definuje naplánované hromadné zasílání mailem exportů na příslušných portech.
	/// </summary>
	[Serializable]
	public class cRDTimer : SmallHistoricObject
	{
		#region Dny
		/// <summary>
		/// Days of the week as single bits, so several fit in one integer; for example Po | St | Pa
		/// is 1 + 4 + 16 = 21, and None (0) means no day.
		/// </summary>
		[Flags]
		public enum DnyEnum
		{
			/// <summary>
			/// Nepoužíváno
			/// </summary>
			None = 0, 
			/// <summary>
			/// Pondělí
			/// </summary>
			Po = 1, 
			/// <summary>
			/// Úterý
			/// </summary>
			Ut = 2, 
			/// <summary>
			/// Středa
			/// </summary>
			St = 4, 
			/// <summary>
			/// Čtvrtek
			/// </summary>
			Ct = 8, 
			/// <summary>
			/// Pátek
			/// </summary>
			Pa = 16, 
			/// <summary>
			/// Sobota
			/// </summary>
			So = 32, 
			/// <summary>
			/// Neděle
			/// </summary>
			Ne = 64
		}
		#endregion
		#region Mesice
		/// <summary>
		/// Months as bits from 1 to 2048, one per month, combined the same way; CheckBeforeSave
		/// casts the Mesicne integer to this type, so Mesicne = 72 reads as Duben | Cervenec (8 +
		/// 64).
		/// </summary>
		[Flags]
		public enum MesiceEnum
		{
			/// <summary>
			/// Nepoužíváno
			/// </summary>
			None = 0, 
			Leden = 1, 
			Unor = 2, 
			Brezen = 4, 
			Duben = 8, 
			Kveten = 16, 
			Cerven = 32, 
			Cervenec = 64, 
			Srpen = 128, 
			Zari = 256, 
			Rijen = 512, 
			Listopad = 1024,             
			Prosinec = 2048
		}
		#endregion
        #region TypCasovani
        /// <summary>
        /// Scheduling kinds, stored as text in typCasovani and read back by GetTypCasovani; Pevne
        /// takes its first run from PevneDatum, and the other kinds take it from Zacatek.
        /// </summary>
        public enum TypCasovaniEnum
        {
            Pevne = 0,
            Tydne = 1,
            Mesicne = 2
        }
        #endregion
        #region RozsahOpakovani
        /// <summary>
        /// Kinds of repetition limit, kept as text in rozsahOpakovani and read back through
        /// GetRozsahOpakovani; two of the member names match the KonecPocet and KonecDatum columns.
        /// </summary>
        public enum RozsahOpakovaniEnum
        {
            Neomezene = 0,
            KonecPocet = 1,
            KonecDatum = 2
        }
        #endregion
        #region FormatSestavyEnum
        /// <summary>
        /// Output formats of the export, stored as text in formatSestavy and parsed by
        /// GetFormatSestavy; the members are numbered from 0, so the stored text may be a name such
        /// as PDF or its number 3.
        /// </summary>
        public enum FormatSestavyEnum
        {
            Excel = 0,
            CSV = 1,
            XML = 2,
            PDF = 3,
            Image = 4
        }
        #endregion
        #region Properties
        /// <summary>
        /// Properties for WHERE clause
        /// </summary>
        public enum Properties
        {
            ///<summary>
            ///ID objektu
            ///</summary>
            ID,
            /// <summary>
            /// Each member after ID names a persisted column, spelled like its backing field but
            /// with an upper-case first letter; SetPropertiesFromDataRow takes members of this enum
            /// to choose which columns to copy.
            /// </summary>
            CRDDatovyZdroj_id,
            CRDReportDefinition_id,
            CUzivatel_id,
            TypCasovani,
            CasSpusteni,
            PevneDatum,
            Tydne,
            Mesicne,
            DenVMesici,
            KonecPocet,
            KonecDatum,
            Filtr,
            FormatSestavy,
            MailSubject,
            NasledujiciOdeslani,
            PosledniOdeslani,
            PocetOdeslani,
            Zacatek,
            RozsahOpakovani,
            Zipovat,
            FiltrCesky,
            MailBody,
            Nazev,
            Popis,
            PodepsatSestavu,
            CUzivatel_id_vlastnik,
            CasoveRazitko,
        }
        #endregion
        #region Vlastnosti
        /// <summary>
        /// Backing field with the raw value; code inside the class, such as the two Fill methods,
        /// writes it directly and so skips the access checks done by the property.
        /// </summary>
        private DBGuid cRDDatovyZdroj_id;

        /// <summary>
        /// Databázový zdroj Reportu.
        /// TYPE:Short
        /// </summary>
        public DBGuid CRDDatovyZdroj_id
        {
            set
            {
                // Without write access, the setter throws only when the value really changes and
                // is not the AccessDeny marker. An AccessDeny or unchanged value is silently
                // dropped, so a value read through the getter without read access can be passed
                // back in without error. With write access the value is always stored.
                if ((!IsAccessWrite("cRDDatovyZdroj_id")) && (value != DBGuid.AccessDeny && !cRDDatovyZdroj_id.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/cRDDatovyZdroj_id)");
                else
                if (IsAccessWrite("cRDDatovyZdroj_id"))
                {
                    cRDDatovyZdroj_id = value;
                }
            }
            get
            {
                // Callers without read access get DBGuid.AccessDeny instead of the stored value;
                // every property below follows the same read and write pattern, each checking the
                // name of its own backing field.
                return IsAccessRead("cRDDatovyZdroj_id") ? cRDDatovyZdroj_id : DBGuid.AccessDeny;
            }
        }

        private DBGuid cRDReportDefinition_id;

        /// <summary>
        /// Definice Reportu, který se má spouštět.
        /// TYPE:Short
        /// </summary>
        public DBGuid CRDReportDefinition_id
        {
            set
            {
                if ((!IsAccessWrite("cRDReportDefinition_id")) && (value != DBGuid.AccessDeny && !cRDReportDefinition_id.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/cRDReportDefinition_id)");
                else
                if (IsAccessWrite("cRDReportDefinition_id"))
                {
                    cRDReportDefinition_id = value;
                }
            }
            get
            {
                return IsAccessRead("cRDReportDefinition_id") ? cRDReportDefinition_id : DBGuid.AccessDeny;
            }
        }

        private DBGuid cUzivatel_id;

        /// <summary>
        /// FK, uživatele od kterého byl Timer spuštěn.
        /// TYPE:Short
        /// </summary>
        public DBGuid CUzivatel_id
        {
            set
            {
                if ((!IsAccessWrite("cUzivatel_id")) && (value != DBGuid.AccessDeny && !cUzivatel_id.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/cUzivatel_id)");
                else
                if (IsAccessWrite("cUzivatel_id"))
                {
                    cUzivatel_id = value;
                }
            }
            get
            {
                return IsAccessRead("cUzivatel_id") ? cUzivatel_id : DBGuid.AccessDeny;
            }
        }

        /// <summary>
        /// Holds a TypCasovaniEnum member name or number as text; GetTypCasovani converts it, and
        /// CheckBeforeSave branches on the result.
        /// </summary>
        private DBString typCasovani;

        /// <summary>
        /// Typ časování Timeru.
        /// TYPE:String
        /// DB:MS-SQL:nvarchar(20):NOT NULL 
        /// DB:Oracle:nvarchar2(20):NOT NULL
        /// </summary>
        public DBString TypCasovani
        {
            set
            {
                if ((!IsAccessWrite("typCasovani")) && (value != DBString.AccessDeny && !typCasovani.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/typCasovani)");
                else
                if (IsAccessWrite("typCasovani"))
                {
                    typCasovani = value;
                }
            }
            get
            {
                return IsAccessRead("typCasovani") ? typCasovani : DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Vraci objekt Enum ktery je nastaven ve vlasností TypCasovani.
        /// </summary>
        /// <returns></returns>
        public TypCasovaniEnum GetTypCasovani()
        {
            // Enum.TryParse sets result to its default, Pevne (0), when the text does not parse,
            // so empty or unknown text is treated as a fixed date; both the text Mesicne and the
            // text 2 give Mesicne.
            TypCasovaniEnum result = TypCasovaniEnum.Pevne;
            TypCasovaniEnum.TryParse(TypCasovani.ToString(), out result);
            return result;
        }

        /// <summary>
        /// Only the hour and minute of this value are used when ConcatDateAndTime merges it with a
        /// date; its date part and seconds are dropped.
        /// </summary>
        private DBDateTime casSpusteni;

        /// <summary>
        /// Čas spuštění.
        /// TYPE:DateTime
        /// DB:MS-SQL:datetime:NOT NULL 
        /// DB:Oracle:date:NOT NULL
        /// </summary>
        public DBDateTime CasSpusteni
        {
            set
            {
                if ((!IsAccessWrite("casSpusteni")) && (value != DBDateTime.AccessDeny && !casSpusteni.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/casSpusteni)");
                else
                if (IsAccessWrite("casSpusteni"))
                {
                    casSpusteni = value;
                }
            }
            get
            {
                return IsAccessRead("casSpusteni") ? casSpusteni : DBDateTime.AccessDeny;
            }
        }

        /// <summary>
        /// Date part of the single run for TypCasovaniEnum.Pevne; CheckBeforeSave requires it,
        /// joined with CasSpusteni, to be no earlier than the server's current time.
        /// </summary>
        private DBDateTime pevneDatum;

        /// <summary>
        /// 
        /// TYPE:DateTime
        /// DB:MS-SQL:datetime
        /// DB:Oracle:date
        /// </summary>
        public DBDateTime PevneDatum
        {
            set
            {
                if ((!IsAccessWrite("pevneDatum")) && (value != DBDateTime.AccessDeny && !pevneDatum.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/pevneDatum)");
                else
                if (IsAccessWrite("pevneDatum"))
                {
                    pevneDatum = value;
                }
            }
            get
            {
                return IsAccessRead("pevneDatum") ? pevneDatum : DBDateTime.AccessDeny;
            }
        }

        private DBInt tydne;

        /// <summary>
        /// 
        /// TYPE:Int
        /// DB:MS-SQL:int
        /// DB:Oracle:number(10)
        /// </summary>
        public DBInt Tydne
        {
            set
            {
                if ((!IsAccessWrite("tydne")) && (value != DBInt.AccessDeny && !tydne.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/tydne)");
                else
                if (IsAccessWrite("tydne"))
                {
                    tydne = value;
                }
            }
            get
            {
                return IsAccessRead("tydne") ? tydne : DBInt.AccessDeny;
            }
        }

        /// <summary>
        /// Integer of MesiceEnum bits naming the months a monthly timer runs in; CheckBeforeSave
        /// casts it to MesiceEnum to test DenVMesici against month lengths.
        /// </summary>
        private DBInt mesicne;

        /// <summary>
        /// 
        /// TYPE:Int
        /// DB:MS-SQL:int
        /// DB:Oracle:number(10)
        /// </summary>
        public DBInt Mesicne
        {
            set
            {
                if ((!IsAccessWrite("mesicne")) && (value != DBInt.AccessDeny && !mesicne.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/mesicne)");
                else
                if (IsAccessWrite("mesicne"))
                {
                    mesicne = value;
                }
            }
            get
            {
                return IsAccessRead("mesicne") ? mesicne : DBInt.AccessDeny;
            }
        }

        /// <summary>
        /// Day of the month for a monthly timer; CheckBeforeSave accepts 1 to 31 and narrows that
        /// range for the months held in Mesicne.
        /// </summary>
        private DBInt denVMesici;

        /// <summary>
        /// 
        /// TYPE:Int
        /// DB:MS-SQL:int
        /// DB:Oracle:number(10)
        /// </summary>
        public DBInt DenVMesici
        {
            set
            {
                if ((!IsAccessWrite("denVMesici")) && (value != DBInt.AccessDeny && !denVMesici.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/denVMesici)");
                else
                if (IsAccessWrite("denVMesici"))
                {
                    denVMesici = value;
                }
            }
            get
            {
                return IsAccessRead("denVMesici") ? denVMesici : DBInt.AccessDeny;
            }
        }

        private DBInt konecPocet;

        /// <summary>
        /// 
        /// TYPE:Int
        /// DB:MS-SQL:int
        /// DB:Oracle:number(10)
        /// </summary>
        public DBInt KonecPocet
        {
            set
            {
                if ((!IsAccessWrite("konecPocet")) && (value != DBInt.AccessDeny && !konecPocet.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/konecPocet)");
                else
                if (IsAccessWrite("konecPocet"))
                {
                    konecPocet = value;
                }
            }
            get
            {
                return IsAccessRead("konecPocet") ? konecPocet : DBInt.AccessDeny;
            }
        }

        /// <summary>
        /// Optional end; when it is set and the timer is not Pevne, CheckBeforeSave demands that it
        /// be strictly later than Zacatek joined with CasSpusteni.
        /// </summary>
        private DBDateTime konecDatum;

        /// <summary>
        /// 
        /// TYPE:DateTime
        /// DB:MS-SQL:datetime
        /// DB:Oracle:date
        /// </summary>
        public DBDateTime KonecDatum
        {
            set
            {
                if ((!IsAccessWrite("konecDatum")) && (value != DBDateTime.AccessDeny && !konecDatum.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/konecDatum)");
                else
                if (IsAccessWrite("konecDatum"))
                {
                    konecDatum = value;
                }
            }
            get
            {
                return IsAccessRead("konecDatum") ? konecDatum : DBDateTime.AccessDeny;
            }
        }

        private DBString filtr;

        /// <summary>
        /// JSON serializace SqlExpression.
        /// TYPE:String
        /// DB:MS-SQL:nvarchar(MAX) 
        /// DB:Oracle:nvarchar2(MAX)
        /// </summary>
        public DBString Filtr
        {
            set
            {
                if ((!IsAccessWrite("filtr")) && (value != DBString.AccessDeny && !filtr.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/filtr)");
                else
                if (IsAccessWrite("filtr"))
                {
                    filtr = value;
                }
            }
            get
            {
                return IsAccessRead("filtr") ? filtr : DBString.AccessDeny;
            }
        }

        private DBString formatSestavy;

        /// <summary>
        /// 
        /// TYPE:String
        /// DB:MS-SQL:nvarchar(50):NOT NULL 
        /// DB:Oracle:nvarchar2(50):NOT NULL
        /// </summary>
        public DBString FormatSestavy
        {
            set
            {
                if ((!IsAccessWrite("formatSestavy")) && (value != DBString.AccessDeny && !formatSestavy.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/formatSestavy)");
                else
                if (IsAccessWrite("formatSestavy"))
                {
                    formatSestavy = value;
                }
            }
            get
            {
                return IsAccessRead("formatSestavy") ? formatSestavy : DBString.AccessDeny;
            }
        }

        private DBString mailSubject;

        /// <summary>
        /// 
        /// TYPE:String
        /// DB:MS-SQL:nvarchar(100)
        /// DB:Oracle:nvarchar2(100)
        /// </summary>
        public DBString MailSubject
        {
            set
            {
                if ((!IsAccessWrite("mailSubject")) && (value != DBString.AccessDeny && !mailSubject.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/mailSubject)");
                else
                if (IsAccessWrite("mailSubject"))
                {
                    mailSubject = value;
                }
            }
            get
            {
                return IsAccessRead("mailSubject") ? mailSubject : DBString.AccessDeny;
            }
        }

        /// <summary>
        /// ServerSave clears and recomputes this through
        /// cRDTimerSingl_Proxy.SpocitejNasledujiciOdeslani when
        /// PredUlozenimGenerovatNasledujiciOdeslani is true; otherwise it is saved as it stands.
        /// </summary>
        private DBDateTime nasledujiciOdeslani;

        /// <summary>
        /// 
        /// TYPE:DateTime
        /// DB:MS-SQL:datetime
        /// DB:Oracle:date
        /// </summary>
        public DBDateTime NasledujiciOdeslani
        {
            set
            {
                if ((!IsAccessWrite("nasledujiciOdeslani")) && (value != DBDateTime.AccessDeny && !nasledujiciOdeslani.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/nasledujiciOdeslani)");
                else
                if (IsAccessWrite("nasledujiciOdeslani"))
                {
                    nasledujiciOdeslani = value;
                }
            }
            get
            {
                return IsAccessRead("nasledujiciOdeslani") ? nasledujiciOdeslani : DBDateTime.AccessDeny;
            }
        }

        private DBDateTime posledniOdeslani;

        /// <summary>
        /// 
        /// TYPE:DateTime
        /// DB:MS-SQL:datetime
        /// DB:Oracle:date
        /// </summary>
        public DBDateTime PosledniOdeslani
        {
            set
            {
                if ((!IsAccessWrite("posledniOdeslani")) && (value != DBDateTime.AccessDeny && !posledniOdeslani.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/posledniOdeslani)");
                else
                if (IsAccessWrite("posledniOdeslani"))
                {
                    posledniOdeslani = value;
                }
            }
            get
            {
                return IsAccessRead("posledniOdeslani") ? posledniOdeslani : DBDateTime.AccessDeny;
            }
        }

        /// <summary>
        /// ServerSave sets this to 0 on a new object whose value is still null, so a freshly saved
        /// timer starts its send count at zero.
        /// </summary>
        private DBInt pocetOdeslani;

        /// <summary>
        /// 
        /// TYPE:Int
        /// DB:MS-SQL:int
        /// DB:Oracle:number(10)
        /// </summary>
        public DBInt PocetOdeslani
        {
            set
            {
                if ((!IsAccessWrite("pocetOdeslani")) && (value != DBInt.AccessDeny && !pocetOdeslani.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/pocetOdeslani)");
                else
                if (IsAccessWrite("pocetOdeslani"))
                {
                    pocetOdeslani = value;
                }
            }
            get
            {
                return IsAccessRead("pocetOdeslani") ? pocetOdeslani : DBInt.AccessDeny;
            }
        }

        /// <summary>
        /// Start date for timers that are not Pevne; its date part is joined with CasSpusteni to
        /// form the first run that CheckBeforeSave tests.
        /// </summary>
        private DBDateTime zacatek;

        /// <summary>
        /// 
        /// TYPE:DateTime
        /// DB:MS-SQL:datetime
        /// DB:Oracle:date
        /// </summary>
        public DBDateTime Zacatek
        {
            set
            {
                if ((!IsAccessWrite("zacatek")) && (value != DBDateTime.AccessDeny && !zacatek.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/zacatek)");
                else
                if (IsAccessWrite("zacatek"))
                {
                    zacatek = value;
                }
            }
            get
            {
                return IsAccessRead("zacatek") ? zacatek : DBDateTime.AccessDeny;
            }
        }

        /// <summary>
        /// Holds a RozsahOpakovaniEnum name or number as text, read back by GetRozsahOpakovani.
        /// </summary>
        private DBString rozsahOpakovani;

        /// <summary>
        /// 
        /// TYPE:String
        /// DB:MS-SQL:nvarchar(20):NOT NULL 
        /// DB:Oracle:nvarchar2(20):NOT NULL
        /// </summary>
        public DBString RozsahOpakovani
        {
            set
            {
                if ((!IsAccessWrite("rozsahOpakovani")) && (value != DBString.AccessDeny && !rozsahOpakovani.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/rozsahOpakovani)");
                else
                if (IsAccessWrite("rozsahOpakovani"))
                {
                    rozsahOpakovani = value;
                }
            }
            get
            {
                return IsAccessRead("rozsahOpakovani") ? rozsahOpakovani : DBString.AccessDeny;
            }
        }

        private DBBool zipovat;

        /// <summary>
        /// 
        /// TYPE:Bool
        /// DB:MS-SQL:bit
        /// DB:Oracle:number(1)
        /// </summary>
        public DBBool Zipovat
        {
            set
            {
                if ((!IsAccessWrite("zipovat")) && (value != DBBool.AccessDeny && !zipovat.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/zipovat)");
                else
                if (IsAccessWrite("zipovat"))
                {
                    zipovat = value;
                }
            }
            get
            {
                return IsAccessRead("zipovat") ? zipovat : DBBool.AccessDeny;
            }
        }

        private DBString filtrCesky;

        /// <summary>
        /// 
        /// TYPE:String
        /// DB:MS-SQL:nvarchar(MAX) 
        /// DB:Oracle:nvarchar2(MAX)
        /// </summary>
        public DBString FiltrCesky
        {
            set
            {
                if ((!IsAccessWrite("filtrCesky")) && (value != DBString.AccessDeny && !filtrCesky.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/filtrCesky)");
                else
                if (IsAccessWrite("filtrCesky"))
                {
                    filtrCesky = value;
                }
            }
            get
            {
                return IsAccessRead("filtrCesky") ? filtrCesky : DBString.AccessDeny;
            }
        }

        private DBString mailBody;

        /// <summary>
        /// 
        /// TYPE:String
        /// DB:MS-SQL:nvarchar(MAX) 
        /// DB:Oracle:nvarchar2(MAX)
        /// </summary>
        public DBString MailBody
        {
            set
            {
                if ((!IsAccessWrite("mailBody")) && (value != DBString.AccessDeny && !mailBody.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/mailBody)");
                else
                if (IsAccessWrite("mailBody"))
                {
                    mailBody = value;
                }
            }
            get
            {
                return IsAccessRead("mailBody") ? mailBody : DBString.AccessDeny;
            }
        }

        private DBString nazev;

        /// <summary>
        /// 
        /// TYPE:String
        /// DB:MS-SQL:nvarchar(200)
        /// DB:Oracle:nvarchar2(200)
        /// </summary>
        public DBString Nazev
        {
            set
            {
                if ((!IsAccessWrite("nazev")) && (value != DBString.AccessDeny && !nazev.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/nazev)");
                else
                if (IsAccessWrite("nazev"))
                {
                    nazev = value;
                }
            }
            get
            {
                return IsAccessRead("nazev") ? nazev : DBString.AccessDeny;
            }
        }

        private DBString popis;

        /// <summary>
        /// 
        /// TYPE:String
        /// DB:MS-SQL:nvarchar(MAX) 
        /// DB:Oracle:nvarchar2(MAX)
        /// </summary>
        public DBString Popis
        {
            set
            {
                if ((!IsAccessWrite("popis")) && (value != DBString.AccessDeny && !popis.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/popis)");
                else
                if (IsAccessWrite("popis"))
                {
                    popis = value;
                }
            }
            get
            {
                return IsAccessRead("popis") ? popis : DBString.AccessDeny;
            }
        }

        private DBBool podepsatSestavu;

        /// <summary>
        /// 
        /// TYPE:Bool
        /// DB:MS-SQL:bit
        /// DB:Oracle:number(1)
        /// </summary>
        public DBBool PodepsatSestavu
        {
            set
            {
                if ((!IsAccessWrite("podepsatSestavu")) && (value != DBBool.AccessDeny && !podepsatSestavu.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/podepsatSestavu)");
                else
                if (IsAccessWrite("podepsatSestavu"))
                {
                    podepsatSestavu = value;
                }
            }
            get
            {
                return IsAccessRead("podepsatSestavu") ? podepsatSestavu : DBBool.AccessDeny;
            }
        }

        private DBGuid cUzivatel_id_vlastnik;

        /// <summary>
        /// 
        /// TYPE:Short
        /// </summary>
        public DBGuid CUzivatel_id_vlastnik
        {
            set
            {
                if ((!IsAccessWrite("cUzivatel_id_vlastnik")) && (value != DBGuid.AccessDeny && !cUzivatel_id_vlastnik.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/cUzivatel_id_vlastnik)");
                else
                if (IsAccessWrite("cUzivatel_id_vlastnik"))
                {
                    cUzivatel_id_vlastnik = value;
                }
            }
            get
            {
                return IsAccessRead("cUzivatel_id_vlastnik") ? cUzivatel_id_vlastnik : DBGuid.AccessDeny;
            }
        }

        private DBBool casoveRazitko;

        /// <summary>
        /// 
        /// TYPE:Bool
        /// DB:MS-SQL:bit
        /// DB:Oracle:number(1)
        /// </summary>
        public DBBool CasoveRazitko
        {
            set
            {
                if ((!IsAccessWrite("casoveRazitko")) && (value != DBBool.AccessDeny && !casoveRazitko.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimer/casoveRazitko)");
                else
                if (IsAccessWrite("casoveRazitko"))
                {
                    casoveRazitko = value;
                }
            }
            get
            {
                return IsAccessRead("casoveRazitko") ? casoveRazitko : DBBool.AccessDeny;
            }
        }
        #endregion
        #region Server only
        /// <summary>
        /// Parsed addresses that passed the regex check; CheckBeforeSave assigns it only when
        /// RecipientsString is non-empty, and ServerSave reads it to decide which recipient rows to
        /// add or delete.
        /// </summary>
        private List<string> mails { get; set; }
        /// <summary>
        /// Recipient rows loaded by ServerLoad. ServerSave compares mails with this list and
        /// creates an empty list when it is null, and ServerHardDelete deletes every entry when the
        /// list is set. Rows that ServerSave adds or deletes are not added to or removed from this
        /// list.
        /// </summary>
        public List<cRDTimerRecipient> Recipients { get; set; }
        /// <summary>
        /// Addresses as one text: ServerLoad appends each loaded email followed by "; ", and
        /// CheckBeforeSave splits the text back into mails. Two loaded recipients give "first;
        /// second; ", and the trailing separator is harmless because empty parts are skipped.
        /// </summary>
        public string RecipientsString { get; set; }

        /// <summary>
        /// When true, ServerSave recomputes NasledujiciOdeslani before writing the row.
        /// </summary>
        public bool PredUlozenimGenerovatNasledujiciOdeslani { get; set; }

        /// <summary>
        /// Loading the persistance data of object specified by guid parameter. The Guid of object is stored as current identifier. 
        /// </summary>
        /// <param name="Guid">Identifier of the object to be loaded.</param>
        public override void ServerLoad(string Guid)
        {
            // Loads the timer's own columns first, so this.ID is set for the recipient query that
            // follows.
            base.ServerLoad(Guid);
            // The lambda becomes a WHERE condition that matches recipient rows whose CRDTimer_id
            // equals this timer's ID.
            Recipients = cRDTimerRecipient.LoadToList(SessionId, HL => HL.CRDTimer_id.ToString() == this.ID);
            // Each email is appended with "; " after whatever RecipientsString already holds.
            Recipients.ForEach(p => this.RecipientsString += string.Format("{0}; ", p.Email.ToString()));

        }
        /// <summary>
        /// Saving all changes to database. If object is new then new dates are saved, else the object saved by this method is used.
        /// </summary>
        public override void ServerSave()
        {
            // Only a new object with a null count is touched; an existing timer keeps its stored
            // PocetOdeslani.
            if ((JeToNovyObjekt) && (PocetOdeslani.IsNull)) PocetOdeslani = (DBInt)0;

            if (PredUlozenimGenerovatNasledujiciOdeslani)
            {
                // The old value is cleared first, so the timer handed to the calculation carries
                // no next-send time of its own.
                NasledujiciOdeslani = (string)null;
                NasledujiciOdeslani = cRDTimerSingl_Proxy.SpocitejNasledujiciOdeslani(this, false);
            }
            // The timer row is written here; the recipient changes below run in their own
            // transaction, started after this call returns.
            base.ServerSave();

            // mails is non-null only once CheckBeforeSave has parsed a non-empty RecipientsString;
            // when it is null, the stored recipients are left as they are.
            if (this.mails != null)
            {
                if (this.Recipients == null) this.Recipients = new List<cRDTimerRecipient>();
                // Duplicate addresses collapse so that each gets one recipient row; this and the
                // matches below compare exact strings, so addresses that differ only in letter
                // case count as different.
                this.mails = this.mails.Distinct().ToList();
                var deleteMemebers = new List<cRDTimerRecipient>();
                
                // Existing rows whose address is missing from mails are queued for deletion; for
                // example, stored A and B with mails [B, C] deletes A, keeps B and adds C.
                foreach (var member in Recipients)
                {
                    if (this.mails.Contains(member.Email.ToString()) == false)
                    {
                        deleteMemebers.Add(member);
                    }
                }

                var addMembers = new List<cRDTimerRecipient>();
                
                // Addresses with no matching stored row become new recipient objects in the same
                // session, bound to this timer through CRDTimer_id.
                foreach (var email in mails)
                {
                    if (!this.Recipients.Any(p=>p.Email.ToString() == email) )
                    {
                        addMembers.Add(new cRDTimerRecipient(this.SessionId) { Email = email, CRDTimer_id = this.ID });
                    }
                }

                try
                {
                    // Deletes and inserts are committed together; any failure rolls them all back,
                    // and the exception is rethrown to the caller.
                    BeginTransaction();
                    deleteMemebers.ForEach(p => p.ServerHardDelete());
                    addMembers.ForEach(p => p.ServerSave());
                    CommitTransaction();
                }
                catch (Exception)
                {
                    RollbackTransaction();
                    throw;
                }
            }
        }
        /// <summary>
        /// Delete object from database with specified Guid as identification.
        /// </summary>
        /// <param name="guid">Identifier of the object to be deleted.</param>
        public override void ServerHardDelete(string guid)
        {
            // Mail-log rows of this timer, matched by this.ID, are read before the transaction
            // opens.
            var logs = cRDTimerMailLog.LoadToList(SessionId, HL => HL.CRDTimer_id.ToString() == this.ID);
            try
            {
                // Dependent recipient and log rows go first and the timer row last, all in one
                // transaction that is rolled back, with the exception rethrown, on any failure.
                BeginTransaction();
                // Recipients is null unless ServerLoad ran or a caller set it; a null list is
                // skipped.
                if (Recipients != null) Recipients.ForEach(p => p.ServerHardDelete());
                if (logs.Any()) logs.ForEach(p => p.ServerHardDelete());
                base.ServerHardDelete(guid);
                CommitTransaction();
            }
            catch (Exception)
            {
                RollbackTransaction();
                throw;
            }
        }

        #region CheckBeforeSave

        /// <summary>
        /// Overridable implementation of object data validation. Leave empty if no validation is needed, otherwise override to make your validation logic.
        /// </summary>
        public override void CheckBeforeSave()
        {
            // Base validation runs first, and any exception it throws stops the checks below.
            base.CheckBeforeSave();

            {
                TypCasovaniEnum typCasovani = this.GetTypCasovani();
                // Every comparison below uses the server's current time from
                // Enviroment.ServerInfo.Now.
                DateTime curTime = Enviroment.ServerInfo.Now;
                DateTime dtFirstTick;

                if (typCasovani == TypCasovaniEnum.Pevne)
                {
                    // The run moment is PevneDatum's date at CasSpusteni's hour and minute; a
                    // moment equal to now passes, and only an earlier one is rejected.
                    dtFirstTick = ConcatDateAndTime(PevneDatum.ToDateTime(), CasSpusteni.ToDateTime());
                    // 1) konkrétní datum musí být větší jak aktuální
                    if ((dtFirstTick.CompareTo(curTime) < 0))
                    {
                        throw new Exceptions.OnlyMessageBoxException("Konkrétní datum musí být větší než aktuální.");
                    }
                }
                // např. každý pondělí od 9:00
                else
                {
                    // For every kind other than Pevne, the first run is Zacatek's date at
                    // CasSpusteni's hour and minute.
                    dtFirstTick = ConcatDateAndTime(Zacatek.ToDateTime(), CasSpusteni.ToDateTime());
                    // 2) datum Konec dne nemůže být menší jak  datum zacatek (pokud je vyplněno datum KonecDatum)
                    if (!KonecDatum.IsNull)
                    {
                        // CompareTo <= 0 rejects an end equal to the first run as well as an
                        // earlier one; for example, a start at 09:00 and an end on that same day
                        // at 09:00 fails.
                        if (KonecDatum.ToDateTime().CompareTo(dtFirstTick) <= 0)
                        {
                            throw new Exceptions.OnlyMessageBoxException("Datum Konec dne musí být větší než datum začátku.");
                        }
                    }

                    // 3) Den v měsici nemůže být větší jak 28
                    if (typCasovani == TypCasovaniEnum.Mesicne)
                    {
                        // Mesicne holds MesiceEnum bits; for example 8 | 64 = 72 means April and
                        // July.
                        MesiceEnum mesic = ((MesiceEnum)Mesicne.ToInt32());
                        // denVMesici is a DBInt compared with plain integers; values outside 1 to
                        // 31 fail before the month-specific checks run.
                        if (denVMesici < 1 || denVMesici > 31)
                        {
                            throw new Exceptions.OnlyMessageBoxException("Den v měsíci musí být v rozsahu 1. - 31.");
                        }
                        // This applies when Mesicne equals Unor (2) alone; for example, day 29
                        // with Mesicne = 2 is rejected.
                        if (mesic == MesiceEnum.Unor && denVMesici > 28)
                        {
                            throw new Exceptions.OnlyMessageBoxException("Den v měsíci nemůže být větší než 28.");
                        }
                        // Any selection that includes April, June, September or November rejects
                        // day 31, even when longer months are selected with it; for example,
                        // Mesicne = 8 | 1 = 9 with day 31 fails.
                        if (mesic.HasFlag(MesiceEnum.Duben) ||
                            mesic.HasFlag(MesiceEnum.Cerven) ||
                            mesic.HasFlag(MesiceEnum.Zari) ||
                            mesic.HasFlag(MesiceEnum.Listopad))
                        {
                            if (denVMesici == 31)
                            {
                                throw new Exceptions.OnlyMessageBoxException("Den v měsíci nemůže být větší než 30.");
                            }
                        }
                    }
                }

                // 5) emaily jsou validní
                if (!String.IsNullOrEmpty(RecipientsString))
                {
                    var recipientsString = RecipientsString.Trim().Replace(" ", "");
                    // Commas become semicolons, so both separators can be mixed; for example, the
                    // text a,b;c splits into three parts.
                    recipientsString = RecipientsString.Replace(",", ";");
                    var inputStrings = recipientsString.Split(';');
                    // A part is accepted when the pattern finds a local part, an @ sign, a domain
                    // containing a dot and a final segment of two to four letters.
                    Regex regex = new Regex(@"\b[A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,4}\b");
                    List<string> invalidMails = new List<string>();
                    // mails is replaced before any address is checked, so it holds every valid
                    // address from the text even when the exception below is thrown.
                    mails = new List<string>();
                    foreach (string mail in inputStrings)
                    {
                        // Parts are trimmed and empty ones skipped, so trailing or doubled
                        // separators, as in "a; ;", raise no error.
                        string tmpMail = mail.Trim();
                        if (!String.IsNullOrEmpty(tmpMail))
                        {
                            if (!regex.IsMatch(tmpMail))
                            {
                                invalidMails.Add(tmpMail);
                            }
                            else
                            {
                                mails.Add(tmpMail);
                            }
                        }
                    }


                    // One invalid address gives the singular message, and several are joined with
                    // ", " in the plural one; either way the exception stops the save.
                    int invalidMailsCount = invalidMails.Count;
                    if (invalidMailsCount > 0)
                    {
                        string message;
                        if (invalidMailsCount == 1)
                        {
                            message = string.Format("E-mail {0} není validní.", invalidMails[0]);
                        }
                        else
                        {
                            message = string.Format("E-maily {0} nejsou validní.", string.Join(", ", invalidMails));
                        }
                        throw new Exceptions.OnlyMessageBoxException(message);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Metody

        /// <summary>
        /// vraci objekt Enum ktery je nastaven ve vlasností RozsahOpakovani.
        /// </summary>
        /// <returns></returns>
        public RozsahOpakovaniEnum GetRozsahOpakovani()
        {
            RozsahOpakovaniEnum result = RozsahOpakovaniEnum.Neomezene;
            // Text that is unparseable or empty leaves result at its default, Neomezene (0), so
            // such a timer is treated as unlimited.
            RozsahOpakovaniEnum.TryParse(RozsahOpakovani.ToString(), out result);
            return result;
        }

        /// <summary>
        /// Vraci objekt Enum ktery je nastaven ve vlasností FormatSestavy.
        /// </summary>
        /// <returns></returns>
        public FormatSestavyEnum GetFormatSestavy()
        {
            FormatSestavyEnum result = FormatSestavyEnum.XML;
            // Accepts a member name, such as CSV, or its number as text, such as 1.
            FormatSestavyEnum.TryParse(FormatSestavy.ToString(), out result);
            return result;
        }

        public static DateTime ConcatDateAndTime(DateTime date, DateTime time)
        {
            // Takes year, month and day from date and hour and minute from time, with seconds and
            // milliseconds zero; a date at 23:59:58 merged with a time of 08:30:45 gives that date
            // at 08:30:00.
            return new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, 0);
        }
        #endregion
        #region Konstruktory

        /// <summary>
        /// Private parameterless constructor; code outside the class creates timers through the
        /// public constructor, which takes a session id.
        /// </summary>
        private cRDTimer() { }

        /// <summary>
        /// Konstruktor pro daný SessionID
        /// </summary>
        /// <param name="sId"></param>
        public cRDTimer(DBGuid sId): base(sId) { }
        #endregion

        #region Extending

        /// <summary>
        /// Object name handed to the data layer, for example by GetRecordsCount when it counts
        /// rows.
        /// </summary>
        public override string SQLObjectName { get { return "cRDTimer"; } }

        /// <summary>
        /// Nastaví hodnoty atributů z datového řádku, který je naplněn například LINQ v Metodě cLinqUtils.ReadLinqRowToDataRow. 
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="propertiesToSet">Výčtový typ všech atributů objekty cRDTimer. Parawey je typu Params, proto se dají zadat jednotlivé atributy ktere se budou nastavovat v tomto objektu.</param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // Forwards to the generic base method keyed by Properties, so only the listed columns
            // are copied from dr.
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Metoda pro statické naplnní atributů z datového řádku po LoadToListu
        /// </summary>
        /// <param name="dr"></param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Backing fields are assigned directly, without the properties' access checks; each
            // column is turned into text and converted to the field's DB type. When a column is
            // added, keep this method, FillDataRowFromPropertiesBeforeSaveMDA and the Properties
            // enum aligned.
            cRDDatovyZdroj_id = dr["cRDDatovyZdroj_id"].ToString();
            cRDReportDefinition_id = dr["cRDReportDefinition_id"].ToString();
            cUzivatel_id = dr["cUzivatel_id"].ToString();
            typCasovani = dr["typCasovani"].ToString();
            casSpusteni = dr["casSpusteni"].ToString();
            pevneDatum = dr["pevneDatum"].ToString();
            tydne = dr["tydne"].ToString();
            mesicne = dr["mesicne"].ToString();
            denVMesici = dr["denVMesici"].ToString();
            konecPocet = dr["konecPocet"].ToString();
            konecDatum = dr["konecDatum"].ToString();
            filtr = dr["filtr"].ToString();
            formatSestavy = dr["formatSestavy"].ToString();
            mailSubject = dr["mailSubject"].ToString();
            nasledujiciOdeslani = dr["nasledujiciOdeslani"].ToString();
            posledniOdeslani = dr["posledniOdeslani"].ToString();
            pocetOdeslani = dr["pocetOdeslani"].ToString();
            zacatek = dr["zacatek"].ToString();
            rozsahOpakovani = dr["rozsahOpakovani"].ToString();
            zipovat = dr["zipovat"].ToString();
            filtrCesky = dr["filtrCesky"].ToString();
            mailBody = dr["mailBody"].ToString();
            nazev = dr["nazev"].ToString();
            popis = dr["popis"].ToString();
            podepsatSestavu = dr["podepsatSestavu"].ToString();
            cUzivatel_id_vlastnik = dr["cUzivatel_id_vlastnik"].ToString();
            casoveRazitko = dr["casoveRazitko"].ToString();
        }

        /// <summary>
        /// Metoda pro statické naplnní datového řádku před volami Load a SaveStatic
        /// </summary>
        /// <param name="dr"></param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes the raw Value of each backing field, also without access checks, covering the
            // same columns as the load method.
            dr["cRDDatovyZdroj_id"] = cRDDatovyZdroj_id.Value;
            dr["cRDReportDefinition_id"] = cRDReportDefinition_id.Value;
            dr["cUzivatel_id"] = cUzivatel_id.Value;
            dr["typCasovani"] = typCasovani.Value;
            dr["casSpusteni"] = casSpusteni.Value;
            dr["pevneDatum"] = pevneDatum.Value;
            dr["tydne"] = tydne.Value;
            dr["mesicne"] = mesicne.Value;
            dr["denVMesici"] = denVMesici.Value;
            dr["konecPocet"] = konecPocet.Value;
            dr["konecDatum"] = konecDatum.Value;
            dr["filtr"] = filtr.Value;
            dr["formatSestavy"] = formatSestavy.Value;
            dr["mailSubject"] = mailSubject.Value;
            dr["nasledujiciOdeslani"] = nasledujiciOdeslani.Value;
            dr["posledniOdeslani"] = posledniOdeslani.Value;
            dr["pocetOdeslani"] = pocetOdeslani.Value;
            dr["zacatek"] = zacatek.Value;
            dr["rozsahOpakovani"] = rozsahOpakovani.Value;
            dr["zipovat"] = zipovat.Value;
            dr["filtrCesky"] = filtrCesky.Value;
            dr["mailBody"] = mailBody.Value;
            dr["nazev"] = nazev.Value;
            dr["popis"] = popis.Value;
            dr["podepsatSestavu"] = podepsatSestavu.Value;
            dr["cUzivatel_id_vlastnik"] = cUzivatel_id_vlastnik.Value;
            dr["casoveRazitko"] = casoveRazitko.Value;
        }

        /// <summary>
        /// vrací zda se jedná o modelovaný objekt, u kterého jsou tzn. atributy vyhrazeny ID, klasifikátory a "generální kolekce".
        /// </summary>
        public override bool JeToModelovanyObjekt { get { return true; } }

        /// <summary>
        /// Vytvoření instance cRDTimer.
        /// Načteme všechny objekty typu cRDTimer pro dané sId (session id). Pokud zadáme _where (musí být navazano na WHERE v predpisu SQL) je možné selectovat omezeny pocet objektu dle _where. 
        /// Parametr _addp umožňuje přidávat a nastavovat další doplňující parametry v této kolekci, které se zpracují na straně serveru v GenericDataProvideru. 
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="_where"></param>
        /// <param name="_addp">Další doplňující parametry typu CYVETODataProviderParameters.</param>
        /// <returns>Generická kolekce objektu cRDTimer.</returns>
        public static List<cRDTimer> LoadToList(DBGuid sId, String _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // A temporary instance carries the session id and runs the base class's generic load
            // with the raw WHERE text.
            return new cRDTimer(sId).LoadToList<cRDTimer>( _where, _addp); 
        }

        /// <summary>
        /// LoadToList(DBGuid sId, Expression<Func<cRDTimer, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)        /// Vytvoření instance cRDTimer.
        ///  Načteme všechny objekty typu cRDTimer pro dané sId (session id). Pokud zadáme Expression<Func<Model_Pripad, bool>> expression (musí být navazano na WHERE v predpisu SQL) je možné selectovat omezeny pocet objektu dle _where. 
        /// Parametr _addp umožňuje přidávat a nastavovat další doplňující parametry v této kolekci, které se zpracují na straně serveru v GenericDataProvideru. 
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="_addp"></param>
        /// <returns></returns>
         public static List<cRDTimer> LoadToList(DBGuid sId, Expression<Func<cRDTimer, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
         {
             // The lambda is translated into SQL WHERE text for this session, and the rows are
             // then loaded exactly as in the string overload.
             string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
             return new cRDTimer(sId).LoadToList<cRDTimer>(_where, _addp);
         }

        /// <summary>
        /// Get Count of Records in selected list by function GetSQLWhere formating SQL string where with wanted expression
        /// </summary>
        /// <param name="sId">DBGuid sId </param>
        /// <param name="expression"> Selector, Expression<Func<cRDTimer, bool>></param>
        /// <param name="parameters">more parameters, CYVETODataProviderParameters = null</param>
        /// <returns></returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cRDTimer, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // Uses the same WHERE translation as LoadToList but only asks the data store for the
            // row count of cRDTimer, without loading the rows.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRDTimer(sId).SQLObjectName, sId, _where, parameters);
        }

        /// <summary>
        /// Get only boolean value if record exists in selected list by function GetSQLWhere formating SQL string where with wanted expression
        /// </summary>
        /// <param name="sId">DBGuid sId </param>
        /// <param name="expression">Selector, Expression<Func<cRDTimer, bool>></param>
        /// <param name="parameters">more parameters, CYVETODataProviderParameters = null</param>
        /// <returns></returns>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cRDTimer, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // True when the count query returns at least one row.
            return (GetRecordsCount(sId, expression, parameters) > 0);
        }

        /// <summary>
        ///  GetSingleOrNull(DBGuid sId, Expression<Func<cRDTimer, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null, string textProViceZaznamuOnlyMessageBoxException = null)
        ///  Get first record if list contains more records or return null.
        /// </summary>
        /// <param name="sId">DBGuid sId </param>
        /// <param name="expression">Selector, Expression<Func<cRDTimer, bool>></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">text</param>
        /// <returns></returns>
        public static cRDTimer GetSingleOrNull(DBGuid sId, Expression<Func<cRDTimer, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Delegates to the base lookup with the translated WHERE and passes the optional
            // message text on unchanged.
            return new cRDTimer(sId).GetSingleOrNull<cRDTimer>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }


        /// <summary>
        /// GetSingle(DBGuid sId, Expression<Func<cRDTimer, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        /// Get single response from list where can be selected only one record. 
        /// </summary>
        /// <param name="sId">DBGuid sId </param>
        /// <param name="expression">Selector, Expression<Func<cRDTimer, bool>></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">text</param>      
        /// <param name="textProNullOnlyMessageBoxException">text</param>
        /// <returns></returns>
        public static cRDTimer GetSingle(DBGuid sId, Expression<Func<cRDTimer, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Same translation as GetSingleOrNull; both optional message texts are passed to the
            // base lookup unchanged.
            return new cRDTimer(sId).GetSingle<cRDTimer>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion
    }
}
