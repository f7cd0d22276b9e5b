/*
 * Forwards five static calls to the same-named methods of ZpravaInfoSSUtilsSingle. Each call
 * checks AvTrace.OnlyOneProxy and then goes either through CallProcedure.Invoke by name or through
 * a new instance. GetDataTableProAgendu and UlozZpravy take a DBGuid session id. The other three
 * take only a plain Guid, so no session id reaches them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.Servis;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    public class ZpravaInfoSSUtilsSingle_Proxy
    {
        #region Static

        public static DataTable GetDataTableProAgendu(DBGuid sId)
        {
            if (AvTrace.OnlyOneProxy)
            {
                return (DataTable)CallProcedure.Invoke(typeof(ZpravaInfoSSUtilsSingle), "GetDataTableProAgendu", new object[] { sId });
            }
            else
            {
                ZpravaInfoSSUtilsSingle Wrk = new ZpravaInfoSSUtilsSingle();
                return Wrk.GetDataTableProAgendu(sId);
            }
        }

        public static string UlozZpravy(DBGuid sId, ZpravaInfoSS _zprava, List<ZpravaInfoUzivatelSS> _uzivatele)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The array order sId, _zprava, _uzivatele mirrors the parameter order of
                // UlozZpravy. Reordering it would still compile, because every element is typed
                // object.
                return (string)CallProcedure.Invoke(typeof(ZpravaInfoSSUtilsSingle), "UlozZpravy", new object[] { sId, _zprava, _uzivatele });
            }
            else
            {
                ZpravaInfoSSUtilsSingle Wrk = new ZpravaInfoSSUtilsSingle();
                return Wrk.UlozZpravy(sId, _zprava, _uzivatele);
            }
        }

        public static DataTable GetUzivateleKeZprave(Guid _zpravaInfoSS_ID)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // A null DataTable result passes through the reference cast as null. Any
                // non-DataTable result throws InvalidCastException.
                return (DataTable)CallProcedure.Invoke(typeof(ZpravaInfoSSUtilsSingle), "GetUzivateleKeZprave", new object[] { _zpravaInfoSS_ID });
            }
            else
            {
                ZpravaInfoSSUtilsSingle Wrk = new ZpravaInfoSSUtilsSingle();
                return Wrk.GetUzivateleKeZprave(_zpravaInfoSS_ID);
            }
        }

        public static List<ZpravaInfoSS> GetNeprecteneZpravy(Guid _cUzivatel_id)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The cast is to the exact List<ZpravaInfoSS> type, so a different collection type
                // coming back would throw InvalidCastException.
                return (List<ZpravaInfoSS>)CallProcedure.Invoke(typeof(ZpravaInfoSSUtilsSingle), "GetNeprecteneZpravy", new object[] { _cUzivatel_id });
            }
            else
            {
                ZpravaInfoSSUtilsSingle Wrk = new ZpravaInfoSSUtilsSingle();
                return Wrk.GetNeprecteneZpravy(_cUzivatel_id);
            }
        }

        public static void OznacZpravuZaPrectenou(Guid _ZpravaInfoUzivatelSS_ID)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The Guid argument is boxed into the object array, and the void method ignores
                // the Invoke result.
                CallProcedure.Invoke(typeof(ZpravaInfoSSUtilsSingle), "OznacZpravuZaPrectenou", new object[] { _ZpravaInfoUzivatelSS_ID });
            }
            else
            {
                ZpravaInfoSSUtilsSingle Wrk = new ZpravaInfoSSUtilsSingle();
                Wrk.OznacZpravuZaPrectenou(_ZpravaInfoUzivatelSS_ID);
            }
        }

        #endregion
    }
}
