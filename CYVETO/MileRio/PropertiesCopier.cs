/*
 * Copies property values from one object to another as described by an interface. GetAllProperties
 * gathers the interface's own properties and, recursively, those of the interfaces it inherits.
 * Copy then sets each readable and writable property on the destination from the source. A
 * property whose destination counterpart carries PropertiesCopierItemsAttribute is rebuilt as a
 * new list of new items, and each item is filled by a recursive Copy. The destination is changed
 * in place and also returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Collections;

namespace CYVETO.MileRio
{
    public static class PropertiesCopier
    {
        public static T Copy<T>(T source, T destination)
        {
            return (T)PropertiesCopier.Copy(typeof(T), source, destination);
        }

        /// <summary>
        /// The PropertyInfo objects come from the interface, so both source and destination must
        /// implement interfaceType or reflection throws on GetValue/SetValue.
        /// </summary>
        public static object Copy(Type interfaceType, object source, object destination)
        {
            PropertyInfo[] properties = PropertiesCopier.GetAllProperties(interfaceType);

            foreach (PropertyInfo pi in properties)
            {
                if (pi.CanWrite && pi.CanRead)
                {
                    //posledni cast ifu je kvuli tomu, ze muze pricist vlastnost, ktera nema 
                    // protejsek v aplikaci , ale je v DS. Takovou vlastnost nekopiruju.
                    PropertyInfo dpi = destination.GetType().GetProperty(pi.Name);
                    // The attribute is read from the destination's own property of the same name.
                    // When the destination has no such property, the array is empty and the
                    // plain-copy branch runs.
                    PropertiesCopierItemsAttribute[] customAttributes =
                        (dpi != null ? dpi.GetCustomAttributes(typeof(PropertiesCopierItemsAttribute), false) : new PropertiesCopierItemsAttribute[] { }) as
                        PropertiesCopierItemsAttribute[];

                    // Marked lists are rebuilt: a new ListType (must implement IList), each item
                    // created as ItemType and filled through ItemInterface. A null source list
                    // gives an empty ListType.
                    if (customAttributes.Length > 0)
                    {
                        PropertiesCopierItemsAttribute ca = customAttributes[0];
                        Type listType = ca.ListType;
                        // seznam povolenych typu pro prevod ...
                        object item = Activator.CreateInstance(listType);
                        IEnumerable sourceList = pi.GetValue(source, new object[] { }) as IEnumerable;
                        foreach (object o in sourceList ?? new object[] { })
                        {

                            object newItem = Activator.CreateInstance(ca.ItemType);
                            PropertiesCopier.Copy(ca.ItemInterface, o, newItem);
                            (item as IList).Add(newItem);
                        }
                        pi.SetValue(destination, item, new object[] { });
                    }
                    else
                    {
                        // Plain assignment: a reference-type value ends up shared by source and
                        // destination rather than duplicated.
                        pi.SetValue(destination, pi.GetValue(source, new object[] { }), new object[] { });
                    }
                }
            }

            
            return destination;
        }

        public static PropertyInfo[] GetAllProperties(Type t)
        {
           // Only interfaces are accepted, so Copy and GetAllPropertiesNames also throw when given
           // a class type.
           if (!t.IsInterface) throw new Exception("Metodu GetAllProperties lze použít pouze s interfaces");

            PropertyInfo[] propertyInfos = t.GetProperties();

            Type[] interfaces = t.GetInterfaces();

            foreach (Type item in interfaces)
            {
                // GetInterfaces on an interface already lists indirect bases as well as direct
                // ones. A property reachable along several paths therefore appears more than once
                // in the result, and Copy then copies it once per occurrence.
                propertyInfos = propertyInfos.Concat(PropertiesCopier.GetAllProperties(item)).ToArray();
            }

            return propertyInfos;
        }

        /// <summary>
        /// The names come in the same order as GetAllProperties returns them, repeats included.
        /// </summary>
        public static string[] GetAllPropertiesNames(Type t)
        {
            PropertyInfo[] propertyInfos = PropertiesCopier.GetAllProperties(t);
            return propertyInfos.Select(pi => pi.Name).ToArray();
        }
    }
}
