using System;
using System.Collections;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Mapování sloupců agendy ISPROFIN: název sloupce v seznamu → výraz sloupce v SQL
    /// (AgendaIsprofinBase.of_GetSQLColumnMapping).
    /// </summary>
    public class IsHash : Hashtable
    {
    }
}
