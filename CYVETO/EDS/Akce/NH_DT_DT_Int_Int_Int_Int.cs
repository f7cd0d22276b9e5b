using System;
using System.Data;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Návratová hodnota načtení bilance: investiční (I) a neinvestiční (N) tabulka a jejich
    /// rozsah let.
    /// </summary>
    [Serializable]
    public class NH_DT_DT_Int_Int_Int_Int
    {
        public DataTable RetDataTableI;
        public DataTable RetDataTableN;
        public int MinRokInvest;
        public int MaxRokInvest;
        public int MinRokNeInvest;
        public int MaxRokNeInvest;
    }
}
