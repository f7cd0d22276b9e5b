/*
 * Copies property values between two objects of one interface type through reflection. Copy takes
 * the property list from GetAllProperties, which throws for any non-interface type and adds, for
 * each inherited interface, that interface's own list found the same way.
 */
using System;
using System.Linq;
using System.Reflection;
using CYVETO.MileRio;
using System.Data;


namespace CYVETO.MileRio.RDReports
{
    public static class PropertiesCopier
    {
        public static void Copy<T>(T from,T to)
        {
            PropertyInfo[] properties = GetAllProperties(typeof(T));
            foreach (PropertyInfo property in properties)
            {
                // A property that lacks a getter or a setter is skipped.
                if (property.CanWrite && property.CanRead)
                    property.SetValue(to, property.GetValue(from, null), null);
            }
        }

        public static PropertyInfo[] GetAllProperties(Type t)
        {
            if (!t.IsInterface)
                throw new Exception("Metodu GetAllProperties lze použít pouze s interfaces");

            PropertyInfo[] PropertiesResult = t.GetProperties();
            Type[] iTypes = t.GetInterfaces();
            foreach(Type iType in iTypes)
            {
                PropertiesResult = PropertiesResult.Concat(GetAllProperties(iType)).ToArray();
            }
            return PropertiesResult;
        }

    }
}
