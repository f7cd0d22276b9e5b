using System.Data;

namespace CYVETO.MileRio
{
    /// <summary>Extensions of DataSet the data provider uses.</summary>
    public static class CYVETODataSetExtensions
    {
        /// <summary>Switches the data set (and its tables) to binary remoting (AvTrace.DataSetRemotingFormat Binary).</summary>
        public static void CYVETOSetDataSetRemotingFormatToBinary(this DataSet ds)
        {
            CYVETO.Sys.Data.DataSetMain.SetDataSetRemotingFormatToBinary(ds);
        }
    }
}
