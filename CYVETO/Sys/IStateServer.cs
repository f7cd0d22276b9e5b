using System.Data;

namespace CYVETO.Sys
{
    /// <summary>
    /// Instance State serveru, přes kterou se čte jeden řádek tabulky REGISTRIST.
    /// </summary>
    public interface IStateServer
    {
        DataRow GetDataRow(string tableName, object klic);
    }
}
