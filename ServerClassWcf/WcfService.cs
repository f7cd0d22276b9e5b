/*
 * Server side of the generic remote call. Both entry points decode the session id and generic type
 * arguments with CallProcedure.B64String2Obj and resolve the class name. They run the method
 * through CallProcedure.inner_Invoke and turn a thrown exception into the return value. Invoke
 * receives encoded parameters and answers with BinaryFormatter bytes or null. InvokeNew receives
 * parameters wrapped by WcfUtils.WrapParameters and returns known types directly; any other value
 * comes back as a CYVETOUnknownType.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CYVETO.MileRio;
using CYVETO.MileRio.CYVETODataProviders.Utils;

namespace ServerClassWcf
{
    public class WcfService : IWcfService
    {
        /// <summary>
        /// Wcf služba:
        /// </summary>
        /// <returns>Serializovaný návratový objekt</returns>
        public byte[] Invoke(string assembly, string method, string parameters, Int32 pokusCislo, string idAkce, string sessionId, bool zavolanoZKlienta, string typeArguments = null)
        {
            // The casts expect an object[], a DBGuid and a Type[]. Any other payload throws here,
            // outside the try, so the client sees a service error instead of a returned exception.
            object[] parametry = (object[])CallProcedure.B64String2Obj(parameters);
            DBGuid sId = (DBGuid)CallProcedure.B64String2Obj(sessionId);
            Type[] typyArgumentu = (Type[])CallProcedure.B64String2Obj(typeArguments);

            string nazevTridy = CallProcedure.UpravitAssembly(assembly);
            CallProcedure cp = new CallProcedure();
            object retval = null;
            try
            {
                retval = cp.inner_Invoke(Type.GetType(nazevTridy), method, parametry, pokusCislo, idAkce, zavolanoZKlienta, sId, typyArguments: typyArgumentu);
            }
            catch (Exception exchod)
            {
                //pokud máme innerexception, měl by ho vrátit (chyba v sql apod., na kterou potřebujeme jistotu zobrazení) - ztráta stack trace, ale o to nám tolik nejde.
                if (exchod.InnerException != null)
                    retval = exchod.InnerException;
                else
                    retval = exchod;
            }
            // An exception is serialized into the same byte form as a normal result. The client
            // can tell them apart only after deserializing.
            byte[] bRetVal;
            if (retval != null)
                using (MemoryStream ms = new MemoryStream())
                using (MemoryStream ms2 = new MemoryStream())
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    try
                    {
                        bf.Serialize(ms, retval);
                        retval = null;
                        bRetVal = ms.GetBuffer();
                    }
                    catch (Exception e)
                    {
                        // If the result cannot be serialized, the serialization exception is sent
                        // in its place.
                        bf.Serialize(ms2, e);
                        bRetVal = ms2.GetBuffer();

                    }
                }
            else
                bRetVal = null;

            // Runs after serialization, so the logged size is the byte length, or -1 for a null
            // result. For GetData the first parameter is cast to CYVETODataProviderRequestParams.
            if (CYVETO.Sys.AvTrace.LogWcf)
            {
                LogWcf lw = new LogWcf(Session.Current.ServerID.ToString());
                lw.ServerLog(method, (bRetVal == null) ? -1 : bRetVal.Length, (method.Equals("GetData")) ? ((CYVETODataProviderRequestParams)parametry[0]) : null, false);
            }
            return bRetVal;
        }

        public object InvokeNew(string assembly, string method, object[] parameters, Int32 pokusCislo, string idAkce, string sessionId, bool zavolanoZKlienta, string typeArguments = null)
        {
            // Unwraps in place, so parametry and parameters refer to the same array.
            object[] parametry = WcfUtils.UnwrapParameters(parameters);
                    
            DBGuid sId = (DBGuid)CallProcedure.B64String2Obj(sessionId);
            Type[] typyArgumentu = (Type[])CallProcedure.B64String2Obj(typeArguments);

            string nazevTridy = CallProcedure.UpravitAssembly(assembly);
            CallProcedure cp = new CallProcedure();
            object retval = null;
            try
            {
                retval = cp.inner_Invoke(Type.GetType(nazevTridy), method, parametry, pokusCislo, idAkce, zavolanoZKlienta, sId, typyArguments: typyArgumentu);
            }
            catch (Exception exchod)
            {
                //pokud máme innerexception, měl by ho vrátit (chyba v sql apod., na kterou potřebujeme jistotu zobrazení) - ztráta stack trace, ale o to nám tolik nejde.
                if (exchod.InnerException != null)
                    retval = exchod.InnerException;
                else
                    retval = exchod;
            }
            object o;
            if (retval != null)
            {
                // A caught exception is not a known type, so it is returned inside a
                // CYVETOUnknownType like any other unknown object.
                if (WcfUtils.IsKnownType(retval)) //datovy typ, ktery umime predat
                {
                    o = retval;
                    WcfUtils.FillTableDataSetNameIfEmpty(o); //pokud ma navratova hodnota nejakou tabulku, ktera je prazdna nebo nema dataset jmeno (ztraceji se), pridame jim jmena
                }
                else //posleme nezname objekty jako byte[]
                {
                    using (MemoryStream ms = new MemoryStream())
                    using (MemoryStream ms2 = new MemoryStream())
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        try
                        {
                            bf.Serialize(ms, retval);
                            o = new CYVETOUnknownType() { Serialized = ms.GetBuffer() };
                        }
                        catch (Exception e)
                        {
                            bf.Serialize(ms2, e);
                            // This fallback returns a plain byte[] holding the serialized
                            // exception, not a CYVETOUnknownType.
                            o = ms2.GetBuffer();
                        }
                    }
                }
                retval = null;
            }
            else
                o = null;

            cp = null;
            parametry = null;

            return o;
        }




        /// <summary>
        /// Echo test that returns the input plus one as text, for example 4 gives "5", and writes
        /// both values to the console.
        /// </summary>
        public string TestIterator(int i)
        {
            Console.WriteLine("TestIterator: vstup -> " + i);
            i++;
            Console.WriteLine("TestIterator: vystup -> " + i);
            return i.ToString();
        }
    }
}
