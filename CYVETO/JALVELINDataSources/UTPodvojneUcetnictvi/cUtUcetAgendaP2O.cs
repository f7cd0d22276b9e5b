/*
 * Holds one row of the cUtUcetAgenda data as DB-typed fields, each exposed through a get/set
 * property with no checks. Rows are loaded through the static GetListFromDBStore method. It
 * creates a fresh instance and copies the optional enum-keyed parameters onto it as string-named
 * parameters. It then sets the where condition, loads from the data store by the given id, and
 * returns the list the inherited Base4P2O logic builds. The parameters and Where are set before
 * LoadDataFromDataStore is called, so they are already on the instance when it runs.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio;

namespace CYVETO.JALVELINDataSources.UTPodvojneUcetnictvi
{
    /// <summary>
    /// The class passes itself as the first type argument of Base4P2O, which is why the inherited
    /// GetList result can be returned directly as List&lt;cUtUcetAgendaP2O&gt; below.
    /// </summary>
    public class cUtUcetAgendaP2O : Base4P2O<cUtUcetAgendaP2O, SmallBaseObject>
    {
        /// <summary>
        /// These are backing fields, one per public property further down; each property only reads
        /// or writes its field, with no conversion, validation or change notification.
        /// </summary>
        private DBGuid _Id;
        private DBInt _LastVersion;
        private DBString _CisloUctu;
        private DBString _NazevUctu;
        private DBString _CharakterLong;
        private DBString _Charakter;
        private DBString _StrediskovyLong;
        private DBString _Strediskovy;
        private DBString _SaldokontniLong;
        private DBString _Saldokontni;
        private DBString _ZakazkaLong;
        private DBString _Zakazka;
        private DBString _PartnerLong;
        private DBString _Partner;
        private DBString _NakladoveStrediskoLong;
        private DBString _NakladoveStredisko;
        private DBString _PracovnikLong;
        private DBString _Pracovnik;
        private DBDateTime _DatumZalozeni;
        private DBBool _SledovatCM;
        private DBString _Stav;
        private DBDateTime _PlatnostOd;
        private DBDateTime _PlatnostDo;
        private DBGuid _CUtUcet_id_Syntetika;
        private DBBool _IsAnal;
        private DBString _PovAnalUcLong;
        private DBString _PovAnalUc;
        private DBInt _PovDelAnalUc;
        private DBGuid _CBankovniUcet_id;
        private DBBool _ForReplication;
        private DBGuid _CACStatUcet_id;
        private DBGuid _CUcetniRok_id;

    /// <summary>
    /// This override supplies the name to the inherited logic; every instance returns the same
    /// fixed string, so it cannot be varied per call.
    /// </summary>
    protected override string ProcedureName
        {
            get { return "cUtUcetAgenda"; }
        }

        /// <summary>
        /// Metoda na nacteni seznamu uctu ze serializovaneho viewlistu.
        /// </summary>
        /// <param name="sId">id serializovaneho viewlistu</param>
        /// <param name="_addParams">dictionary parametru</param>
        /// <param name="_where">podminka where</param>
        /// <returns>Seznam nactenych uctu</returns>
        public static List<cUtUcetAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // A new instance is made on every call, so parameters and Where from one call never
            // carry over into another.
            cUtUcetAgendaP2O vlOut = new cUtUcetAgendaP2O();

            // If _addParams is null, or is an empty dictionary, no parameter is set and the load
            // runs with the instance defaults.
            if (_addParams != null)
            {
                // Each entry goes through the enum overload below, so it is stored under the
                // member's name; for example, AdditionalParamsEnum.platny is stored as "platny".
                foreach (AdditionalParamsEnum key in _addParams.Keys)
                    vlOut.SetAdditionalParam(key, _addParams[key]);
            }

            // Where is assigned even when _where is null, which leaves it null on this new
            // instance.
            vlOut.Where = _where;

            //misto potomka StructN se nacitaji p2oItemN typovane primo tady
            vlOut.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);
            // Only the list is returned; the loader instance, with its parameters and Where, is
            // dropped after this call.
            return vlOut.GetList();
        }

        /// <summary>
        /// Nastaveni parametru.
        /// </summary>
        /// <param name="_param">nazev zadavaneho parametru</param>
        /// <param name="_value">hodnota parametru</param>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            // Enum ToString yields the member name, so the string overload receives "platny" or
            // "None". A value outside the declared members yields its number instead; for example,
            // (AdditionalParamsEnum)5 gives "5".
            string paramName = _param.ToString();
            this.SetAdditionalParam(paramName, _value);
        }

        /// <summary>
        /// Metoda vraci hodnotu z parametru podle AdditionalParamsEnum
        ///</summary>
        ///<param name="_param">hodnota parametru dle AdditionalParamsEnum</param>
        ///<returns>Hodnota z parametru AdditionalParams. Nullable.</returns> 
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            // This uses the same name mapping as the setter, so Get and Set called with the same
            // enum member read and write the same string key.
            string paramName = _param.ToString();
            return GetAdditionalParam(paramName);
        }
        /// <summary>
        /// None is 0 and platny gets 1 implicitly. Because parameters are keyed by ToString,
        /// renaming a member changes the parameter name that gets stored.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            /// <summary>
            /// Null
            /// </summary>
            None = 0,
            platny
        }

        /// <summary>
        /// id zaznamu. GUID
        /// </summary>
        public DBGuid Id
        {
            get { return this._Id; }
            set { this._Id = value; }
        }

        /// <summary>
        /// verze posledniho dotazu na tabulku
        /// </summary>
        public DBInt LastVersion
        {
            get { return this._LastVersion; }
            set { this._LastVersion = value; }
        }

        /// <summary>
        /// cislo uctu
        /// </summary>
        public DBString CisloUctu
        {
            get { return this._CisloUctu; }
            set { this._CisloUctu = value; }
        }

        /// <summary>
        /// nazev uctu
        /// </summary>
        public DBString NazevUctu
        {
            get { return this._NazevUctu; }
            set { this._NazevUctu = value; }
        }

        /// <summary>
        /// From here on the properties carry no doc comments, but they follow the same pattern:
        /// each one is a direct pass-through to its field.
        /// </summary>
        public DBString CharakterLong
        {
            get { return this._CharakterLong; }
            set { this._CharakterLong = value; }
        }

        public DBString Charakter
        {
            get { return this._Charakter; }
            set { this._Charakter = value; }
        }

        public DBString StrediskovyLong
        {
            get { return this._StrediskovyLong; }
            set { this._StrediskovyLong = value; }
        }

        public DBString Strediskovy
        {
            get { return this._Strediskovy; }
            set { this._Strediskovy = value; }
        }

        public DBString SaldokontniLong
        {
            get { return this._SaldokontniLong; }
            set { this._SaldokontniLong = value; }
        }

        public DBString Saldokontni
        {
            get { return this._Saldokontni; }
            set { this._Saldokontni = value; }
        }

        public DBString ZakazkaLong
        {
            get { return this._ZakazkaLong; }
            set { this._ZakazkaLong = value; }
        }

        public DBString Zakazka
        {
            get { return this._Zakazka; }
            set { this._Zakazka = value; }
        }

        public DBString PartnerLong
        {
            get { return this._PartnerLong; }
            set { this._PartnerLong = value; }
        }

        public DBString Partner
        {
            get { return this._Partner; }
            set { this._Partner = value; }
        }

        public DBString NakladoveStrediskoLong
        {
            get { return this._NakladoveStrediskoLong; }
            set { this._NakladoveStrediskoLong = value; }
        }

        public DBString NakladoveStredisko
        {
            get { return this._NakladoveStredisko; }
            set { this._NakladoveStredisko = value; }
        }

        public DBString PracovnikLong
        {
            get { return this._PracovnikLong; }
            set { this._PracovnikLong = value; }
        }

        public DBString Pracovnik
        {
            get { return this._Pracovnik; }
            set { this._Pracovnik = value; }
        }

        public DBDateTime DatumZalozeni
        {
            get { return this._DatumZalozeni; }
            set { this._DatumZalozeni = value; }
        }

        public DBBool SledovatCM
        {
            get { return this._SledovatCM; }
            set { this._SledovatCM = value; }
        }

        public DBString Stav
        {
            get { return this._Stav; }
            set { this._Stav = value; }
        }

        public DBDateTime PlatnostOd
        {
            get { return this._PlatnostOd; }
            set { this._PlatnostOd = value; }
        }

        public DBDateTime PlatnostDo
        {
            get { return this._PlatnostDo; }
            set { this._PlatnostDo = value; }
        }

        /// <summary>
        /// This is one of four DBGuid properties besides Id, together with CBankovniUcet_id,
        /// CACStatUcet_id and CUcetniRok_id. This class keeps them as plain values and resolves
        /// none of them to other objects.
        /// </summary>
        public DBGuid CUtUcet_id_Syntetika
        {
            get { return this._CUtUcet_id_Syntetika; }
            set { this._CUtUcet_id_Syntetika = value; }
        }

        public DBBool IsAnal
        {
            get { return this._IsAnal; }
            set { this._IsAnal = value; }
        }

        public DBString PovAnalUcLong
        {
            get { return this._PovAnalUcLong; }
            set { this._PovAnalUcLong = value; }
        }

        public DBString PovAnalUc
        {
            get { return this._PovAnalUc; }
            set { this._PovAnalUc = value; }
        }

        /// <summary>
        /// Apart from LastVersion, this is the only DBInt value in the row.
        /// </summary>
        public DBInt PovDelAnalUc
        {
            get { return this._PovDelAnalUc; }
            set { this._PovDelAnalUc = value; }
        }

        public DBGuid CBankovniUcet_id
        {
            get { return this._CBankovniUcet_id; }
            set { this._CBankovniUcet_id = value; }
        }

        public DBBool ForReplication
        {
            get { return this._ForReplication; }
            set { this._ForReplication = value; }
        }

        public DBGuid CACStatUcet_id
        {
            get { return this._CACStatUcet_id; }
            set { this._CACStatUcet_id = value; }
        }

        public DBGuid CUcetniRok_id
        {
            get { return this._CUcetniRok_id; }
            set { this._CUcetniRok_id = value; }
        }
    }
}
