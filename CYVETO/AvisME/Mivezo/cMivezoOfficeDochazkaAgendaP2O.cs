/*
 * Maps rows of the cMivezoOfficeDochazka table (alias HL) into cMivezoOfficeDochazkaAgendaP2O
 * objects. Each row carries its own columns, values from eight left-joined tables and several
 * computed SQL expressions. The static loaders create a throwaway instance and give it additional
 * parameters and a WHERE string. That string is either passed as text or translated from a LINQ
 * expression using the column mapping taken from this type. They then call LoadDataFromDataStore
 * and return GetList. The overrides hand the base class the select list, the FROM and join
 * definitions, the ORDER BY text and the conditions built by the nested CYVETOWhereParamsDef. The
 * property attributes, GetSSWSQLSelectColumns and SSWSQLSelectColumnNamesEnum repeat the same
 * column names and expressions, so a column change must be made in all three.
 */
namespace CYVETO.AvisME.Mivezo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    using CYVETO.MileRio;
    using CYVETO.Sys.SQLUtils;
    using System.ComponentModel;

    /// <summary>
    /// Passes itself as the first type argument of Base4P2O, so the base class's loading and
    /// GetList work with cMivezoOfficeDochazkaAgendaP2O objects.
    /// </summary>
    [Serializable]
    public class cMivezoOfficeDochazkaAgendaP2O : Base4P2O<cMivezoOfficeDochazkaAgendaP2O, SmallBaseObject>
    {
        /// <summary>
        /// Backing fields, one per property below. The attribute on each property names the SQL
        /// expression that fills it: an HL column, a column of a joined table, or a computed
        /// expression.
        /// </summary>
        private DBGuid id;
        private DBInt lastVersion;
        private DBDateTime datumOd;
        private DBDateTime datumDo;
        private DBBool pracovni;
        private DBString poznamka;
        private DBGuid cProjekt_id;
        private DBGuid cMivezoOfficeDochazkaCinnost_id;
        private DBGuid cMivezoOfficeDochazkaMisto_id;
        private DBGuid cZamestnanec_id;
        private DBBool zmenaData;
        private DBDecimal odpracovano;
        private DBDateTime prichod;
        private DBString linka;
        private DBString mobil;
        private DBDateTime odhlaseni;
        private DBInt helpMisto;
        private DBBool uzavreno;
        private DBString casOd;
        private DBString casDo;
        private DBString zastupce;
        private DBString prijmeni;
        private DBString jmeno;
        private DBString cisloStrediska;
        private DBString nazevStrediska;
        private DBString misto;
        private DBString cinnost;
        private DBString kod;
        private DBString typ;
        private DBString schvalovani;
        private DBString dovolenka;
        private DBString nazev;

        // PROPERTIES
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Plain HL columns use the HL alias that GetSSWSQLFromAndJoins gives the
        /// cMivezoOfficeDochazka table.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion
        {
            get { return lastVersion; }
            set { lastVersion = value; }
        }
        [MDASQLSelectColumnMapping("HL.datumOd")]
        public DBDateTime DatumOd
        {
            get { return datumOd; }
            set { datumOd = value; }
        }
        [MDASQLSelectColumnMapping("HL.datumDo")]
        public DBDateTime DatumDo
        {
            get { return datumDo; }
            set { datumDo = value; }
        }
        [MDASQLSelectColumnMapping("HL.pracovni")]
        public DBBool Pracovni
        {
            get { return pracovni; }
            set { pracovni = value; }
        }
        [MDASQLSelectColumnMapping("HL.poznamka")]
        public DBString Poznamka
        {
            get { return poznamka; }
            set { poznamka = value; }
        }
        [MDASQLSelectColumnMapping("HL.cProjekt_id")]
        public DBGuid CProjekt_id
        {
            get { return cProjekt_id; }
            set { cProjekt_id = value; }
        }
        [MDASQLSelectColumnMapping("HL.cMivezoOfficeDochazkaCinnost_id")]
        public DBGuid CMivezoOfficeDochazkaCinnost_id
        {
            get { return cMivezoOfficeDochazkaCinnost_id; }
            set { cMivezoOfficeDochazkaCinnost_id = value; }
        }
        [MDASQLSelectColumnMapping("HL.cMivezoOfficeDochazkaMisto_id")]
        public DBGuid CMivezoOfficeDochazkaMisto_id
        {
            get { return cMivezoOfficeDochazkaMisto_id; }
            set { cMivezoOfficeDochazkaMisto_id = value; }
        }
        [MDASQLSelectColumnMapping("HL.cZamestnanec_id")]
        public DBGuid CZamestnanec_id
        {
            get { return cZamestnanec_id; }
            set { cZamestnanec_id = value; }
        }
        [MDASQLSelectColumnMapping("HL.zmenaData")]
        public DBBool ZmenaData
        {
            get { return zmenaData; }
            set { zmenaData = value; }
        }

        /// <summary>
        /// Yields 0 when the joined VODC.typ is 'N'. Otherwise it yields the minutes from datumOd
        /// to datumDo divided by 60 and rounded to two places, e.g. 08:00 to 16:30 is 510 minutes,
        /// which gives 8.50. Quotes are doubled as in a T-SQL string literal, and the same text
        /// appears in GetSSWSQLSelectColumns.
        /// </summary>
        [MDASQLSelectColumnMapping("case when VODC.typ = ''N'' then ''0'' else ROUND(CAST(DATEDIFF(minute, HL.[datumOd], HL.[datumDo]) as decimal) / 60, 2) end" )]
        public DBDecimal Odpracovano
        {
            get { return odpracovano; }
            set { odpracovano = value; }
        }

        /// <summary>
        /// Comes from the ZLOG row whose employee matches and whose prvniPrihlaseni falls on the
        /// same calendar day as HL.datumOd. It is null when no such row exists.
        /// </summary>
        [MDASQLSelectColumnMapping("ZLOG.prvniPrihlaseni")]
        public DBDateTime Prichod
        {
            get { return prichod; }
            set { prichod = value; }
        }

        /// <summary>
        /// Whatever dbo.fnc_GetZamestnanecKontakt returns for the row's employee with the argument
        /// 6. Mobil below reuses this same value.
        /// </summary>
        [MDASQLSelectColumnMapping("dbo.fnc_GetZamestnanecKontakt(HL.cZamestnanec_id, 6)" )]
        public DBString Linka
        {
            get { return linka; }
            set { linka = value; }
        }

        /// <summary>
        /// Starts with the function's value for 7. When both the 7 and 6 values are non-empty, it
        /// appends " / 8" and the 6 value, e.g. 7 = "A" and 6 = "B" gives "A / 8B". When the 6
        /// value is empty it stays just "A".
        /// </summary>
        [MDASQLSelectColumnMapping("dbo.fnc_GetZamestnanecKontakt(HL.cZamestnanec_id, 7) + (CASE WHEN (dbo.fnc_GetZamestnanecKontakt(HL.cZamestnanec_id, 6) <> '''' AND dbo.fnc_GetZamestnanecKontakt(HL.cZamestnanec_id, 7) <> '''') THEN ('' / 8'' + dbo.fnc_GetZamestnanecKontakt(HL.cZamestnanec_id, 6)) ELSE '''' END)" )]
        public DBString Mobil
        {
            get { return mobil; }
            set { mobil = value; }
        }

        /// <summary>
        /// Taken from the same ZLOG row as Prichod, so it is also null when no log row matches that
        /// day.
        /// </summary>
        [MDASQLSelectColumnMapping("ZLOG.casOdhlaseni" )]
        public DBDateTime Odhlaseni
        {
            get { return odhlaseni; }
            set { odhlaseni = value; }
        }

        /// <summary>
        /// Gives 1 when the joined VODM.misto equals either of the two listed values and 0
        /// otherwise. That includes rows with no VODM match, because the comparison then isn't
        /// true.
        /// </summary>
        [MDASQLSelectColumnMapping("case when VODM.misto = ''Prosek'' OR VODM.misto = ''Pobočka HK'' then 1 else 0 end" )]
        public DBInt HelpMisto
        {
            get { return helpMisto; }
            set { helpMisto = value; }
        }

        /// <summary>
        /// Subtracts the days elapsed since datumOd from the integer configuration value returned
        /// by fnc_GetHodnotaFromParametry. A result of zero or more gives false, a negative one
        /// gives true. With a value of 5: datumOd 3 days ago gives 2, so false; 6 days ago gives
        /// -1, so true.
        /// </summary>
        [MDASQLSelectColumnMapping("case when (CAST(dbo.fnc_GetHodnotaFromParametry(''mivezoOffice'',''VISDO_uzavritDny'') as int)) - (DATEDIFF(day, HL.[datumOd], GETDATE())) >= 0 then CAST(0 as bit) else CAST(1 as bit) end" )]
        public DBBool Uzavreno
        {
            get { return uzavreno; }
            set { uzavreno = value; }
        }

        /// <summary>
        /// Only the time-of-day part of datumOd, carried as a DBString. CasDo below does the same
        /// for datumDo.
        /// </summary>
        [MDASQLSelectColumnMapping("CAST(HL.[datumOd] as time)" )]
        public DBString CasOd
        {
            get { return casOd; }
            set { casOd = value; }
        }

        [MDASQLSelectColumnMapping("CAST(HL.[datumDo] as time)" )]
        public DBString CasDo
        {
            get { return casDo; }
            set { casDo = value; }
        }

        /// <summary>
        /// Built from the ZAZ employee, which is reached through the DO row. With both names
        /// present the result is "prijmeni jmeno". If one is NULL the concatenation is NULL under
        /// default settings, so the inner isNull falls back to whichever name exists. Without a
        /// covering DO row the result is null.
        /// </summary>
        [MDASQLSelectColumnMapping("isNull(ZAZ.prijmeni + '' '' + ZAZ.jmeno,(isNull(ZAZ.prijmeni, ZAZ.jmeno)))" )]
        public DBString Zastupce
        {
            get { return zastupce; }
            set { zastupce = value; }
        }

        /// <summary>
        /// Prijmeni and Jmeno come from ZA, the employee matched by HL.cZamestnanec_id, and are
        /// null when the left join finds nothing.
        /// </summary>
        [MDASQLSelectColumnMapping("ZA.prijmeni")]
        public DBString Prijmeni
        {
            get { return prijmeni; }
            set { prijmeni = value; }
        }

        [MDASQLSelectColumnMapping("ZA.jmeno")]
        public DBString Jmeno
        {
            get { return jmeno; }
            set { jmeno = value; }
        }

        /// <summary>
        /// STRED is the row that dbo.fnc_getStrediskoZamestnance returns for the ZA employee, so
        /// both Stredisko values depend on the ZA join succeeding.
        /// </summary>
        [MDASQLSelectColumnMapping("STRED.cislo")]
        public DBString CisloStrediska
        {
            get { return cisloStrediska; }
            set { cisloStrediska = value; }
        }

        [MDASQLSelectColumnMapping("STRED.nazev")]
        public DBString NazevStrediska
        {
            get { return nazevStrediska; }
            set { nazevStrediska = value; }
        }

        [MDASQLSelectColumnMapping("VODM.misto")]
        public DBString Misto
        {
            get { return misto; }
            set { misto = value; }
        }

        [MDASQLSelectColumnMapping("VODC.cinnost")]
        public DBString Cinnost
        {
            get { return cinnost; }
            set { cinnost = value; }
        }

        [MDASQLSelectColumnMapping("VODC.kod")]
        public DBString Kod
        {
            get { return kod; }
            set { kod = value; }
        }

        /// <summary>
        /// VODC.typ is also tested by the Odpracovano expression, where 'N' forces the value to 0.
        /// </summary>
        [MDASQLSelectColumnMapping("VODC.typ")]
        public DBString Typ
        {
            get { return typ; }
            set { typ = value; }
        }

        [MDASQLSelectColumnMapping("VODC.schvalovani")]
        public DBString Schvalovani
        {
            get { return schvalovani; }
            set { schvalovani = value; }
        }


        [MDASQLSelectColumnMapping("VODC.dovolenka")]
        public DBString Dovolenka
        {
            get { return dovolenka; }
            set { dovolenka = value; }
        }


        /// <summary>
        /// Comes from the cProjekt row matched on HL.cProjekt_id.
        /// </summary>
        [MDASQLSelectColumnMapping("PR.nazev" )]
        public DBString Nazev
        {
            get { return nazev; }
            set { nazev = value; }
        }

        // Procedure name
        protected override string ProcedureName
        {
            // The same literal is passed to CYVETODataCommunication in GetRecordsCount, so a
            // rename must change both.
            get { return "cMivezoOfficeDochazkaAgenda" ; }
        }
        /// <summary>
        /// Members are turned into parameter names with ToString in SetAdditionalParam and
        /// GetRecordsCount, so renaming a member changes the name sent to the data store.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            aktualniCas1,
            aktualniCas2,
            cZamestnanec_id,
            cMivezoOfficeDochazkaCinnost_Kod,
            datumOd,
            orderby,
        join}

        /// <summary>
        /// Loads every row matching a raw SQL WHERE string plus the given additional parameters. It
        /// uses the All load definition and no message texts.
        /// </summary>
        public static List<cMivezoOfficeDochazkaAgendaP2O> GetListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where);
        }
        /// <summary>
        /// Shared end point for the loaders. The instance built here serves only as the query
        /// carrier. Parameters and Where must be set before LoadDataFromDataStore runs, because
        /// GetList returns what that call loaded.
        /// </summary>
        private static List<cMivezoOfficeDochazkaAgendaP2O> getListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            string _where = null, 
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition
                = SmallBaseObjectUtils.LoadToListDefinitionEnum.All,
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null)
        {
            cMivezoOfficeDochazkaAgendaP2O p = new cMivezoOfficeDochazkaAgendaP2O();

            // A null dictionary simply skips parameters. Each key is applied once, since
            // dictionary keys are unique.
            if (_addParams != null)
            {
                foreach (AdditionalParamsEnum addParam in _addParams.Keys)
                    p.SetAdditionalParam(addParam, _addParams[addParam]);
            }

            p.Where = _where;
            // The two message texts and the load definition are passed through unchanged. The
            // Single and SingleOrNull definitions used by GetSingle and GetSingleOrNull arrive
            // here.
            p.LoadDataFromDataStore(sId, loadToListDefinition,
                textProViceZaznamuOnlyMessageBoxException,
                textProNullOnlyMessageBoxException);

            return p.GetList();
        }

        /// <summary>
        /// LINQ variant of the public loader. The predicate becomes SQL before anything is loaded.
        /// </summary>
        public static List<cMivezoOfficeDochazkaAgendaP2O> GetListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<cMivezoOfficeDochazkaAgendaP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
        }
        private static List<cMivezoOfficeDochazkaAgendaP2O> getListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<cMivezoOfficeDochazkaAgendaP2O, bool>> expression = null,
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition
                = SmallBaseObjectUtils.LoadToListDefinitionEnum.All,
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null)
        {
            // The column mapping is read from this type and handed with the session id to
            // GetSQLWhere. That way a predicate on a property becomes a condition on the SQL
            // expression named in its attribute, e.g. a test on Misto becomes a test on
            // VODM.misto.
            var mda = GetMDASQLSelectColumnMapping(typeof(cMivezoOfficeDochazkaAgendaP2O));
            string w = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mda);

            return getListFromDBStore(sId, _addParams, w,
                loadToListDefinition, textProViceZaznamuOnlyMessageBoxException,
                textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Converts the enum member to its name, e.g. AdditionalParamsEnum.datumOd becomes
        /// "datumOd", and stores the value under that string through the base overload.
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            string param = _param.ToString();
            SetAdditionalParam(param, _value);
        }
        /// <summary>
        /// Reads a value back under the same name-based key that SetAdditionalParam used.
        /// </summary>
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string param = _param.ToString();
            return GetAdditionalParam(param);
        }

        /// <summary>
        /// Alternative loader that uses typed where parameters and ORDER BY columns instead of
        /// additional parameters and a raw WHERE string. It always loads with the All definition
        /// and no message texts.
        /// </summary>
        private static List<cMivezoOfficeDochazkaAgendaP2O> GetListFromDBStoreNew(
            DBGuid sId,
            CYVETOWhereParamsDef whereParams = null,
            Expression<Func<cMivezoOfficeDochazkaAgendaP2O, bool>> expression = null,
            Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            var list = new cMivezoOfficeDochazkaAgendaP2O();

            // The session id must be assigned before SetWhereStringFromExpressinTree, because that
            // method passes sessionId to the expression translator.
            list.sessionId = sId;
            list.cyvetoOrderByColumns = orderByColumns;
            list.SetWhereStringFromExpressinTree(expression);

            // A null here is stored as-is. The CYVETOWhereParams getter then creates an empty
            // definition on its next read.
            list.CYVETOWhereParams = whereParams;

            list.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);

            return list.GetList();
        }

        /// <summary>
        /// Counts matching rows without loading them. The predicate is translated the same way as
        /// in the loaders, and the dictionary keys are converted to member names. A null dictionary
        /// is passed on as null rather than as an empty one.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cMivezoOfficeDochazkaAgendaP2O, bool>> expression = null,
            Dictionary<AdditionalParamsEnum, Object> parameters = null)
        {
            var mda = GetMDASQLSelectColumnMapping(typeof(cMivezoOfficeDochazkaAgendaP2O));
            string w = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mda);

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                "cMivezoOfficeDochazkaAgenda", sId, w, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(
                parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        /// <summary>
        /// True when GetRecordsCount reports at least one row. Any predicate and parameters that
        /// count accepts work here too.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cMivezoOfficeDochazkaAgendaP2O, bool>> expression,
            Dictionary<AdditionalParamsEnum, Object> parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Loads with the SingleOrNull definition. SingleOrDefault then returns null for zero rows,
        /// and LINQ throws InvalidOperationException if more than one row comes back.
        /// </summary>
        public static cMivezoOfficeDochazkaAgendaP2O GetSingleOrNull(DBGuid sId,
            Expression<Func<cMivezoOfficeDochazkaAgendaP2O, bool>> expression,
            Dictionary<AdditionalParamsEnum, Object> parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull,
                textProViceZaznamuOnlyMessageBoxException)
                .SingleOrDefault();
        }

        /// <summary>
        /// Loads with the Single definition, passing both message texts. Single then throws
        /// InvalidOperationException for zero rows or for more than one.
        /// </summary>
        public static cMivezoOfficeDochazkaAgendaP2O GetSingle(DBGuid sId,
            Expression<Func<cMivezoOfficeDochazkaAgendaP2O, bool>> expression,
            Dictionary<AdditionalParamsEnum, Object> parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single,
                textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException)
                .Single();
        }

        // Konec PUBLIC methods

        public override bool UkladatPrimoPresSQL
        {
            // Returns a constant, so the choice does not depend on the loaded data.
            get { return false; }
        }

        /// <summary>
        /// Both this override and GetCYVETOUseSelectDistinct below return a constant false for
        /// every instance.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }
        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        //--------------------------------------------------------------
        // CYVETOWhereParams - where parameters definition and automatic where generation


                [Serializable]
        public class  CYVETOWhereParamsDef: SSWSQLWhereParamsBase
        {
            /// <summary>
            /// Starts with all five filter values null, so a fresh definition adds no condition
            /// until a caller sets one.
            /// </summary>
            public CYVETOWhereParamsDef()
                : base()
            {
                    AktualniCas1 = null;
        
        
                    AktualniCas2 = null;
        
        
                    CZamestnanec_id = null;
        
        
                    CMivezoOfficeDochazkaCinnost_Kod = null;
        
        
                    DatumOd = null;
        
            }
        
            
            private string aktualniCas1_expression
            {
                // Setting AktualniCas1 and AktualniCas2 to the same moment T selects records whose
                // span strictly contains it, i.e. datumOd < T < datumDo.
                get { return "HL.[datumOd] < @aktualniCas1"; }
            }

            [DefaultValue(null)]
            public DBString AktualniCas1 {get; set;}
            
            private string aktualniCas2_expression
            {
                get { return "HL.[datumDo] > @aktualniCas2"; }
            }

            [DefaultValue(null)]
            public DBString AktualniCas2 {get; set;}
            
            private string cZamestnanec_id_expression
            {
                get { return "HL.cZamestnanec_id = @cZamestnanec_id"; }
            }

            [DefaultValue(null)]
            public DBGuid CZamestnanec_id {get; set;}
            
            private string cMivezoOfficeDochazkaCinnost_Kod_expression
            {
                get { return "VODC.kod = @cMivezoOfficeDochazkaCinnost_Kod"; }
            }

            [DefaultValue(null)]
            public DBString CMivezoOfficeDochazkaCinnost_Kod {get; set;}
            
            private string datumOd_expression
            {
                // Compares only the date part of HL.datumOd through dbo.fnc_getDateFromDateTime,
                // so any time of day on that date matches.
                get { return "dbo.fnc_getDateFromDateTime(HL.datumOd) = @datumOd"; }
            }

            [DefaultValue(null)]
            public DBString DatumOd {get; set;}
            
            /// <summary>
            /// Uses Id, which this class does not declare; GetComposedWhere treats it as an
            /// override of all other filters.
            /// </summary>
            private string id_expression
            {
                get { return "HL.[id] = @id"; }
            }


            /// <summary>
            /// Builds the WHERE text from the values whose IsNull is false. It returns null when
            /// none are set.
            /// </summary>
            public override string GetComposedWhere()
            {
                string where = null;

                // A set Id returns immediately with only the id condition, so every other filter
                // is ignored even if it is set.
                if (! Id.IsNull)
                {
                    where = addWhereParamToWhere(where, id_expression, "@" + "id", "'" + Id.ToString() + "'");
                    return where;
                }
            

                    // String values have each single quote doubled before being wrapped in quotes,
                    // e.g. O'K becomes 'O''K'. The GUID filters are quoted without doubling.
                    if (! AktualniCas1.IsNull)
                    {
                        where = addWhereParamToWhere(where, aktualniCas1_expression, "@" + "aktualniCas1", "'" + AktualniCas1.ToString().Replace("'", "''") + "'");
                    }
            

                    // The remaining conditions are added in declaration order, each passing the
                    // text built so far back into addWhereParamToWhere.
                    if (! AktualniCas2.IsNull)
                    {
                        where = addWhereParamToWhere(where, aktualniCas2_expression, "@" + "aktualniCas2", "'" + AktualniCas2.ToString().Replace("'", "''") + "'");
                    }
            

                    if (! CZamestnanec_id.IsNull)
                    {
                        where = addWhereParamToWhere(where, cZamestnanec_id_expression, "@" + "cZamestnanec_id", "'" + CZamestnanec_id.ToString() + "'");
                    }
            

                    if (! CMivezoOfficeDochazkaCinnost_Kod.IsNull)
                    {
                        where = addWhereParamToWhere(where, cMivezoOfficeDochazkaCinnost_Kod_expression, "@" + "cMivezoOfficeDochazkaCinnost_Kod", "'" + CMivezoOfficeDochazkaCinnost_Kod.ToString().Replace("'", "''") + "'");
                    }
            

                    // DatumOd is a DBString, so its text must be in a form the database can
                    // compare with the date returned by fnc_getDateFromDateTime.
                    if (! DatumOd.IsNull)
                    {
                        where = addWhereParamToWhere(where, datumOd_expression, "@" + "datumOd", "'" + DatumOd.ToString().Replace("'", "''") + "'");
                    }
            
                return where;
            }
        }

        /// <summary>
        /// Stays null until a caller sets it or reads CYVETOOrderByColumns. GetOrderByString emits
        /// no ORDER BY text while it is null.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        /// <summary>
        /// Exposes the base field cyvetoWhereParams typed as this class's definition. The getter
        /// casts the stored value to CYVETOWhereParamsDef.
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // Lazily creates an empty definition, so callers can set filter values without
                // null checks. An assigned null is replaced on the next read.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();
                
                return ((CYVETOWhereParamsDef)cyvetoWhereParams);
            }
        
            set
            {
                cyvetoWhereParams = value;
            }
        }
        
        /// <summary>
        /// Lazy access to the ORDER BY columns. Once read, GetOrderByString sees an empty
        /// dictionary instead of null.
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();

                return cyvetoOrderByColumns;
            }
        
            set
            {
                cyvetoOrderByColumns = value;
            }
        }

        /// <summary>
        /// Translates the predicate with this type's column mapping and the instance's sessionId.
        /// It stores the result in whereFromExpression and also returns it.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<cMivezoOfficeDochazkaAgendaP2O, bool>> expression)
        {
            var mda = GetMDASQLSelectColumnMapping(typeof(cMivezoOfficeDochazkaAgendaP2O));
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mda);

            return whereFromExpression;
        }

        /// <summary>
        /// Produces the ORDER BY text from cyvetoOrderByColumns, or null when no dictionary exists.
        /// </summary>
        protected override string GetOrderByString()
        {
            string s = null;
            
            // Drops None keys and uses the member name as the column key. A direction whose
            // integer value is 0 becomes "asc", Descending becomes "desc" and any other direction
            // becomes its member name. For example, {datumOd: Descending, None: x} is passed as
            // {"datumOd": "desc"}.
            if (cyvetoOrderByColumns != null)
                s = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
                        .ToDictionary(k => k.Key.ToString(), v => (int)v.Value == 0 ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString()));

            return s;
        }

        /// <summary>
        /// Select list sent to the base class. Plain HL and joined columns set ColumnName, computed
        /// expressions set ColumnAlias, and cisloStrediska and nazevStrediska set both. Every
        /// expression must equal the attribute on the matching property.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>()
            {
                new SSWSQLSelectColumnDetails()
                {
                    // Entries follow the property order, and each name or alias matches an
                    // SSWSQLSelectColumnNamesEnum member used for ordering.
                    ColumnName = "id",
                    ColumnExpression = "HL.[id]"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "lastVersion",
                    ColumnExpression = "HL.[lastVersion]"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "datumOd",
                    ColumnExpression = "HL.[datumOd]"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "datumDo",
                    ColumnExpression = "HL.[datumDo]"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "pracovni",
                    ColumnExpression = "HL.[pracovni]"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "poznamka",
                    ColumnExpression = "HL.[poznamka]"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "cProjekt_id",
                    ColumnExpression = "HL.[cProjekt_id]"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "cMivezoOfficeDochazkaCinnost_id",
                    ColumnExpression = "HL.[cMivezoOfficeDochazkaCinnost_id]"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "cMivezoOfficeDochazkaMisto_id",
                    ColumnExpression = "HL.[cMivezoOfficeDochazkaMisto_id]"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "cZamestnanec_id",
                    ColumnExpression = "HL.[cZamestnanec_id]"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "zmenaData",
                    ColumnExpression = "HL.[zmenaData]"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnAlias = "odpracovano",
                    ColumnExpression = "case when VODC.typ = ''N'' then ''0'' else ROUND(CAST(DATEDIFF(minute, HL.[datumOd], HL.[datumDo]) as decimal) / 60, 2) end"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnAlias = "prichod",
                    ColumnExpression = "ZLOG.prvniPrihlaseni"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnAlias = "linka",
                    ColumnExpression = "dbo.fnc_GetZamestnanecKontakt(HL.cZamestnanec_id, 6)"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnAlias = "mobil",
                    ColumnExpression = "dbo.fnc_GetZamestnanecKontakt(HL.cZamestnanec_id, 7) + (CASE WHEN (dbo.fnc_GetZamestnanecKontakt(HL.cZamestnanec_id, 6) <> '''' AND dbo.fnc_GetZamestnanecKontakt(HL.cZamestnanec_id, 7) <> '''') THEN ('' / 8'' + dbo.fnc_GetZamestnanecKontakt(HL.cZamestnanec_id, 6)) ELSE '''' END)"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnAlias = "odhlaseni",
                    ColumnExpression = "ZLOG.casOdhlaseni"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnAlias = "helpMisto",
                    ColumnExpression = "case when VODM.misto = ''Prosek'' OR VODM.misto = ''Pobočka HK'' then 1 else 0 end"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnAlias = "uzavreno",
                    ColumnExpression = "case when (CAST(dbo.fnc_GetHodnotaFromParametry(''mivezoOffice'',''VISDO_uzavritDny'') as int)) - (DATEDIFF(day, HL.[datumOd], GETDATE())) >= 0 then CAST(0 as bit) else CAST(1 as bit) end"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnAlias = "casOd",
                    ColumnExpression = "CAST(HL.[datumOd] as time)"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnAlias = "casDo",
                    ColumnExpression = "CAST(HL.[datumDo] as time)"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnAlias = "zastupce",
                    ColumnExpression = "isNull(ZAZ.prijmeni + '' '' + ZAZ.jmeno,(isNull(ZAZ.prijmeni, ZAZ.jmeno)))"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "prijmeni",
                    ColumnExpression = "ZA.prijmeni"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "jmeno",
                    ColumnExpression = "ZA.jmeno"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "cisloStrediska",
                    ColumnAlias = "cisloStrediska",
                    ColumnExpression = "STRED.cislo"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "nazevStrediska",
                    ColumnAlias = "nazevStrediska",
                    ColumnExpression = "STRED.nazev"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "misto",
                    ColumnExpression = "VODM.misto"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "cinnost",
                    ColumnExpression = "VODC.cinnost"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "kod",
                    ColumnExpression = "VODC.kod"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "typ",
                    ColumnExpression = "VODC.typ"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "schvalovani",
                    ColumnExpression = "VODC.schvalovani"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "dovolenka",
                    ColumnExpression = "VODC.dovolenka"
                },
                new SSWSQLSelectColumnDetails()
                {
                    ColumnName = "nazev",
                    ColumnExpression = "PR.nazev"
                },
                
            };
        }

        /// <summary>
        /// FROM cMivezoOfficeDochazka as HL with eight LEFT joins, so an HL row is kept even when a
        /// joined table has no match. The joined columns are then null.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // STRED's condition uses ZA and ZAZ's uses DO, so those joins depend on the earlier
            // ones. ZLOG and DO can match several rows for one HL row, and a LEFT join then
            // returns the HL row once per match. STRED's condition ends and reopens a T-SQL string
            // literal around @sessionid. It therefore only works when concatenated into dynamic
            // SQL where @sessionid exists, and it passes the session id quoted, or null.
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails =
                {
                    TableName = "cMivezoOfficeDochazka",
                    Alias = "HL"
                },
                JoinsDetails =
                {
                    { "ZA",
                        new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
                        {
                            IsLeftJoin = true,
                            TableName = "cZamestnanec",
                            Alias = "ZA",
                            Conditions = "HL.cZamestnanec_id = ZA.id"
                        }
                    },
                    { "STRED",
                        new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
                        {
                            IsLeftJoin = true,
                            TableName = "cStredisko",
                            Alias = "STRED",
                            Conditions = "STRED.id = dbo.fnc_getStrediskoZamestnance(ZA.id, ' + (case when @sessionid is null then 'null' else '''' + cast(@sessionid as varchar(36)) + '''' end) + ' )"
                        }
                    },
                    { "VODM",
                        new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
                        {
                            IsLeftJoin = true,
                            TableName = "cMivezoOfficeDochazkaMisto",
                            Alias = "VODM",
                            Conditions = "HL.cMivezoOfficeDochazkaMisto_id = VODM.id"
                        }
                    },
                    { "VODC",
                        new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
                        {
                            IsLeftJoin = true,
                            TableName = "cMivezoOfficeDochazkaCinnost",
                            Alias = "VODC",
                            Conditions = "HL.cMivezoOfficeDochazkaCinnost_id = VODC.id"
                        }
                    },
                    { "PR",
                        new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
                        {
                            IsLeftJoin = true,
                            TableName = "cProjekt",
                            Alias = "PR",
                            Conditions = "HL.cProjekt_id = PR.id"
                        }
                    },
                    { "ZLOG",
                        new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
                        {
                            IsLeftJoin = true,
                            TableName = "cZamestnanecLog",
                            Alias = "ZLOG",
                            Conditions = "HL.cZamestnanec_id = ZLOG.cZamestnanec_id and dbo.fnc_getDateFromDateTime(HL.datumOd) = dbo.fnc_getDateFromDateTime(ZLOG.prvniPrihlaseni)"
                        }
                    },
                    { "DO",
                        new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
                        {
                            IsLeftJoin = true,
                            TableName = "cMivezoOfficeDovolenka",
                            Alias = "DO",
                            Conditions = "HL.[cZamestnanec_id] = DO.[cZamestnanec_id] and HL.[cMivezoOfficeDochazkaCinnost_id] = DO.[cMivezoOfficeDochazkaCinnost_id] and DO.[datumOd] <= HL.[datumOd] and DO.[datumDo] >= HL.[datumDo]"
                        }
                    },
                    { "ZAZ",
                        new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
                        {
                            IsLeftJoin = true,
                            TableName = "cZamestnanec",
                            Alias = "ZAZ",
                            Conditions = "DO.[cZamestnanec_id_Zastupce] = ZAZ.[id]"
                        }
                    }
                }
            };
        }
        
        /// <summary>
        /// Adds no fixed condition of its own, so the filtering here comes from Where, the
        /// translated expression and the where parameters.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
        }

        /// <summary>
        /// Ordering keys for CYVETOOrderByColumns. Each member name is emitted as a column name, so
        /// it must match a ColumnName or ColumnAlias in GetSSWSQLSelectColumns. None is skipped by
        /// GetOrderByString.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
                id,
                lastVersion,
                datumOd,
                datumDo,
                pracovni,
                poznamka,
                cProjekt_id,
                cMivezoOfficeDochazkaCinnost_id,
                cMivezoOfficeDochazkaMisto_id,
                cZamestnanec_id,
                zmenaData,
                odpracovano,
                prichod,
                linka,
                mobil,
                odhlaseni,
                helpMisto,
                uzavreno,
                casOd,
                casDo,
                zastupce,
                prijmeni,
                jmeno,
                cisloStrediska,
                nazevStrediska,
                misto,
                cinnost,
                kod,
                typ,
                schvalovani,
                dovolenka,
                nazev
            
        }
    }
}
