/*
 * Presents a module parameter as a history-tracked object, handing both loading and saving to a
 * cParametry instance held in the abb field. ServerLoad creates that instance and records the
 * loaded value, and ServerSave reuses both, so a save needs a prior load. History records go to
 * cHistoryGeneral, with the table name taken from SQLObjectNameForHistory.
 */
using System;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    [SerializableAttribute]
    [Obsolete]
    public class cParametr : SmallHistoricObject
    {
        private DBString organizace;
        private DBString modul;
        private DBString key;
        private DBString hodnota;
        private DBString poznamka;
        private DBString vychoziHodnota;
        private DBString staraHodnota;
        private cParametry abb;

        public cParametr(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get
            {
                return "cParametr";
            }
        }

        public override SmallHistoricItem CreateNewHistoricItem()
        {
            // Every history item targets cHistoryGeneral, so in SmallHistoricItem it takes the
            // direct and bulk-XML save path, and its table name is passed as the "object"
            // parameter.
            cParametrHistoricItem item = new cParametrHistoricItem(this.SessionId, "cHistoryGeneral");
            item.TableName = this.SQLObjectNameForHistory;
            return item;
        }

        private cParametry parametry
        {
            get { return abb; }
            set { abb = value; }
        }

        public override void ServerLoad(string key)
        {
            string modu = "";

            // The module defaults to the Modul property when that is set.
            if (!string.IsNullOrEmpty(modul.ToString())) modu = modul.ToString();

            // A key starting with "OO" carries the module in its next two characters. For example,
            // "OOABkey1" loads key "key1" in module "AB", and that module overrides the Modul
            // property.
            if (key.StartsWith("OO"))
            {
                modu = key.Substring(2, 2);
                key = key.Substring(4);
            }

            this.parametry = new cParametry(SessionId);
            this.parametry.ServerLoadByKeyAndModul(key, modu);

            this.ID = this.parametry.Klic.ToString();
            this.Key = (DBString)this.parametry.Klic.ToString();
            this.Hodnota = this.parametry.Hodnota;
            // The loaded value is kept as StaraHodnota so that ServerSave can detect a change.
            this.staraHodnota = this.parametry.Hodnota;
            this.Modul = (DBString)modu;
            this.Poznamka = this.parametry.Poznamka;
            this.VychoziHodnota = this.parametry.VychoziHodnota;
            this.Organizace = (DBString)"OO";
        }

        public override void ServerSave()
        {
            // Writes only when the value text differs from the one loaded; the comparison and the
            // write both rely on the state that ServerLoad set.
            if (Hodnota.ToString() != StaraHodnota.ToString())
            {
                this.parametry.Klic = this.Key;
                this.parametry.Hodnota = this.Hodnota;
                // The module name is turned into its id before the save.
                this.parametry.CModul_id = (DBGuid)Utils.VratIdModulu(this.Modul.ToString(), SessionId);
                parametry.ServerSave();
            }
        }

        [Obsolete()]
        public static string DejHodnotu(string organizace, string modul, string klic, DBGuid sId)
        {
            // The organizace argument is not passed on; only klic, the session and modul reach the
            // proxy.
            return cParametrySingl_Proxy.DejHodnotu(klic, sId, modul);
        }

        public DBString Organizace
        {
            get { return organizace; }
            set { organizace = value; }
        }

        public DBString Modul
        {
            get { return modul; }
            set { modul = value; }
        }

        public DBString Key
        {
            get { return key; }
            set { key = value; }
        }

        public DBString Hodnota
        {
            get { return hodnota; }
            set { hodnota = value; }
        }

        public DBString Poznamka
        {
            get { return poznamka; }
            set { poznamka = value; }
        }

        public DBString VychoziHodnota
        {
            get { return vychoziHodnota; }
            set { vychoziHodnota = value; }
        }

        /// <summary>
        /// Read-only; it is set only by ServerLoad.
        /// </summary>
        public DBString StaraHodnota
        {
            get { return staraHodnota; }
        }

    }
}
