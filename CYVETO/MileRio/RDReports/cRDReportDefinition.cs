/*
 * Stores one report design as a header row plus three item sets (columns, groups and filter
 * columns), and exposes it through the report-design interface. Scalar settings are kept in
 * DB-typed fields behind access-checked properties. Wrapper properties convert those fields to
 * enums, bools and Guids through paired code dictionaries. Assigning Columns, Groups or
 * FilterColumns on the server builds a change set through saveCollectionToDb, which matches the
 * new items against stored ones by SqlName. Nothing reaches the database until ServerSave, which
 * writes the header and then every change set that has been assigned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.Sys.SQLUtils;
using System.Linq.Expressions;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.RD;

namespace CYVETO.MileRio.RDReports
{
	[Serializable]
	public partial class cRDReportDefinition : MileRio.SmallHistoricObject, CYVETO.MileRio.Interfaces.Reports.IReportDesign
	{
		/// <summary>
		/// Cache for the Columns interface getter; it stays null until first read or until the
		/// setter assigns it.
		/// </summary>
		private IList<IColumn> columns=null;
		DBGuid cRDDatovyZdroj_id;
		DBString jmeno;
		DBString nadpis;
		DBString dispozice;
		DBGuid cUzivatel_id_vlastnik;
		DBString velikostStranky;
		DBGuid cRDReportDefinitionStyle_id;
		/// <summary>
		/// Lazily loaded data source behind the RDDatovyZdroj interface property; the getter
		/// refills it whenever it is null.
		/// </summary>
		IRDDatovyZdroj rDDatovyZdroj = null;
		IList<IGroup> groups = null;
		/// <summary>
		/// Change sets stay null until the matching interface setter runs, and ServerSave skips any
		/// set that is still null.
		/// </summary>
		CollectionChanges<cRDColumnDefinition> rDColumnDefinitionsChanges = null;
		CollectionChanges<cRDGroupDefinition> rDGroupDefinitionsChanges = null;
		CollectionChanges<cRDFilterColumnDefinition> rDFilterColumnDefinitionChanges = null;
		/// <summary>
		/// The DBBool flags start as false through the implicit conversion from bool, so a new
		/// definition has every display option off.
		/// </summary>
		DBBool naVysku = false;
		DBBool zobrazitOrganizaci = false;
		DBBool zobrazitIC = false;
		DBBool zobrazitDatumTisku = false;
		DBBool zobrazitTridiciKriteria = false;
		DBBool zobrazitVyberovaKriteria = false;
		DBBool zobrazitUcelVznikuOrganizace = false;
		DBBool potlacitDuplicity = false;

		/// <summary>
		/// Converts a CLR type to its one-letter data-type code, falling back to String for
		/// unmapped types: typeof(decimal) maps to Double and gives "F", while typeof(long) is not
		/// in the map and gives "S".
		/// </summary>
		public static String TypeToString( System.Type key )
		{
			return DataTypeToString[TypeToDataTypeEnum.ContainsKey( key ) ? TypeToDataTypeEnum[key] : DataTypeEnum.String];
		}

		/// <summary>
		/// Calls the inherited ServerSave directly instead of the override below, so the column,
		/// group and filter change sets held here are not written by this call.
		/// </summary>
		internal void BaseServerSave()
		{
			base.ServerSave();
		}

		public override void ServerSave()
		{
			// The header row and the three item collections are written in one transaction, and
			// any failure rolls all of them back. A change set that was never assigned is still
			// null and is skipped, so only the header and the assigned collections are written.
			BeginTransaction();
			try
			{
				// The header row is written before the item sets, inside the same transaction.
				base.ServerSaveMDA();
				rDColumnDefinitionsChanges?.SaveToDB();
				rDGroupDefinitionsChanges?.SaveToDB();
				rDFilterColumnDefinitionChanges?.SaveToDB();
				CommitTransaction();
			}
			catch
			{
				RollbackTransaction();
				throw;
			}
		}

		/// <summary>
		/// Always returns true; the copying itself is done by PropertiesCopier, typed to the
		/// interface.
		/// </summary>
		bool CYVETO.MileRio.Interfaces.Reports.IReportDesign.Copy( CYVETO.MileRio.Interfaces.Reports.IReportDesign destination )
		{
			PropertiesCopier.Copy<CYVETO.MileRio.Interfaces.Reports.IReportDesign>( this, destination );
			return true;
		}

		CYVETO.MileRio.Interfaces.Reports.IRDDatovyZdroj CYVETO.MileRio.Interfaces.Reports.IReportDesign.RDDatovyZdroj
		{
			get
			{
				// Loads on first access by the stored id; if the loaded object is not a
				// cRDDatovyZdroj, the as-cast leaves null and the next read loads again.
				if( rDDatovyZdroj == null )
				{
					var rDDatovyZdroj0=new RD.cRDDatovyZdroj( SessionId );
					rDDatovyZdroj0=rDDatovyZdroj0.ClientLoad( CRDDatovyZdroj_id.ToString() ) as RD.cRDDatovyZdroj;
					rDDatovyZdroj=rDDatovyZdroj0;
				}
				return rDDatovyZdroj;
			}
			set
			{
				rDDatovyZdroj=value;
				// Keeps the stored id in step with the cached object; assigning null clears the id
				// as well.
				CRDDatovyZdroj_id=( value == null ) ? null : ( DBGuid )value.ID;
			}
		}
		
		String CYVETO.MileRio.Interfaces.Reports.IReportDesign.Jmeno
		{
			get
			{
				return Jmeno.ToString();
			}
			set
			{
				Jmeno=value;
			}
		}
		
		String CYVETO.MileRio.Interfaces.Reports.IReportDesign.Nadpis
		{
			get
			{
				return Nadpis.ToString();
			}
			set
			{
				Nadpis=value;
			}
		}

		IList<CYVETO.MileRio.Interfaces.Reports.IGroup> CYVETO.MileRio.Interfaces.Reports.IReportDesign.Groups
		{
			get
			{
				// In client-server mode, all three item collections may be read or assigned only
				// on the server side, so a client session gets an exception here.
				if( Enviroment.BezimClientServer && Session.IsClient )
					throw new Exception( "(cRDReportDefinition as IReportDesign).Groups.Get volej pouze na serveru." );
				if( groups == null )
					groups = this.getCollectionFromDb<CYVETO.MileRio.Interfaces.Reports.IGroup,cRDGroupDefinition>();
				return groups;
			}
			set
			{
				if( Enviroment.BezimClientServer && Session.IsClient )
					throw new Exception( "(cRDReportDefinition as IReportDesign).Groups.Set volej pouze na serveru." );
				groups = value;
				// Builds the group change set immediately, reading the stored groups now; the
				// writes are deferred until ServerSave.
				rDGroupDefinitionsChanges = this.saveCollectionToDb<CYVETO.MileRio.Interfaces.Reports.IGroup,cRDGroupDefinition>( value );
			}
		}

		/// <summary>
		/// Copies ToSave from the column change set, so it returns data only after the Columns
		/// setter has built that set; the other two list properties below follow the same rule for
		/// groups and filter columns.
		/// </summary>
		public List<cRDColumnDefinition> RDColumnDefinitions
		{
			get
			{
				return new List<cRDColumnDefinition>( rDColumnDefinitionsChanges.ToSave );
			}
		}

		public List<cRDGroupDefinition> RDGroupDefinition
		{
			get
			{
				return new List<cRDGroupDefinition>( rDGroupDefinitionsChanges.ToSave );
			}
		}

		public List<cRDFilterColumnDefinition> RDFilterColumnDefinitionChanges
		{
			get
			{
				return new List<cRDFilterColumnDefinition>( rDFilterColumnDefinitionChanges.ToSave );
			}
		}

		IList<CYVETO.MileRio.Interfaces.Reports.IColumn> CYVETO.MileRio.Interfaces.Reports.IReportDesign.Columns 
		{
			get
			{
				if( Enviroment.BezimClientServer && Session.IsClient )
					throw new Exception( "(cRDReportDefinition as IReportDesign).Columns.Get volej pouze na serveru." );
				if( columns == null )
					columns = this.getCollectionFromDb<CYVETO.MileRio.Interfaces.Reports.IColumn,cRDColumnDefinition>();
				return columns;
			}
			set
			{
				if( Enviroment.BezimClientServer && Session.IsClient )
					throw new Exception( "(cRDReportDefinition as IReportDesign).Columns.Set volej pouze na serveru." );
				columns=value;
				rDColumnDefinitionsChanges=this.saveCollectionToDb<CYVETO.MileRio.Interfaces.Reports.IColumn,cRDColumnDefinition>( value );
			}
		}

		IList<CYVETO.MileRio.Interfaces.Reports.IFilterColumn> CYVETO.MileRio.Interfaces.Reports.IReportDesign.FilterColumns
		{
			get
			{
				if( Enviroment.BezimClientServer && Session.IsClient )
					throw new Exception( "(cRDReportDefinition as IReportDesign).FilterColumns.Get volej pouze na serveru." );
				// Unlike Columns and Groups, there is no cache here, so every read goes back to
				// the database.
				return this.getCollectionFromDb<CYVETO.MileRio.Interfaces.Reports.IFilterColumn,cRDFilterColumnDefinition>();
			}
			set
			{
				if( Enviroment.BezimClientServer && Session.IsClient )
					throw new Exception( "(cRDReportDefinition as IReportDesign).FilterColumns.Set volej pouze na serveru." );
				// Only the change set is kept; the assigned list itself is not stored, and the
				// getter does not return it.
				rDFilterColumnDefinitionChanges = this.saveCollectionToDb<CYVETO.MileRio.Interfaces.Reports.IFilterColumn, cRDFilterColumnDefinition>( value );
			}
		}

		Boolean CYVETO.MileRio.Interfaces.Reports.IReportDesign.Portrait
		{
			get
			{
				// Portrait is simply NaVysku seen as a plain bool.
				return NaVysku.ToBoolean();
			}
			set
			{
				NaVysku=value;
			}
		}

		/// <summary>
		/// This property and the four after it wrap the access-checked DBBool properties as plain
		/// bools, converting with ToBoolean on read and with the implicit bool conversion on write.
		/// </summary>
		public Boolean IsOrganizaceVisble
		{
			get
			{
				return ZobrazitOrganizaci.ToBoolean();
			}
			set
			{
				ZobrazitOrganizaci = value;
			}
		}
		public Boolean IsICVisble
		{
			get
			{
				return ZobrazitIC.ToBoolean();
			}
			set
			{
				ZobrazitIC = value;
			}
		}
		public Boolean IsPrintDateVisble
		{
			get
			{
				return ZobrazitDatumTisku.ToBoolean();
			}
			set
			{
				ZobrazitDatumTisku = value;
			}
		}
		public Boolean IsSortDescriptionVisble
		{
			get
			{
				return ZobrazitTridiciKriteria.ToBoolean();
			}
			set
			{
				ZobrazitTridiciKriteria = value;
			}
		}
		public Boolean IsWhereDescriptionVisble
		{
			get
			{
				return ZobrazitVyberovaKriteria.ToBoolean();
			}
			set
			{
				ZobrazitVyberovaKriteria = value;
			}
		}

		public DispositionEnum Disposition
		{
			get
			{
				// A null stored code means PublicPrint; otherwise the trimmed code must be
				// non-empty, and its first character is looked up in DispositionConvert.
				return Dispozice.IsNull ? DispositionEnum.PublicPrint : DispositionConvert.DispositionCharToEnum[Dispozice.ToString().Trim()[0]];
			}
			set
			{
				// Stores the single-character code for the enum value as a string, so reading it
				// back through the getter returns the same enum value.
				Dispozice = DispositionConvert.DispositionEnumToChar[value].ToString();
			}
		}
		
		public Guid Owner
		{
			set
			{
				CUzivatel_id_vlastnik=value;
			}
			get
			{
				// A denied read comes back as the AccessDeny sentinel; this getter reports that
				// case as Guid.Empty instead of converting the sentinel.
				return CUzivatel_id_vlastnik != DBGuid.AccessDeny ? CUzivatel_id_vlastnik.ToGuid() : Guid.Empty;
			}
		}
        
        public Guid? Styl
        {
            set
            {
                if (value == null)
                {
                    // Clearing writes the field directly, through the implicit string conversion,
                    // and does not go through the CRDReportDefinitionStyle_id property; a non-null
                    // value is written through that property as its string form.
                    cRDReportDefinitionStyle_id = (string)null;
                }
                else 
                {
                    CRDReportDefinitionStyle_id = value.ToString();
                }
            }

            get
            {
                // Returns null both when read access is denied and when the stored id converts to
                // Guid.Empty, so callers see only a real style id or null.
                Guid? result = null;
                if (CRDReportDefinitionStyle_id != DBGuid.AccessDeny)
                {
                    result = CRDReportDefinitionStyle_id.ToGuid();
                    if (result == Guid.Empty)result = null;
                }
                return result;
            }
        }

		public PageSizeEnum PageSize
		{
			get
			{
				// Only the first character of the stored code is used: a stored "3" gives A3 and
				// the constructor default "4" gives A4; a code outside these two is not in the
				// map.
				return charToPageSizeEnum[VelikostStranky.ToString()[0]];
			}
			set
			{
				VelikostStranky = pageSizeEnumToChar[value].ToString();
			}
		}

		public Boolean IsDistinct
		{
			get
			{
				return PotlacitDuplicity.ToBoolean();
			}
			set
			{
				PotlacitDuplicity = value;
			}
		}

		public Boolean ShowUcelVznikuOrganizace
		{
			get
			{
				// The explicit IsNull check makes a missing database value read as false.
				return !ZobrazitUcelVznikuOrganizace.IsNull && ZobrazitUcelVznikuOrganizace.ToBoolean();
			}
			set
			{
				ZobrazitUcelVznikuOrganizace = value;
			}
		}

		/// <summary>
		/// The dictionaries below come in forward and reverse pairs that turn the one-letter codes
		/// stored in the database into enums and back; when a code is added, both maps of the pair
		/// need the new entry.
		/// </summary>
		public static Dictionary<String,AggregateEnum> StringToAgreagate = new System.Collections.Generic.Dictionary<String,AggregateEnum>()
		{
			{"N",AggregateEnum.None},
			{"S",AggregateEnum.Sum},
			{"C",AggregateEnum.Count}
		};
		public static Dictionary<AggregateEnum,String> AgreagateToString = new Dictionary<AggregateEnum,string>()
		{
			{AggregateEnum.None,"N"},
			{AggregateEnum.Sum,"S"},
			{AggregateEnum.Count,"C"}
		};

		public static Dictionary<String,SortDirectionEnum> StringToSortDirection = new System.Collections.Generic.Dictionary<String,SortDirectionEnum>()
		{
			{"N",SortDirectionEnum.None},
			{"A",SortDirectionEnum.Ascending},
			{"D",SortDirectionEnum.Descending}
		};
		public static Dictionary<SortDirectionEnum,String> SortDirectionToString = new System.Collections.Generic.Dictionary<SortDirectionEnum, String>()
		{
			{SortDirectionEnum.None,"N"},
			{SortDirectionEnum.Ascending,"A"},
			{SortDirectionEnum.Descending,"D"}
		};
		public static Dictionary<String,DataTypeEnum> StringToDataType = new System.Collections.Generic.Dictionary<String,DataTypeEnum>()
		{
			{"N",DataTypeEnum.None},
			{"S",DataTypeEnum.String},
			{"G",DataTypeEnum.Guid},
			{"I",DataTypeEnum.Int},
			{"F",DataTypeEnum.Double},
			{"B",DataTypeEnum.Boolean},
			{"D",DataTypeEnum.DateTime}
		};
		public static Dictionary<DataTypeEnum,String> DataTypeToString = new System.Collections.Generic.Dictionary<DataTypeEnum,String>()
		{
			{DataTypeEnum.None,"N"},
			{DataTypeEnum.String,"S"},
			{DataTypeEnum.Guid,"G"},
			{DataTypeEnum.Int,"I"},
			{DataTypeEnum.Double,"F"},
			{DataTypeEnum.Boolean,"B"},
			{DataTypeEnum.DateTime,"D"}
		};
		/// <summary>
		/// Both double and decimal map to Double, so converting a code back to a type cannot tell
		/// them apart; any type not listed here is treated as String by TypeToString.
		/// </summary>
		public static Dictionary<System.Type,DataTypeEnum> TypeToDataTypeEnum=new System.Collections.Generic.Dictionary<System.Type,DataTypeEnum>()
		{
			{typeof(int),DataTypeEnum.Int},
			{typeof(string),DataTypeEnum.String},
			{typeof(DateTime),DataTypeEnum.DateTime},
			{typeof(double),DataTypeEnum.Double},
			{typeof(decimal),DataTypeEnum.Double},
			{typeof(Guid),DataTypeEnum.Guid},
			{typeof(bool),DataTypeEnum.Boolean},
		};

		/// <summary>
		/// Page sizes are stored as a single digit character; the two maps must stay mirror images
		/// for PageSize to give back what it was set to.
		/// </summary>
		private static Dictionary<PageSizeEnum, char> pageSizeEnumToChar = new Dictionary<PageSizeEnum, char>
		{ 
			{ PageSizeEnum.A4, '4' },
			{ PageSizeEnum.A3, '3' },
		};
		private static Dictionary<char, PageSizeEnum> charToPageSizeEnum = new Dictionary<char, PageSizeEnum>
		{ 
			{ '4', PageSizeEnum.A4 },
			{ '3', PageSizeEnum.A3 },
		};

		[Serializable]
		private class CollectionChanges<TItem>
			where TItem : SmallBaseObject
		{
			private IEnumerable<TItem> arr;
			private IEnumerable<TItem> ars;

		public IEnumerable<TItem> ToDelete
		{
			get
			{
				return arr;
			}
			set
			{
				arr = value;
			}
		}
		
		public IEnumerable<TItem> ToSave
		{
			get
			{
				return ars;
			}
			set
			{
				ars = value;
			}
		}

		/// <summary>
		/// Deletes the removed items before saving the kept and new ones; ServerSave calls it
		/// inside the report's transaction.
		/// </summary>
		public void SaveToDB()
		{
			foreach( var item in ToDelete )
			{
				item.ServerDelete( item.ID );
			}
			foreach( var item in ToSave )
			{
				item.ServerSave();
			}
		}
		}

		#region metody pro provod dat z/do DB

		private cRDReportDefinition()
		{
		}

		/// <summary>
		/// Defaults go straight into the fields, without the access checks: page size "4", which is
		/// A4, and duplicate suppression off.
		/// </summary>
		public cRDReportDefinition( DBGuid sId )
			: base( sId )
		{
			velikostStranky = "4";
			potlacitDuplicity = false;
		}

		/// <summary>
		/// This name is also the data-store object used by GetRecordsCount for its count query.
		/// </summary>
		public override string SQLObjectName
		{
		  get { return "cRDReportDefinition"; }
		}

		/// <summary>
		/// Values follow declaration order from zero, and SetPropertiesFromDataRow uses them to
		/// choose which columns to fill.
		/// </summary>
		public enum Properties
		{
			ID = 0,
			CRDDatovyZdroj_id,
			Jmeno,
			Nadpis,
			NaVysku,
			ZobrazitOrganizaci,
			ZobrazitIC,
			ZobrazitDatumTisku,
			ZobrazitTridiciKriteria,
			ZobrazitVyberovaKriteria,
			Dispozice,
			CUzivatel_id_vlastnik,
			ZobrazitUcelVznikuOrganizace,
			VelikostStranky,
			PotlacitDuplicity,
			CRDReportDefinitionStyle_id,
		}

		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		protected override void FillPropertiesFromDataRowAfterLoadMDA( DataRow dr )
		{
			// Each column is read as a string and turned into its DB type by implicit conversion;
			// the column names must match the data-store object exactly.
			cRDDatovyZdroj_id = dr["cRDDatovyZdroj_id"].ToString();
			jmeno = dr["jmeno"].ToString();
			nadpis = dr["nadpis"].ToString();
			naVysku = dr["naVysku"].ToString();
			zobrazitOrganizaci = dr["zobrazitOrganizaci"].ToString();
			zobrazitIC = dr["zobrazitIC"].ToString();
			zobrazitDatumTisku = dr["zobrazitDatumTisku"].ToString();
			zobrazitTridiciKriteria = dr["zobrazitTridiciKriteria"].ToString();
			zobrazitVyberovaKriteria = dr["zobrazitVyberovaKriteria"].ToString();
			dispozice = dr["dispozice"].ToString();
			cUzivatel_id_vlastnik = dr["cUzivatel_id_vlastnik"].ToString();
			zobrazitUcelVznikuOrganizace = dr["zobrazitUcelVznikuOrganizace"].ToString();
			velikostStranky = dr["velikostStranky"].ToString();
			potlacitDuplicity = dr["potlacitDuplicity"].ToString();
			cRDReportDefinitionStyle_id = dr["cRDReportDefinitionStyle_id"].ToString();
		}

		protected override void FillDataRowFromPropertiesBeforeSaveMDA( DataRow dr )
		{
			// Writes back the raw Value of every field, including null ones, in the same column
			// set that the load method reads.
			dr[ "cRDDatovyZdroj_id" ] = cRDDatovyZdroj_id.Value;
			dr[ "jmeno" ] = jmeno.Value;
			dr[ "nadpis" ] = nadpis.Value;
			dr[ "naVysku" ] = naVysku.Value;
			dr[ "zobrazitOrganizaci" ] = zobrazitOrganizaci.Value;
			dr[ "zobrazitIC" ] = zobrazitIC.Value;
			dr[ "zobrazitDatumTisku" ] = zobrazitDatumTisku.Value;
			dr[ "zobrazitTridiciKriteria" ] = zobrazitTridiciKriteria.Value;
			dr[ "zobrazitVyberovaKriteria" ] = zobrazitVyberovaKriteria.Value;
			dr[ "dispozice" ] = dispozice.Value;
			dr[ "cUzivatel_id_vlastnik" ] = cUzivatel_id_vlastnik.Value;
			dr[ "zobrazitUcelVznikuOrganizace" ] = zobrazitUcelVznikuOrganizace.Value;
			dr[ "velikostStranky" ] = velikostStranky.Value;
			dr[ "potlacitDuplicity" ] = potlacitDuplicity.Value;
			dr[ "cRDReportDefinitionStyle_id" ] = cRDReportDefinitionStyle_id.Value;
		}
		/// <summary>
		/// Tato property nese informaci o tom, zda jde o convenientni define objektu cRDReportDefinition,
		/// to znamena, zda uz je v ramci generovaciho schema.sql pripravena pro mapovani na biz. obj. cRDReportDefinition
		/// definice sablonovaciho SQL pohledu @crdreportdefinition(Alias)
		/// </summary>
		public override Boolean JeToModelovanyObjekt
		{
			get
			{
				return true;
			}
		}

		
		public static List<cRDReportDefinition> LoadToList( 
			DBGuid sId, 
			string  _where = null, 
			CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			return new cRDReportDefinition( sId ).LoadToList<cRDReportDefinition>( _where, _addp );
		}

		public static List<cRDReportDefinition> LoadToList( 
			DBGuid sId, 
			Expression<Func<cRDReportDefinition, bool>> expression, 
			CYVETODataCommunication.CYVETODataProviderParameters _addp = null )
		{
			// The lambda is turned into an SQL where clause by the expression visitor, and the
			// query then runs exactly like the string overload above.
			string SQLWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere( expression, sId);
			return new cRDReportDefinition(sId).LoadToList<cRDReportDefinition>( SQLWhere, _addp );
		}

		public static int GetRecordsCount( DBGuid sId, Expression<Func<cRDReportDefinition, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null )
		{
			string SQLWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere( expression, sId );
			// Counts rows with the same where clause but without loading any objects.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr( new cRDReportDefinition( sId ).SQLObjectName, sId, SQLWhere, parameters );
		}

		public static Boolean ExistsRecords( DBGuid sId, Expression<Func<cRDReportDefinition, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null )
		{
			// True as soon as the count is at least one.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		public static cRDReportDefinition GetSingleOrNull( DBGuid sId,
			Expression<Func<cRDReportDefinition, bool>> expression,
			CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null )
		{
			string SQLWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere( expression, sId );
			// Both message texts are passed through unchanged to the generic base implementation.
			return new cRDReportDefinition( sId ).GetSingleOrNull<cRDReportDefinition>( SQLWhere, parameters, textProViceZaznamuOnlyMessageBoxException );
		}

		public static cRDReportDefinition GetSingle( DBGuid sId,
			Expression<Func<cRDReportDefinition, bool>> expression,
			CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null )
		{
			string SQLWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere( expression, sId );
			return new cRDReportDefinition( sId ).GetSingle<cRDReportDefinition>( SQLWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException );
		}
		#endregion  metody pro provod dat z/do DB

	  public DBGuid CRDDatovyZdroj_id
	  {
		set {
			// The getter pattern shared by every property below returns the AccessDeny sentinel
			// instead of the value whenever read access for that column is missing; callers such
			// as Owner and Styl compare against it.
			if(!(IsAccessWrite("cRDDatovyZdroj_id") && value != DBGuid.AccessDeny && !cRDDatovyZdroj_id.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/cRDDatovyZdroj_id)");
			if(IsAccessWrite("cRDDatovyZdroj_id"))
			  cRDDatovyZdroj_id = value;
		}
		get {
		  if(IsAccessRead("cRDDatovyZdroj_id")) return cRDDatovyZdroj_id; return DBGuid.AccessDeny;
		}
	  }

	  public DBString Jmeno
	  {
		set {
			if(!(IsAccessWrite("jmeno") && value != DBString.AccessDeny && !jmeno.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/jmeno)");
			if(IsAccessWrite("jmeno"))
			  jmeno = value;
		}
		get {
		  if(IsAccessRead("jmeno")) return jmeno; return DBString.AccessDeny;
		}
	  }

	  public DBString Nadpis
	  {
		set {
			if(!(IsAccessWrite("nadpis") && value != DBString.AccessDeny && !nadpis.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/nadpis)");
			if(IsAccessWrite("nadpis"))
			  nadpis = value;
		}
		get {
		  if(IsAccessRead("nadpis")) return nadpis; return DBString.AccessDeny;
		}
	  }

	  public DBBool NaVysku
	  {
		set {
			if(!(IsAccessWrite("naVysku") && value != DBBool.AccessDeny && !naVysku.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/naVysku)");
			if(IsAccessWrite("naVysku"))
			  naVysku = value;
		}
		get {
		  if(IsAccessRead("naVysku")) return naVysku; return DBBool.AccessDeny;
		}
	  }

	  public DBBool ZobrazitOrganizaci
	  {
		set {
			if(!(IsAccessWrite("zobrazitOrganizaci") && value != DBBool.AccessDeny && !zobrazitOrganizaci.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/zobrazitOrganizaci)");
			if(IsAccessWrite("zobrazitOrganizaci"))
			  zobrazitOrganizaci = value;
		}
		get {
		  if(IsAccessRead("zobrazitOrganizaci")) return zobrazitOrganizaci; return DBBool.AccessDeny;
		}
	  }

	  public DBBool ZobrazitIC
	  {
		set {
			if(!(IsAccessWrite("zobrazitIC") && value != DBBool.AccessDeny && !zobrazitIC.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/zobrazitIC)");
			if(IsAccessWrite("zobrazitIC"))
			  zobrazitIC = value;
		}
		get {
		  if(IsAccessRead("zobrazitIC")) return zobrazitIC; return DBBool.AccessDeny;
		}
	  }

	  public DBBool ZobrazitDatumTisku
	  {
		set {
			if(!(IsAccessWrite("zobrazitDatumTisku") && value != DBBool.AccessDeny && !zobrazitDatumTisku.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/zobrazitDatumTisku)");
			if(IsAccessWrite("zobrazitDatumTisku"))
			  zobrazitDatumTisku = value;
		}
		get {
		  if(IsAccessRead("zobrazitDatumTisku")) return zobrazitDatumTisku; return DBBool.AccessDeny;
		}
	  }

	  public DBBool ZobrazitTridiciKriteria
	  {
		set {
			if(!(IsAccessWrite("zobrazitTridiciKriteria") && value != DBBool.AccessDeny && !zobrazitTridiciKriteria.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/zobrazitTridiciKriteria)");
			if(IsAccessWrite("zobrazitTridiciKriteria"))
			  zobrazitTridiciKriteria = value;
		}
		get {
		  if(IsAccessRead("zobrazitTridiciKriteria")) return zobrazitTridiciKriteria; return DBBool.AccessDeny;
		}
	  }

	  public DBBool ZobrazitVyberovaKriteria
	  {
		set {
			if(!(IsAccessWrite("zobrazitVyberovaKriteria") && value != DBBool.AccessDeny && !zobrazitVyberovaKriteria.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/zobrazitVyberovaKriteria)");
			if(IsAccessWrite("zobrazitVyberovaKriteria"))
			  zobrazitVyberovaKriteria = value;
		}
		get {
		  if(IsAccessRead("zobrazitVyberovaKriteria")) return zobrazitVyberovaKriteria; return DBBool.AccessDeny;
		}
	  }

	  public DBString Dispozice
	  {
		set {
			if(!(IsAccessWrite("dispozice") && value != DBString.AccessDeny && !dispozice.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/dispozice)");
			if(IsAccessWrite("dispozice"))
			  dispozice = value;
		}
		get {
		  if(IsAccessRead("dispozice")) return dispozice; return DBString.AccessDeny;
		}
	  }

	  public DBGuid CUzivatel_id_vlastnik
	  {
		set {
			if(!(IsAccessWrite("cUzivatel_id_vlastnik") && value != DBGuid.AccessDeny && !cUzivatel_id_vlastnik.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/cUzivatel_id_vlastnik)");
			if(IsAccessWrite("cUzivatel_id_vlastnik"))
			  cUzivatel_id_vlastnik = value;
		}
		get {
		  if(IsAccessRead("cUzivatel_id_vlastnik")) return cUzivatel_id_vlastnik; return DBGuid.AccessDeny;
		}
	  }

	  public DBBool ZobrazitUcelVznikuOrganizace
	  {
		set {
			if(!(IsAccessWrite("zobrazitUcelVznikuOrganizace") && value != DBBool.AccessDeny && !zobrazitUcelVznikuOrganizace.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/zobrazitUcelVznikuOrganizace)");
			if(IsAccessWrite("zobrazitUcelVznikuOrganizace"))
			  zobrazitUcelVznikuOrganizace = value;
		}
		get {
		  if(IsAccessRead("zobrazitUcelVznikuOrganizace")) return zobrazitUcelVznikuOrganizace; return DBBool.AccessDeny;
		}
	  }

	  public DBString VelikostStranky
	  {
		set {
			if(!(IsAccessWrite("velikostStranky") && value != DBString.AccessDeny && !velikostStranky.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/velikostStranky)");
			if(IsAccessWrite("velikostStranky"))
			  velikostStranky = value;
		}
		get {
		  if(IsAccessRead("velikostStranky")) return velikostStranky; return DBString.AccessDeny;
		}
	  }

	  public DBBool PotlacitDuplicity
	  {
		set {
			if(!(IsAccessWrite("potlacitDuplicity") && value != DBBool.AccessDeny && !potlacitDuplicity.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/potlacitDuplicity)");
			if(IsAccessWrite("potlacitDuplicity"))
			  potlacitDuplicity = value;
		}
		get {
		  if(IsAccessRead("potlacitDuplicity")) return potlacitDuplicity; return DBBool.AccessDeny;
		}
	  }

	  public DBGuid CRDReportDefinitionStyle_id
	  {
		set {
			if(!(IsAccessWrite("cRDReportDefinitionStyle_id") && value != DBGuid.AccessDeny && !cRDReportDefinitionStyle_id.Equals(value)))
				throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinition/cRDReportDefinitionStyle_id)");
			if(IsAccessWrite("cRDReportDefinitionStyle_id"))
			  cRDReportDefinitionStyle_id = value;
		}
		get {
		  if(IsAccessRead("cRDReportDefinitionStyle_id")) return cRDReportDefinitionStyle_id; return DBGuid.AccessDeny;
		}
	  }

		#region [MDA]
		/// <summary>
		/// Reads an item's Poradi as an int, which is the zero-based position that
		/// saveCollectionToDb assigns.
		/// </summary>
		static int ColumnReportQueryDefinitionPoradiSelector<TItem, TBusinessObject>( TBusinessObject busObject )
			where TBusinessObject : SmallBaseObject, TItem, IReportBusinessItem<TItem>
			=> busObject.Poradi.ToInt32();

		private CollectionChanges<TBussinesObject> saveCollectionToDb<TItem, TBussinesObject>( ICollection<TItem> collection )
			where TItem : IColumnBase 
			where TBussinesObject : SmallBaseObject, TItem, IReportBusinessItem<TItem>
		{
			var changes = new CollectionChanges<TBussinesObject>();
			var colType = typeof ( TBussinesObject );
			// Loads every stored item of this type that belongs to this report, so that the
			// incoming items can be matched against them.
			var columnDefinitions = ( Activator.CreateInstance( colType, SessionId ) as TBussinesObject ).LoadToList<TBussinesObject>( "cRDReportDefinition_id='" + ID + "'" );
			var newDefinitions = new List<TBussinesObject>( collection.Count );
			var position = 0;
			foreach (TItem column in collection)
			{
				var col = column;
				// Matches on SqlName: a stored item with the same SqlName is reused and updated,
				// and otherwise one new instance is created. For stored A, B, C and incoming B, D,
				// the stored B gets position 0, a new D gets position 1, and A and C are marked
				// for deletion.
				var columnDefinition = columnDefinitions.Where( cd => cd.SqlName == col.SqlName );
				// Enumerable.Repeat yields the same new instance on each First call, so all three
				// updates below land on one object.
				columnDefinition = columnDefinition.Any() ? columnDefinition : Enumerable.Repeat( Activator.CreateInstance( colType, SessionId ) as TBussinesObject, 1 );
				columnDefinition.First().CopyFrom( col );
				// Positions follow the order of the incoming collection, starting at zero, and
				// overwrite whatever order was stored before.
				columnDefinition.First().Poradi = position++;
				columnDefinition.First().CRDReportDefinition_id = ID.ToString();
				newDefinitions.Add( columnDefinition.First() );
			}
			// Stored items that no incoming item reused are deleted; if two incoming items share a
			// SqlName, both resolve to the same object, which is added twice and keeps the values
			// and position of the later one.
			changes.ToDelete = columnDefinitions.Except( newDefinitions ).ToArray();
			changes.ToSave = newDefinitions;
			return changes;
		}
		#endregion [MDA]
	}
}
