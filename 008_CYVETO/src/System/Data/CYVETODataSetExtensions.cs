namespace System.Data
{
    /// <summary>
    /// Rozšíření DataSetu, jak je volají datové providery.
    /// </summary>
    public static class CYVETODataSetExtensions
    {
        /// <summary>
        /// Binární formát pro remoting (a datumové sloupce bez posunu časového pásma), viz
        /// DataSetMain.SetDataSetRemotingFormatToBinary.
        /// </summary>
        public static void CYVETOSetDataSetRemotingFormatToBinary(this DataSet ds)
        {
            CYVETO.Sys.Data.DataSetMain.SetDataSetRemotingFormatToBinary(ds);
        }
    }
}
