using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography.X509Certificates;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Calls a method of a server class (*Singl) by its type and name; the *_Proxy classes use it when
    /// AvTrace.OnlyOneProxy is set, WcfService on the server side through inner_Invoke. This program has
    /// no application server, so Invoke runs the call in the process.
    /// </summary>
    public class CallProcedure
    {
        /// <summary>Name of the endpoint the calls go to; null is the default endpoint.</summary>
        public virtual string DifferentEndpoint
        {
            get { return null; }
        }

        public static object Invoke(Type typ, string metoda, object[] parametry, Type[] typyArgumentu = null)
        {
            try
            {
                return new CallProcedure().inner_Invoke(typ, metoda, parametry, 1, Guid.NewGuid().ToString(), true, null, typyArgumentu);
            }
            catch (TargetInvocationException ex)
            {
                // the caller gets the exception of the called method, as from a server
                if (ex.InnerException != null)
                    throw ex.InnerException;
                throw;
            }
        }

        /// <summary>
        /// Finds the public method of that name whose parameters take the arguments (overloads are told
        /// apart by count and argument types), builds the class for an instance method, and calls it.
        /// </summary>
        public object inner_Invoke(Type typ, string metoda, object[] parametry, int pokusCislo, string idAkce, bool zavolanoZKlienta, DBGuid sId, Type[] typyArguments = null)
        {
            if (typ == null)
                throw new ArgumentNullException("typ", "Třída pro volání metody " + metoda + " nebyla nalezena.");
            if (parametry == null)
                parametry = new object[0];
            MethodInfo mi = najdiMetodu(typ, metoda, parametry, typyArguments);
            if (mi == null)
                throw new MissingMethodException(typ.FullName, metoda);
            if (mi.IsGenericMethodDefinition)
                mi = mi.MakeGenericMethod(typyArguments);
            object instance = mi.IsStatic ? null : Activator.CreateInstance(typ);
            return mi.Invoke(instance, parametry);
        }

        private static MethodInfo najdiMetodu(Type typ, string metoda, object[] parametry, Type[] typyArguments)
        {
            int pocetTypu = typyArguments == null ? 0 : typyArguments.Length;
            foreach (MethodInfo mi in typ.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy))
            {
                if (mi.Name != metoda || (mi.IsGenericMethodDefinition ? mi.GetGenericArguments().Length : 0) != pocetTypu)
                    continue;
                MethodInfo m = mi.IsGenericMethodDefinition ? mi.MakeGenericMethod(typyArguments) : mi;
                ParameterInfo[] pars = m.GetParameters();
                if (pars.Length != parametry.Length)
                    continue;
                bool sedi = true;
                for (int i = 0; i < pars.Length && sedi; i++)
                {
                    Type pt = pars[i].ParameterType.IsByRef ? pars[i].ParameterType.GetElementType() : pars[i].ParameterType;
                    // null fits any parameter (reflection passes the default of a value type)
                    sedi = parametry[i] == null || pt.IsInstanceOfType(parametry[i]);
                }
                if (sedi)
                    return mi;
            }
            return null;
        }

        /// <summary>Object from its BinaryFormatter form in Base64 (null and "" give null).</summary>
        public static object B64String2Obj(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(text)))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new Version1ToVersion2DeserializationBinder();
                return bf.Deserialize(ms);
            }
        }

        /// <summary>
        /// Drops Version, Culture and PublicKeyToken from an assembly(-qualified) name, so that a name
        /// written by another build of the program resolves to this one.
        /// </summary>
        public static string UpravitAssembly(string assembly)
        {
            if (assembly == null)
                return null;
            return string.Join(",", assembly.Split(',').Where(c =>
            {
                string t = c.Trim();
                return !(t.StartsWith("Version=") || t.StartsWith("Culture=") || t.StartsWith("PublicKeyToken="));
            }).ToArray()).Trim();
        }

        /// <summary>The user's certificate for client authentication (valid, with a private key); null when there is none.</summary>
        public static X509Certificate2 GetClientCertificate()
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                foreach (X509Certificate2 cert in store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false))
                    if (cert.HasPrivateKey)
                        return cert;
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
            }
            finally
            {
                store.Close();
            }
            return null;
        }
    }
}
