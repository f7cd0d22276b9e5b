/*
 * Maps one database record to a serializable object whose forty typed fields mirror the record's
 * columns by name. ServerLoad takes the first row of the first table returned by LoadDataset and
 * converts each column, through its string form, into the field's DB type. ServerSave writes the
 * fields back into the row that FillEmpty supplies and passes the dataset to SaveDataSet. The
 * public properties gate every field behind IsAccessRead and IsAccessWrite, keyed by the same
 * column name, while the load and save paths use the fields directly. Both a save and a hard
 * delete end by passing "_eKodyRaLimityDD" to ZmenVerzi.
 */
using System;
using System.Data;


namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// The attribute allows binary serialization of instances, which then requires the base class
	/// and every field type to be serializable as well; otherwise serializing fails at runtime.
	/// </summary>
	[Serializable()]
	public class cRidiciDokumentaceBilanceOld : CYVETO.EDS.Base.cIsprofinCommunication
	{
		/// <summary>
		/// Only forwards the id to the base constructor. No field is filled here, so every field
		/// keeps its default value until ServerLoad runs or a setter is used.
		/// </summary>
		public cRidiciDokumentaceBilanceOld(CYVETO.MileRio.DBGuid sId)
			: base(sId)
		{

		} //Konec konstruktoru

		/// <summary>
		/// Database object name handed to the base class through this override. It differs from the
		/// string that ServerSave and ServerHardDelete pass to ZmenVerzi, so changing one does not
		/// change the other.
		/// </summary>
		public override string SQLObjectName
		{
			get
			{
				return "_eRidiciDokumentaceBilance";
			}
		}

		/// <summary>
		/// Loads the record identified by Guid, reading every column from row 0 of table 0. If the
		/// dataset has no table or no row, the indexing throws IndexOutOfRangeException at the ID
		/// line, before any field changes. A column name the row lacks throws ArgumentException at
		/// that line, and the fields assigned before it stay overwritten. The names below must
		/// therefore match the columns that LoadDataset returns.
		/// </summary>
		public override void ServerLoad(string Guid)
		{
            // The result is used without checking its table or row count.
            System.Data.DataSet ds = LoadDataset(Guid);

			// ID is taken from the row's own id column, not from the Guid argument, so the
			// object's identity follows what the database returned.
			this.ID=ds.Tables[0].Rows[0]["id"].ToString();
			
			// Every value, whatever its column type, goes through ToString() first. A decimal or
			// guid is therefore turned into text, with decimals formatted by the current culture,
			// before the explicit DB-type conversion receives it.
			kodRadku = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["kodRadku"].ToString();
			nazevRadku = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["nazevRadku"].ToString();
			// rok is the only DBInt field, and its text must be acceptable to that conversion.
			rok = (CYVETO.MileRio.DBInt)ds.Tables[0].Rows[0]["rok"].ToString();
			// The castka columns come in groups. PredR_1, R_1, R, R1, PoR1 and Celkem each have an
			// amount, a Skutecne decimal and a Vyhovuje string, while R2 to R5, PoR5 and PoR3
			// carry only the amount.
			castkaPredR_1 = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaPredR_1"].ToString();
			castkaPredR_1Skutecne = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaPredR_1Skutecne"].ToString();
			castkaPredR_1Vyhovuje = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["castkaPredR_1Vyhovuje"].ToString();
			castkaR_1 = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaR_1"].ToString();
			castkaR_1Skutecne = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaR_1Skutecne"].ToString();
			castkaR_1Vyhovuje = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["castkaR_1Vyhovuje"].ToString();
			castkaR = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaR"].ToString();
			// castkaSkutecnostR is an extra decimal beside the castkaR group. It is loaded, saved
			// and exposed like the others but has no Vyhovuje partner of its own.
			castkaSkutecnostR = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaSkutecnostR"].ToString();
			castkaRSkutecne = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaRSkutecne"].ToString();
			castkaRVyhovuje = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["castkaRVyhovuje"].ToString();
			castkaR1 = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaR1"].ToString();
			castkaR1Skutecne = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaR1Skutecne"].ToString();
			castkaR1Vyhovuje = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["castkaR1Vyhovuje"].ToString();
			castkaR2 = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaR2"].ToString();
			castkaR3 = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaR3"].ToString();
			castkaR4 = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaR4"].ToString();
			castkaR5 = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaR5"].ToString();
			castkaPoR5 = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaPoR5"].ToString();
			castkaPoR3 = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaPoR3"].ToString();
			castkaPoR1 = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaPoR1"].ToString();
			castkaPoR1Skutecne = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaPoR1Skutecne"].ToString();
			castkaPoR1Vyhovuje = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["castkaPoR1Vyhovuje"].ToString();
			castkaCelkem = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaCelkem"].ToString();
			castkaCelkemSkutecne = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["castkaCelkemSkutecne"].ToString();
			castkaCelkemVyhovuje = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["castkaCelkemVyhovuje"].ToString();
			zavaznost = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["zavaznost"].ToString();
			// minHodnota and maxHodnota are loaded as stored; nothing here checks one against the
			// other.
			minHodnota = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["minHodnota"].ToString();
			maxHodnota = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["maxHodnota"].ToString();
			rpd = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["rpd"].ToString();
			ucelovyZnak = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["ucelovyZnak"].ToString();
			spolufinancovani = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["spolufinancovani"].ToString();
			mena = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["mena"].ToString();
			kurz = (CYVETO.MileRio.DBDecimal)ds.Tables[0].Rows[0]["kurz"].ToString();
			zobrazeniVKc = (CYVETO.MileRio.DBString)ds.Tables[0].Rows[0]["zobrazeniVKc"].ToString();
			// The three id columns are converted to DBGuid and kept as given; they are not
			// resolved against other records here.
			eRidiciDokumentace_id = (CYVETO.MileRio.DBGuid)ds.Tables[0].Rows[0]["eRidiciDokumentace_id"].ToString();
			eKodyRadku_id = (CYVETO.MileRio.DBGuid)ds.Tables[0].Rows[0]["eKodyRadku_id"].ToString();
			eBilance_id = (CYVETO.MileRio.DBGuid)ds.Tables[0].Rows[0]["eBilance_id"].ToString();
		} //Konec funkce ServerLoad

		/// <summary>
		/// Writes the current field values into the single row that FillEmpty supplies, then hands
		/// the whole dataset to SaveDataSet. Columns not assigned below, id among them, keep
		/// whatever FillEmpty put in the row.
		/// </summary>
		public override void ServerSave()
		{
			System.Data.DataSet ds = this.FillEmpty();
			// If FillEmpty returns no table or no row, this line throws IndexOutOfRangeException
			// and nothing is saved.
			DataRow r = ((DataSet)ds).Tables[0].Rows[0];

			// The column names here must match those read in ServerLoad. A name the row lacks
			// throws ArgumentException, as does a value that the column's DataType cannot hold.
			r["kodRadku"]=kodRadku.Value;
			r["nazevRadku"]=nazevRadku.Value;
			r["rok"]=rok.Value;
			r["castkaPredR_1"]=castkaPredR_1.Value;
			r["castkaPredR_1Skutecne"]=castkaPredR_1Skutecne.Value;
			r["castkaPredR_1Vyhovuje"]=castkaPredR_1Vyhovuje.Value;
			r["castkaR_1"]=castkaR_1.Value;
			r["castkaR_1Skutecne"]=castkaR_1Skutecne.Value;
			r["castkaR_1Vyhovuje"]=castkaR_1Vyhovuje.Value;
			r["castkaR"]=castkaR.Value;
			r["castkaSkutecnostR"]=castkaSkutecnostR.Value;
			r["castkaRSkutecne"]=castkaRSkutecne.Value;
			r["castkaRVyhovuje"]=castkaRVyhovuje.Value;
			r["castkaR1"]=castkaR1.Value;
			r["castkaR1Skutecne"]=castkaR1Skutecne.Value;
			r["castkaR1Vyhovuje"]=castkaR1Vyhovuje.Value;
			r["castkaR2"]=castkaR2.Value;
			r["castkaR3"]=castkaR3.Value;
			r["castkaR4"]=castkaR4.Value;
			r["castkaR5"]=castkaR5.Value;
			r["castkaPoR5"]=castkaPoR5.Value;
			r["castkaPoR3"]=castkaPoR3.Value;
			r["castkaPoR1"]=castkaPoR1.Value;
			r["castkaPoR1Skutecne"]=castkaPoR1Skutecne.Value;
			r["castkaPoR1Vyhovuje"]=castkaPoR1Vyhovuje.Value;
			r["castkaCelkem"]=castkaCelkem.Value;
			r["castkaCelkemSkutecne"]=castkaCelkemSkutecne.Value;
			r["castkaCelkemVyhovuje"]=castkaCelkemVyhovuje.Value;
			r["zavaznost"]=zavaznost.Value;
			r["minHodnota"]=minHodnota.Value;
			r["maxHodnota"]=maxHodnota.Value;
			r["rpd"]=rpd.Value;
			r["ucelovyZnak"]=ucelovyZnak.Value;
			r["spolufinancovani"]=spolufinancovani.Value;
			r["mena"]=mena.Value;
			r["kurz"]=kurz.Value;
			r["zobrazeniVKc"]=zobrazeniVKc.Value;
			r["eRidiciDokumentace_id"]=eRidiciDokumentace_id.Value;
			r["eKodyRadku_id"]=eKodyRadku_id.Value;
			r["eBilance_id"]=eBilance_id.Value;

			// Saving comes before the version call below, so if SaveDataSet throws, ZmenVerzi is
			// not reached.
			this.SaveDataSet(ds);

            // Runs only after SaveDataSet returns normally, and uses the same name as
            // ServerHardDelete, so both saves and deletions reach this call.
            CYVETO.MileRio.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        } //Konec funkce ServerSave

        /// <summary>
        /// Removes the record through the base implementation and then calls ZmenVerzi with the
        /// same name that ServerSave uses. If the base call throws, the version call is skipped.
        /// </summary>
        public override void ServerHardDelete(string guid)
        {
            base.ServerHardDelete(guid);
            CYVETO.MileRio.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        } //Konec funkce ServerHardDelete

        /// <summary>
        /// The getter returns the field only when IsAccessRead passes for "kodRadku". Otherwise it
        /// returns DBString.AccessDeny instead of throwing, so callers must tell that value apart
        /// from real data.
        /// </summary>
        public CYVETO.MileRio.DBString KodRadku
        {
            get
            {
                if (IsAccessRead("kodRadku")) return kodRadku;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                // A denied write is dropped silently: the field keeps its old value and the caller
                // gets no signal.
                if (IsAccessWrite("kodRadku")) kodRadku=value;
            } //Konec set
        } //Konec property KodRadku

        /// <summary>
        /// Uses the same gate as KodRadku, keyed by "nazevRadku". The key is the column name, so
        /// renaming the column means changing ServerLoad, ServerSave and both checks here.
        /// </summary>
        public CYVETO.MileRio.DBString NazevRadku
        {
            get
            {
                if (IsAccessRead("nazevRadku")) return nazevRadku;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("nazevRadku")) nazevRadku=value;
            } //Konec set
        } //Konec property NazevRadku

        /// <summary>
        /// A denied read returns DBInt.AccessDeny, the int-typed counterpart of the marker that the
        /// string properties use.
        /// </summary>
        public CYVETO.MileRio.DBInt Rok
        {
            get
            {
                if (IsAccessRead("rok")) return rok;
                else return CYVETO.MileRio.DBInt.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("rok")) rok=value;
            } //Konec set
        } //Konec property Rok

        /// <summary>
        /// Decimal properties return DBDecimal.AccessDeny when reading is not allowed. The key
        /// keeps the underscore exactly as in the column name.
        /// </summary>
        public CYVETO.MileRio.DBDecimal CastkaPredR_1
        {
            get
            {
                if (IsAccessRead("castkaPredR_1")) return castkaPredR_1;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaPredR_1")) castkaPredR_1=value;
            } //Konec set
        } //Konec property CastkaPredR_1

        /// <summary>
        /// The Skutecne value is gated by its own key, separately from its amount, so read or write
        /// rights on one need not match the other.
        /// </summary>
        public CYVETO.MileRio.DBDecimal CastkaPredR_1Skutecne
        {
            get
            {
                if (IsAccessRead("castkaPredR_1Skutecne")) return castkaPredR_1Skutecne;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaPredR_1Skutecne")) castkaPredR_1Skutecne=value;
            } //Konec set
        } //Konec property CastkaPredR_1Skutecne

        /// <summary>
        /// The Vyhovuje value is stored as a DBString, and its read and write checks use their own
        /// key.
        /// </summary>
        public CYVETO.MileRio.DBString CastkaPredR_1Vyhovuje
        {
            get
            {
                if (IsAccessRead("castkaPredR_1Vyhovuje")) return castkaPredR_1Vyhovuje;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaPredR_1Vyhovuje")) castkaPredR_1Vyhovuje=value;
            } //Konec set
        } //Konec property CastkaPredR_1Vyhovuje

        /// <summary>
        /// The permission check runs on every get and set; this class keeps no cached result of it.
        /// </summary>
        public CYVETO.MileRio.DBDecimal CastkaR_1
        {
            get
            {
                if (IsAccessRead("castkaR_1")) return castkaR_1;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaR_1")) castkaR_1=value;
            } //Konec set
        } //Konec property CastkaR_1

        public CYVETO.MileRio.DBDecimal CastkaR_1Skutecne
        {
            get
            {
                if (IsAccessRead("castkaR_1Skutecne")) return castkaR_1Skutecne;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaR_1Skutecne")) castkaR_1Skutecne=value;
            } //Konec set
        } //Konec property CastkaR_1Skutecne

        /// <summary>
        /// Like every Vyhovuje property, this one returns DBString.AccessDeny on a denied read.
        /// </summary>
        public CYVETO.MileRio.DBString CastkaR_1Vyhovuje
        {
            get
            {
                if (IsAccessRead("castkaR_1Vyhovuje")) return castkaR_1Vyhovuje;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaR_1Vyhovuje")) castkaR_1Vyhovuje=value;
            } //Konec set
        } //Konec property CastkaR_1Vyhovuje

        /// <summary>
        /// The amount for R is gated independently of CastkaSkutecnostR and CastkaRSkutecne, even
        /// though the three are stored side by side.
        /// </summary>
        public CYVETO.MileRio.DBDecimal CastkaR
        {
            get
            {
                if (IsAccessRead("castkaR")) return castkaR;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaR")) castkaR=value;
            } //Konec set
        } //Konec property CastkaR

        /// <summary>
        /// This property is distinct from CastkaRSkutecne below despite the similar name; each has
        /// its own column and permission key.
        /// </summary>
        public CYVETO.MileRio.DBDecimal CastkaSkutecnostR
        {
            get
            {
                if (IsAccessRead("castkaSkutecnostR")) return castkaSkutecnostR;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaSkutecnostR")) castkaSkutecnostR=value;
            } //Konec set
        } //Konec property CastkaSkutecnostR

        public CYVETO.MileRio.DBDecimal CastkaRSkutecne
        {
            get
            {
                if (IsAccessRead("castkaRSkutecne")) return castkaRSkutecne;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaRSkutecne")) castkaRSkutecne=value;
            } //Konec set
        } //Konec property CastkaRSkutecne

        public CYVETO.MileRio.DBString CastkaRVyhovuje
        {
            get
            {
                if (IsAccessRead("castkaRVyhovuje")) return castkaRVyhovuje;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaRVyhovuje")) castkaRVyhovuje=value;
            } //Konec set
        } //Konec property CastkaRVyhovuje

        /// <summary>
        /// Setting a value here changes only the field; nothing reaches the database until
        /// ServerSave runs.
        /// </summary>
        public CYVETO.MileRio.DBDecimal CastkaR1
        {
            get
            {
                if (IsAccessRead("castkaR1")) return castkaR1;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaR1")) castkaR1=value;
            } //Konec set
        } //Konec property CastkaR1

        public CYVETO.MileRio.DBDecimal CastkaR1Skutecne
        {
            get
            {
                if (IsAccessRead("castkaR1Skutecne")) return castkaR1Skutecne;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaR1Skutecne")) castkaR1Skutecne=value;
            } //Konec set
        } //Konec property CastkaR1Skutecne

        public CYVETO.MileRio.DBString CastkaR1Vyhovuje
        {
            get
            {
                if (IsAccessRead("castkaR1Vyhovuje")) return castkaR1Vyhovuje;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaR1Vyhovuje")) castkaR1Vyhovuje=value;
            } //Konec set
        } //Konec property CastkaR1Vyhovuje

        /// <summary>
        /// CastkaR2 through CastkaR5 and the PoR5 and PoR3 amounts have no Skutecne or Vyhovuje
        /// companions.
        /// </summary>
        public CYVETO.MileRio.DBDecimal CastkaR2
        {
            get
            {
                if (IsAccessRead("castkaR2")) return castkaR2;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaR2")) castkaR2=value;
            } //Konec set
        } //Konec property CastkaR2

        public CYVETO.MileRio.DBDecimal CastkaR3
        {
            get
            {
                if (IsAccessRead("castkaR3")) return castkaR3;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaR3")) castkaR3=value;
            } //Konec set
        } //Konec property CastkaR3

        public CYVETO.MileRio.DBDecimal CastkaR4
        {
            get
            {
                if (IsAccessRead("castkaR4")) return castkaR4;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaR4")) castkaR4=value;
            } //Konec set
        } //Konec property CastkaR4

        public CYVETO.MileRio.DBDecimal CastkaR5
        {
            get
            {
                if (IsAccessRead("castkaR5")) return castkaR5;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaR5")) castkaR5=value;
            } //Konec set
        } //Konec property CastkaR5

        /// <summary>
        /// PoR5 is declared before PoR3 and PoR1, the same order used in ServerLoad and ServerSave.
        /// </summary>
        public CYVETO.MileRio.DBDecimal CastkaPoR5
        {
            get
            {
                if (IsAccessRead("castkaPoR5")) return castkaPoR5;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaPoR5")) castkaPoR5=value;
            } //Konec set
        } //Konec property CastkaPoR5

        public CYVETO.MileRio.DBDecimal CastkaPoR3
        {
            get
            {
                if (IsAccessRead("castkaPoR3")) return castkaPoR3;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaPoR3")) castkaPoR3=value;
            } //Konec set
        } //Konec property CastkaPoR3

        /// <summary>
        /// Unlike PoR5 and PoR3, PoR1 has Skutecne and Vyhovuje companions, which follow.
        /// </summary>
        public CYVETO.MileRio.DBDecimal CastkaPoR1
        {
            get
            {
                if (IsAccessRead("castkaPoR1")) return castkaPoR1;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaPoR1")) castkaPoR1=value;
            } //Konec set
        } //Konec property CastkaPoR1

        public CYVETO.MileRio.DBDecimal CastkaPoR1Skutecne
        {
            get
            {
                if (IsAccessRead("castkaPoR1Skutecne")) return castkaPoR1Skutecne;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaPoR1Skutecne")) castkaPoR1Skutecne=value;
            } //Konec set
        } //Konec property CastkaPoR1Skutecne

        public CYVETO.MileRio.DBString CastkaPoR1Vyhovuje
        {
            get
            {
                if (IsAccessRead("castkaPoR1Vyhovuje")) return castkaPoR1Vyhovuje;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaPoR1Vyhovuje")) castkaPoR1Vyhovuje=value;
            } //Konec set
        } //Konec property CastkaPoR1Vyhovuje

        /// <summary>
        /// The Celkem amount is stored and saved as given; this class does not compute it from the
        /// other amounts.
        /// </summary>
        public CYVETO.MileRio.DBDecimal CastkaCelkem
        {
            get
            {
                if (IsAccessRead("castkaCelkem")) return castkaCelkem;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaCelkem")) castkaCelkem=value;
            } //Konec set
        } //Konec property CastkaCelkem

        public CYVETO.MileRio.DBDecimal CastkaCelkemSkutecne
        {
            get
            {
                if (IsAccessRead("castkaCelkemSkutecne")) return castkaCelkemSkutecne;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaCelkemSkutecne")) castkaCelkemSkutecne=value;
            } //Konec set
        } //Konec property CastkaCelkemSkutecne

        public CYVETO.MileRio.DBString CastkaCelkemVyhovuje
        {
            get
            {
                if (IsAccessRead("castkaCelkemVyhovuje")) return castkaCelkemVyhovuje;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("castkaCelkemVyhovuje")) castkaCelkemVyhovuje=value;
            } //Konec set
        } //Konec property CastkaCelkemVyhovuje

        /// <summary>
        /// zavaznost is held as a DBString and is gated like the other string columns.
        /// </summary>
        public CYVETO.MileRio.DBString Zavaznost
        {
            get
            {
                if (IsAccessRead("zavaznost")) return zavaznost;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("zavaznost")) zavaznost=value;
            } //Konec set
        } //Konec property Zavaznost

        /// <summary>
        /// The setter accepts any value that passes the write check; no comparison with MaxHodnota
        /// is made.
        /// </summary>
        public CYVETO.MileRio.DBDecimal MinHodnota
        {
            get
            {
                if (IsAccessRead("minHodnota")) return minHodnota;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("minHodnota")) minHodnota=value;
            } //Konec set
        } //Konec property MinHodnota

        /// <summary>
        /// MaxHodnota and MinHodnota can be granted different rights, since each checks its own
        /// key.
        /// </summary>
        public CYVETO.MileRio.DBDecimal MaxHodnota
        {
            get
            {
                if (IsAccessRead("maxHodnota")) return maxHodnota;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("maxHodnota")) maxHodnota=value;
            } //Konec set
        } //Konec property MaxHodnota

        public CYVETO.MileRio.DBString Rpd
        {
            get
            {
                if (IsAccessRead("rpd")) return rpd;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("rpd")) rpd=value;
            } //Konec set
        } //Konec property Rpd

        public CYVETO.MileRio.DBString UcelovyZnak
        {
            get
            {
                if (IsAccessRead("ucelovyZnak")) return ucelovyZnak;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("ucelovyZnak")) ucelovyZnak=value;
            } //Konec set
        } //Konec property UcelovyZnak

        public CYVETO.MileRio.DBString Spolufinancovani
        {
            get
            {
                if (IsAccessRead("spolufinancovani")) return spolufinancovani;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("spolufinancovani")) spolufinancovani=value;
            } //Konec set
        } //Konec property Spolufinancovani

        public CYVETO.MileRio.DBString Mena
        {
            get
            {
                if (IsAccessRead("mena")) return mena;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("mena")) mena=value;
            } //Konec set
        } //Konec property Mena

        /// <summary>
        /// Kurz is held independently of Mena, so changing one through its property leaves the
        /// other untouched.
        /// </summary>
        public CYVETO.MileRio.DBDecimal Kurz
        {
            get
            {
                if (IsAccessRead("kurz")) return kurz;
                else return CYVETO.MileRio.DBDecimal.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("kurz")) kurz=value;
            } //Konec set
        } //Konec property Kurz

        /// <summary>
        /// A denied read returns DBString.AccessDeny, so text-based display code must handle that
        /// marker as well.
        /// </summary>
        public CYVETO.MileRio.DBString ZobrazeniVKc
        {
            get
            {
                if (IsAccessRead("zobrazeniVKc")) return zobrazeniVKc;
                else return CYVETO.MileRio.DBString.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("zobrazeniVKc")) zobrazeniVKc=value;
            } //Konec set
        } //Konec property ZobrazeniVKc

        /// <summary>
        /// A denied read returns DBGuid.AccessDeny. Setting a new id only changes the value held
        /// here; the linked record is not checked.
        /// </summary>
        public CYVETO.MileRio.DBGuid ERidiciDokumentace_id
        {
            get
            {
                if (IsAccessRead("eRidiciDokumentace_id")) return eRidiciDokumentace_id;
                else return CYVETO.MileRio.DBGuid.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("eRidiciDokumentace_id")) eRidiciDokumentace_id=value;
            } //Konec set
        } //Konec property ERidiciDokumentace_id

        public CYVETO.MileRio.DBGuid EKodyRadku_id
        {
            get
            {
                if (IsAccessRead("eKodyRadku_id")) return eKodyRadku_id;
                else return CYVETO.MileRio.DBGuid.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("eKodyRadku_id")) eKodyRadku_id=value;
            } //Konec set
        } //Konec property EKodyRadku_id

        /// <summary>
        /// Same pattern as the other id properties, keyed by "eBilance_id".
        /// </summary>
        public CYVETO.MileRio.DBGuid EBilance_id
        {
            get
            {
                if (IsAccessRead("eBilance_id")) return eBilance_id;
                else return CYVETO.MileRio.DBGuid.AccessDeny;
            } //Konec get
            set
            {
                if (IsAccessWrite("eBilance_id")) eBilance_id=value;
            } //Konec set
        } //Konec property EBilance_id
        
        /// <summary>
        /// Backing fields for the gated properties, one per column. ServerLoad and ServerSave read
        /// and write them directly, so those paths bypass IsAccessRead and IsAccessWrite.
        /// </summary>
        private CYVETO.MileRio.DBString kodRadku;
        private CYVETO.MileRio.DBString nazevRadku;
        /// <summary>
        /// rok is the only DBInt field; all the others are DBString, DBDecimal or DBGuid.
        /// </summary>
        private CYVETO.MileRio.DBInt rok;
        private CYVETO.MileRio.DBDecimal castkaPredR_1;
        private CYVETO.MileRio.DBDecimal castkaPredR_1Skutecne;
        private CYVETO.MileRio.DBString castkaPredR_1Vyhovuje;
        private CYVETO.MileRio.DBDecimal castkaR_1;
        private CYVETO.MileRio.DBDecimal castkaR_1Skutecne;
        private CYVETO.MileRio.DBString castkaR_1Vyhovuje;
        private CYVETO.MileRio.DBDecimal castkaR;
        private CYVETO.MileRio.DBDecimal castkaSkutecnostR;
        private CYVETO.MileRio.DBDecimal castkaRSkutecne;
        private CYVETO.MileRio.DBString castkaRVyhovuje;
        private CYVETO.MileRio.DBDecimal castkaR1;
        private CYVETO.MileRio.DBDecimal castkaR1Skutecne;
        private CYVETO.MileRio.DBString castkaR1Vyhovuje;
        private CYVETO.MileRio.DBDecimal castkaR2;
        private CYVETO.MileRio.DBDecimal castkaR3;
        private CYVETO.MileRio.DBDecimal castkaR4;
        private CYVETO.MileRio.DBDecimal castkaR5;
        private CYVETO.MileRio.DBDecimal castkaPoR5;
        private CYVETO.MileRio.DBDecimal castkaPoR3;
        private CYVETO.MileRio.DBDecimal castkaPoR1;
        private CYVETO.MileRio.DBDecimal castkaPoR1Skutecne;
        private CYVETO.MileRio.DBString castkaPoR1Vyhovuje;
        private CYVETO.MileRio.DBDecimal castkaCelkem;
        private CYVETO.MileRio.DBDecimal castkaCelkemSkutecne;
        private CYVETO.MileRio.DBString castkaCelkemVyhovuje;
        private CYVETO.MileRio.DBString zavaznost;
        private CYVETO.MileRio.DBDecimal minHodnota;
        private CYVETO.MileRio.DBDecimal maxHodnota;
        private CYVETO.MileRio.DBString rpd;
        private CYVETO.MileRio.DBString ucelovyZnak;
        private CYVETO.MileRio.DBString spolufinancovani;
        private CYVETO.MileRio.DBString mena;
        private CYVETO.MileRio.DBDecimal kurz;
        private CYVETO.MileRio.DBString zobrazeniVKc;
        /// <summary>
        /// These three guids are written back by ServerSave exactly as they are held, without any
        /// lookup.
        /// </summary>
        private CYVETO.MileRio.DBGuid eRidiciDokumentace_id;
        private CYVETO.MileRio.DBGuid eKodyRadku_id;
        private CYVETO.MileRio.DBGuid eBilance_id;
	} //Konec tridy cRidiciDokumentaceBilanceOld
} //Konec namespace
