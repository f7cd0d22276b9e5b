using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio.Interfaces.Reports;

namespace CYVETO.MileRio.RDReports
{
	public partial class cRDReportDefinition
	{
		/// <summary>
		/// Položky definice uložené v databázi (sloupce, skupiny, filtry) v pořadí Poradi, jak je
		/// saveCollectionToDb zapsal, jako seznam rozhraní.
		/// </summary>
		private IList<TItem> getCollectionFromDb<TItem, TBussinesObject>()
			where TBussinesObject : SmallBaseObject, TItem, IReportBusinessItem<TItem>
		{
			var definice = ( Activator.CreateInstance( typeof( TBussinesObject ), SessionId ) as TBussinesObject )
				.LoadToList<TBussinesObject>( "cRDReportDefinition_id='" + ID.ToString().Replace( "'", "''" ) + "'" );
			return definice.OrderBy( d => d.Poradi.IsNull ? int.MaxValue : (int)d.Poradi ).Cast<TItem>().ToList();
		}
	}
}
