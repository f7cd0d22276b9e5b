namespace CYVETO.WF4
{
    using Sys;
    using System.Data;
    using WF4;
    using CYVETO.MileRio;

    /// <summary>
    /// Vazba mezi role skupina a uživatelem - tato vazba slouží pro řešení přidělování
    /// rolí v tokech tedy pouze tam kde se toky mají použít. Tengo je tam protože je použité pro výběr.
    /// </summary>
    public class cWF4RoleSkupinaVazbaUzivatelSingl_Proxy
    {
        # region Operations

        /// <summary>
        /// The inserted and deleted tables are passed on unchanged as a pair; on the CallProcedure
        /// path they travel in the object array in that order.
        /// </summary>
        public static void UlozVazbuNaUzivatele(DBGuid sId, DataTable _inserted, DataTable _deleted)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                // A string method name is used, so a rename of UlozVazbuNaUzivatele is not caught
                // by the compiler on this path.
                CallProcedure.Invoke(typeof(cWF4RoleSkupinaVazbaUzivatelSingl), "UlozVazbuNaUzivatele", new object[] { sId, _inserted, _deleted }, null);
            }
            else
            {
                cWF4RoleSkupinaVazbaUzivatelSingl o = new cWF4RoleSkupinaVazbaUzivatelSingl();
                o.UlozVazbuNaUzivatele(sId, _inserted, _deleted);
            }
        }

        # endregion
    }
}
