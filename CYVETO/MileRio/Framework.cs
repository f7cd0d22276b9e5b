/*
 * Collects several independent helpers. A serialization binder maps stored type names onto the
 * running assembly. Plain holder classes carry data in forms a serializer can write, and
 * HashSerialize turns a Hashtable into two parallel lists and back. Posting-status checks query
 * the data store and return an empty string when an operation may go ahead, or a Czech message
 * when it may not. A PrintDocument subclass pages a text stream onto the printer. RetKolekce is a
 * process-wide, fixed-size cache of small return values that evicts the oldest entries in a ring.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio;
using System.Web.Services;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;
using System.Web;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Drawing.Printing;

namespace CYVETO.MileRio
{
	/// <summary>
	/// Set as a formatter's Binder, it is asked for each serialized type to supply the Type to
	/// create. A null result leaves the formatter to resolve the name itself.
	/// </summary>
	internal sealed class Version1ToVersion2DeserializationBinder : SerializationBinder 
	{ 
		/// <summary>
		/// Rewrites only names of the executing assembly, of any version, through UpravitAssembly, so types
		/// stored under a different assembly version resolve to the current one; other assemblies
		/// pass through unchanged.
		/// </summary>
		public override Type BindToType( string assemblyName, string typeName )
		{ 
			System.Type typeToDeserialize = null;
	 
			// Only the simple names are compared, so version, culture and public key token in
			// either full name do not affect the match.
			string exeAssembly = System.Reflection.Assembly.GetExecutingAssembly().FullName;
	 
			// In this case we are always using the current assembly 
			if ( new System.Reflection.AssemblyName( exeAssembly ).Name == new System.Reflection.AssemblyName( assemblyName ).Name )
				assemblyName = CallProcedure.UpravitAssembly(assemblyName);
	 
			// Get the type using the typeName and assemblyName 
			typeToDeserialize = Type.GetType( String.Format( "{0}, {1}", typeName, assemblyName ) ); 
	 
			// Type.GetType returns null rather than throwing when the name cannot be resolved, so
			// null reaches the caller in that case.
			return typeToDeserialize; 
		}
	}
	/// <summary>
	/// Metoda bude zavolana metodou na jednom procesu.
	/// Zavolani proberou objekty typu CallProcedure - vsechny s Mode definovanym na Local nebo ClientServer.
	/// </summary> 
	[AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
	public class MethodSinglAttribute : System.Attribute
	{
	}

    public class TridaJakoParametr
    {
        public TridaJakoParametr() { 
        }

        private string vyslednyTyp;
        private string fakeTyp;
        private string data;

        public string VyslednyTyp
        {
            set { vyslednyTyp =value; }
            get { return vyslednyTyp; }
        }
        public string FakeTyp
        {
            set { fakeTyp = value; }
            get { return fakeTyp; }
        }
        public string Data
        {
            get { return data; }
            set { data = value; }
        }
    }

    public class SerializovanyObjekt
    { 
        public string AssemblyQualifiedName;
        public string SerializeString;
        public ArrayList arrayList;
    }

    /// <summary>
    /// Stores a table as parallel lists: key[i] pairs with value[i].
    /// </summary>
    public class HashSerialize{
        public ArrayList key;
        public ArrayList value;
        
        /// <summary>
        /// Replaces any earlier lists. Entries follow the Hashtable's enumeration order, which has
        /// no defined sequence.
        /// </summary>
        public void NactiHashTable(Hashtable hash) {
            key = new ArrayList();
            value = new ArrayList();
            foreach (object keyvarible in hash.Keys)
            {
                key.Add(keyvarible);
                value.Add(hash[keyvarible]);
            }
        }

        /// <summary>
        /// Needs key and value filled, with value at least as long as key. Duplicate or null keys
        /// in the lists make Hashtable.Add throw, so the lists must come from NactiHashTable or
        /// follow the same rules.
        /// </summary>
        public Hashtable VratHashTable() {
            Hashtable hash = new Hashtable();
            for( int i =0; i< key.Count; i++)
            {
                hash.Add(key[i], value[i]);
            }
            return hash;
        }
    }

    public class SpatnyObjekt {
        public object hodnota;
    }

	/// <summary>
	/// Vychozi trida pro serializaci
	/// </summary>
	public class NH_ArrayObject_Int_Novy
	{
		/// <summary>
		/// zserializovaný objekt
		/// </summary>
		public ArrayList Data;
		public int PocetRadek;
	}

    [ServerSide(ServerMode.StateServer)]
    public class CallProcedureStateServer : CallProcedure, IDifferentCallProcedure
    {
        public override string DifferentEndpoint
        {
            get { return "StateServer"; }
        }
        /// <summary>
        /// Returns itself, so callers asking for the different procedure keep this instance and its
        /// "StateServer" endpoint.
        /// </summary>
        public CallProcedure GetDifferentCallProcedure()
        {
            return this;
        }
    }

    public class Predkontace {
        
        /// <summary>
        /// Metoda pro testovani u plateb, jestli uz neexistuje u puvodnich dat
        /// </summary>
        public static string JenJednaPlatba(string ID, DBGuid sessionID) {
            string vysledek = "";
            // Apostrophes are doubled inside the literal and a null ID becomes empty. For example,
            // O'B produces the filter cObject_id = 'O''B'.
            int pocetPlateb = CYVETODataCommunication.GetResultRowCountFromDataStore("cPlatbaObject", sessionID, "cObject_id = '" + (ID ?? "").Replace("'", "''") + "'", (CYVETODataCommunication.CYVETODataProviderParameters)null);

            // Zero or one matching payment passes; only two or more produce the message.
            if (pocetPlateb > 1) vysledek = "Existuje více plateb."; // je tam vice zaznamu

            return vysledek;
        }

        public static string ExistujePotvrzenaZuctovaci(string IDPrvDok, DBGuid sessionID)
        {
            string vysledek = "";
            DataTable tabulka = VratStavPredkontace(IDPrvDok, "Z", sessionID);
            // The stored procedure is expected to return at least one row, because an empty table
            // makes Rows[0] throw. The value -1 means no posting exists and 0 means an unconfirmed
            // one. Any other value counts as confirmed, so the result stays empty.
            if (tabulka.Rows[0]["predkontaceInt"].ToString() == "-1") vysledek = "Zúčtovací předkontace nebyla vytvořena.";
            else if (tabulka.Rows[0]["predkontaceInt"].ToString() == "0") vysledek = "Zúčtovací předkontace nebyla potvrzena.";
            return vysledek;
        }

        public static string LzePridatDoklad(string IDPrvDok, bool platebni, DBGuid sessionID) { 
            string vysledek = "";
            DataTable tabulka;
            if (platebni)
            {
                tabulka = VratStavPredkontace(IDPrvDok, "P", sessionID);
            }
            else
            {
                tabulka = VratStavPredkontace(IDPrvDok, "Z", sessionID);
            }
            // This is the inverse of ExistujePotvrzenaZuctovaci: a document may be added only
            // while the posting is missing (-1) or unconfirmed (0).
            if (tabulka.Rows[0]["predkontaceInt"].ToString() != "-1" && tabulka.Rows[0]["predkontaceInt"].ToString() != "0")
                vysledek = "Předkontace již byla potvrzena.";

            return vysledek;
        }

        /// <summary>
        /// Runs the same test as LzePridatDoklad, but the message names which kind of posting,
        /// payment (P) or settlement (Z), is already confirmed.
        /// </summary>
        public static string LzePotvrdit(string IDPrvDok, bool platebni, DBGuid sessionID) { 
            string vysledek = "";
            DataTable tabulka;
            if (platebni)
            {
                tabulka = VratStavPredkontace(IDPrvDok, "P", sessionID);
                if (tabulka.Rows[0]["predkontaceInt"].ToString() != "-1" && tabulka.Rows[0]["predkontaceInt"].ToString() != "0") 
                    vysledek = "Platební předkontace již byla potvrzena.";
            }
            else
            {
                tabulka = VratStavPredkontace(IDPrvDok, "Z", sessionID);
                if (tabulka.Rows[0]["predkontaceInt"].ToString() != "-1" && tabulka.Rows[0]["predkontaceInt"].ToString() != "0") 
                    vysledek = "Zúčtovací předkontace již byla potvrzena.";
            }
            return vysledek;
        }

        /// <summary>
        /// The charakter value selects the posting kind; the callers here pass "P" or "Z". Both
        /// values reach the named query as parameters in a Hashtable.
        /// </summary>
        public static DataTable VratStavPredkontace(string IDPrvDok, string charakter, DBGuid sessionID)
        {
            System.Collections.Hashtable dataH = new System.Collections.Hashtable();

            dataH.Add("cObject_id", IDPrvDok);
            dataH.Add("charakter", charakter);
            DataTable tabulka = cBaseDataCommunication.VratTabulkuZSQL("cStavPredkontaceInt", sessionID, null, dataH);

            return tabulka;
        }                

    }

    /// <summary>
    /// The reader is supplied and kept by the caller and is not closed here. Its position carries
    /// over from one page to the next.
    /// </summary>
    public class PrintTextDocument : PrintDocument
    {
        System.Drawing.Font printFont = null;
        StreamReader streamToPrint = null;

        public PrintTextDocument(StreamReader streamToPrint)
        {
            this.streamToPrint = streamToPrint;
        }

        protected override void OnBeginPrint(PrintEventArgs ev)
        {
            base.OnBeginPrint(ev);
            // The font is created at the start of each print job, so OnPrintPage depends on
            // OnBeginPrint having run first.
            printFont = new System.Drawing.Font("Arial", 8);
        }

        protected override void OnPrintPage(PrintPageEventArgs ev)
        {
            base.OnPrintPage(ev);

            float linesPerPage = 0;
            float yPos = 0;
            int count = 0;
            float leftMargin = ev.MarginBounds.Left;
            float topMargin = ev.MarginBounds.Top;
            String line = null;

            // This is the number of lines that fit between the margins. For example, a margin
            // height of 1000 with a font height of 12.5 gives 80 lines.
            linesPerPage = ev.MarginBounds.Height/printFont.GetHeight(ev.Graphics);

            // The count test comes before ReadLine, and && short-circuits, so no line is read and
            // lost once the page is full.
            while(count < linesPerPage && ((line = streamToPrint.ReadLine()) != null))
            {
                yPos = topMargin + (count*printFont.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(line, printFont,Brushes.Black, leftMargin, yPos, new StringFormat());
                count++;
            }

            // A non-null line means the loop stopped on a full page rather than at the end of the
            // stream, so the printer asks for another page and reading resumes where it stopped.
            if(line != null)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }

        }
    } //konec PrintTextDocument
    public class WebAkce
    {
        /// <summary>
        /// True when a list refresh was requested or when an action control name is set to a
        /// non-empty string.
        /// </summary>
        public bool JePozadavekNaVyrizeni
        {
            get
            {
                bool pozadavekNaVyrizeni = refreshSeznam;
                if (!pozadavekNaVyrizeni) pozadavekNaVyrizeni = (wusrControlProAkci != null && wusrControlProAkci != "");
                return pozadavekNaVyrizeni;
            }
        }

        private string idZvolenehoZaznamuVSeznamu = null;
        public string IdZvolenehoZaznamuVSeznamu
        {
            get { return idZvolenehoZaznamuVSeznamu; }
            set { idZvolenehoZaznamuVSeznamu = value; }
        }

        private string idPosledniVybranePolozkyMenu = null;
        public string IdPosledniVybranePolozkyMenu
        {
            get { return idPosledniVybranePolozkyMenu; }
            set { idPosledniVybranePolozkyMenu = value; }
        }
        private bool refreshSeznam = false;
        public bool RefreshSeznam
        {
            get { return refreshSeznam; }
            set { refreshSeznam = value; }
        }

        private string wusrControlProAkci;
        private object[] parametryProAkci;
        private string wusrControlProSeznam;
        private string nastavenyWhere;
        public string WusrControlProAkci
        {
            get { return wusrControlProAkci; }
            set { wusrControlProAkci = value; }
        }
        public object[] ParametryProAkci
        {
            get { return parametryProAkci; }
            set { parametryProAkci = value; }
        }
        public string WusrControlProSeznam
        {
            get { return wusrControlProSeznam; }
            set { wusrControlProSeznam = value; }
        }

        public string NastavenyWhere
        {
            get { return nastavenyWhere; }
            set { nastavenyWhere = value; }
        }
    }
    #region Cache constants

    /// <summary>
    /// Keeps a singleton map of uid to value. The poradiGuidu array records insertion order as a
    /// ring, so at most maxItemsCount writes stay alive.
    /// </summary>
    internal class RetKolekce : cBaseForSingltOn
    {
#region hodnoty pro singleton
            private static RetKolekce instance;
            public static RetKolekce Instance
            {
                get
                {
                    // The second null check inside the lock stops two threads that both saw null
                    // from creating two instances.
                    if (instance == null)
                    {
                        lock (typeof(RetKolekce))
                        {
                            if (instance == null)
                            {
                                instance = new RetKolekce();
                            }
                        }
                    }
                    return instance;
                }
            }
            #endregion
        Hashtable innerHashT;
        string[] poradiGuidu;
        int aktualniIndex = 0;
        /// <summary>
        /// Kept at 1000 by the private constructor, which passes -1; only a positive capacity
        /// overrides it.
        /// </summary>
        int maxItemsCount = 1000;

        /// <summary>
        /// Soukromý konstruktor
        /// </summary>
        private RetKolekce() : this(-1) { }

        private RetKolekce(int kapacita)
        {
            if (kapacita > 0) maxItemsCount = kapacita;
            innerHashT = new Hashtable();
            poradiGuidu = new string[maxItemsCount];

            aktualniIndex = 0;
        }

        /// <summary>
        /// Vrací nastavený počet prvků v kolekci Return ID
        /// </summary>
        public int MaxItemsCount
        {
            get
            {
                return maxItemsCount;
            }
        }

        /// <summary>
        /// Indexer
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public object this[string uid]
        {
            get
            {
                object vracenyObj = null;
                // The getter locks the same object as the setter, so a read never sees the map
                // part-way through an eviction.
                lock (innerHashT)
                {
                    if (innerHashT.Contains(uid)) vracenyObj = innerHashT[uid];

                    return vracenyObj;
                }
            }
            set
            {
                // Values pass through only when they are null-or-short strings (under 1024
                // characters), int, decimal, DateTime, bool or MetodaBylaZavolana. Any other
                // value, null included, is stored as a NepodporovanyResult instead.
                if ((!(value is string) || (!string.IsNullOrEmpty((string)value) && ((string)value).Length >= 1024)) && !(value is int) && !(value is decimal) && !(value is DateTime) && !(value is bool) && !(value is MetodaBylaZavolana))
                    value = new NepodporovanyResult();

                string odstraneneId;
                lock (innerHashT)
                {
                    // Each write first evicts the key recorded in the slot it is about to reuse.
                    // With 1000 slots, the 1001st write removes the first uid. A uid written twice
                    // takes two slots, and when the older slot is reused, the uid is removed along
                    // with its newer value.
                    odstraneneId = poradiGuidu[aktualniIndex];
                    if (!string.IsNullOrEmpty(odstraneneId)) if (innerHashT.Contains(odstraneneId)) innerHashT.Remove(odstraneneId);

                    innerHashT[uid] = value;
                    poradiGuidu[aktualniIndex] = uid;
                    aktualniIndex++;
                    // The index wraps to 0 after the last slot, so the array works as a circular
                    // buffer.
                    if (!(aktualniIndex < maxItemsCount)) aktualniIndex = 0;
                }
            }
        }
    }
    #endregion
}
