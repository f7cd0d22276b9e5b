using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Pomocne metody pro cteni atributu z propert pres reflexi
    /// </summary>
    public class CYVETOReflection
    {
        /// <summary>
        /// Vrati atribut na property nazvane propertyName z obj
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objType"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static T GetAttribute<T>(Type objType, string propertyName) where T : System.Attribute
        {
            // GetProperty with no binding flags sees only public properties and throws
            // AmbiguousMatchException if several share the name.
            PropertyInfo memberInfo = objType.GetProperty(propertyName);

            if (memberInfo == null)
                throw new Exception(string.Format("Třída {0} neobsahuje propertu {1}.", objType.ToString(), propertyName));

            // Returns null when the property exists but lacks the attribute; only a missing
            // property throws.
            T retVal = getAttribute<T>(memberInfo);

            return retVal;
        }

        /// <summary>
        /// Vrati list vsech atribtu na propertach objTypu
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objType"></param>
        /// <returns></returns>
        public static List<T> GetAttributes<T>(Type objType)
        {
            List<T> retVal = new List<T>();

            // Properties without the attribute are skipped, so the list may be empty but is never
            // null.
            foreach (PropertyInfo prpInfo in objType.GetProperties())
            {
                T attr = getAttribute<T>(prpInfo);
                if (attr != null)
                    retVal.Add(attr);
            }

            return retVal;
        }

        private static T getAttribute<T>(PropertyInfo propInfo)
        {
            T retVal = default(T);

            // Inherited attributes are ignored, and when several are present only the first is
            // returned.
            object[] attrs = propInfo.GetCustomAttributes(typeof(T), false);
            if (attrs.Any())
                retVal = (T)attrs[0];

            return retVal;
        }
    }
}
