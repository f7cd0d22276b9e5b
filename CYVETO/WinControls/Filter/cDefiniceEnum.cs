using System.Collections;

namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Odkud filtr bere nabídku hodnot sloupce: procedura (ProcName) s parametry (Hash) a doplňkovou podmínkou
    /// (Where), sloupec v jejím SQL (SqlColumnSyntax) a jeho popis pro uživatele (PopisColumn).
    /// </summary>
    public class cDefiniceEnum
    {
        private string procName;
        private string sqlColumnSyntax;
        private string popisColumn;
        private string where;
        private Hashtable hash = new Hashtable();

        public string ProcName { get { return procName; } set { procName = value; } }
        public string SqlColumnSyntax { get { return sqlColumnSyntax; } set { sqlColumnSyntax = value; } }
        public string PopisColumn { get { return popisColumn; } set { popisColumn = value; } }
        public string Where { get { return where; } set { where = value; } }
        public Hashtable Hash { get { return hash; } set { hash = value; } }
    }
}
