/*
 * Builds a complete SELECT statement from the data-source definition held in DatovyZdrojDefinice
 * and hands it out through the IDirectSQL members. DatovyZdrojDefinice must be set before
 * KompletniDotaz is read, because the query is rebuilt from it on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio.Interfaces;
using System.Data;

namespace CYVETO.MileRio.RD
{
    class cRDDatovyZdrojDirectSQL : IDirectSQL
    {
		private cRDDatovyZdroj datovyZdrojDefinice;

		public cRDDatovyZdroj DatovyZdrojDefinice
		{
			get { return datovyZdrojDefinice; }
			set { datovyZdrojDefinice = value; }
		}

		#region IDirectSQL Members

		/// <summary>
		/// Always true for this implementation.
		/// </summary>
		public bool UkladatPrimoPresSQL
		{
			get { return true; }
		}

		public string KompletniDotaz
		{
			get
			{
				return sestavDotaz();
			}
		}

		/// <summary>
		/// Fills the #top#, #tableName#, #viditelnostJoin# and #where# placeholders of a fixed
		/// template. For example, with SelectTop 50 and no other conditions, it gives "select  top
		/// 50  * from dbo.&lt;SqlName&gt;  where 1 = 1".
		/// </summary>
		private string sestavDotaz()
		{
			string top;
			if (DatovyZdrojDefinice.SelectTop.HasValue)
				top = string.Format(" top {0} ", DatovyZdrojDefinice.SelectTop.Value);
			else
				top = "";

			var columnsWithViditelnost = DatovyZdrojDefinice.Columns.Where(column => column.CModulIdViditelnost != null);
			// Makes one data-store call per column that has CModulIdViditelnost and takes
			// viditelnostJoinString from the first returned row, so each call is expected to
			// return at least one row.
			var joins = columnsWithViditelnost.Select(column =>
			{
				var dt = CYVETODataCommunication.GetDataTableFromDataStore("GetViditelnostJoinString",
									DatovyZdrojDefinice.SessionId,
									new CYVETODataCommunication.CYVETODataProviderParameters()
									{
										{"cModul_id",column.CModulIdViditelnost},
										{"sloupec",column.SqlName}
									});
				return dt.Rows[0]["viditelnostJoinString"].ToString();
			}).ToArray();

			// Starting with "1 = 1" lets every later condition be appended with " and ", whether
			// or not an earlier condition exists.
			var where = "where 1 = 1";
			var columnsUsingSpecificUcetniRok = DatovyZdrojDefinice.Columns.Where(column => column.PouzitWhereUcetniRok).Select(column => column.NazevSql).ToList();
			if (columnsUsingSpecificUcetniRok.Count > 0)
			{
				// The session lookup happens only when at least one column asks for the current
				// accounting year.
				var currentUcetniRok = ServerSession.GetUserSessionInfo(DatovyZdrojDefinice.SessionId, true).CUcetniRok_id.ToString();
				columnsUsingSpecificUcetniRok.ForEach(str => where += String.Format(" and {0} = '{1}' ", str, currentUcetniRok));
			}
	
			// The definition's own Where text is appended as it stands, after the accounting-year
			// conditions.
			if (!string.IsNullOrEmpty(DatovyZdrojDefinice.Where))
			{
				where += " and " + DatovyZdrojDefinice.Where;
			}

			var query = "select #top# * from dbo.#tableName# #viditelnostJoin# #where#"
				.Replace("#top#", top)
				.Replace("#tableName#", DatovyZdrojDefinice.SqlName)
				.Replace("#viditelnostJoin#", string.Join(" ", joins))
				.Replace("#where#", where);
			return query;
		}

		/// <summary>
		/// These IDirectSQL members return null in this implementation.
		/// </summary>
		public string SQLObjectName
		{
			get { return null; }
		}

		public string ModulProViditelnost
		{
			get { return null; }
		}

		public string NazevPropertyProViditelnost
		{
			get { return null; }
		}

		public Dictionary<string, string> InsertValuesSQL
		{
			get { return null; }
		}

		public string ID
		{
			get { return null; }
		}

        public List<string> OnlySelectColumns
        {
            get { return null; }
        }

		#endregion
	}
}
