/*
 * Prepares call parameters for the WCF channel and restores them on the receiving side.
 * WrapParameters leaves values that IsKnownType accepts in place and only fills in their empty
 * DataSet and DataTable names. It replaces every other value with a CYVETOUnknownType holding its
 * BinaryFormatter bytes. UnwrapParameters deserializes those wrappers back into objects. Both
 * methods change the passed array itself and return that same array, so the caller's array is
 * modified as well.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using System.Security.Cryptography.Xml;

namespace CYVETO.MileRio
{
    public class WcfUtils
    {
        /// <summary>
        /// Null counts as known, so it is passed through unchanged. Primitives, decimal, string,
        /// Guid, byte[], DataTable, DataSet and the three listed List types are known. Any other
        /// type is not known, including other generic lists such as List&lt;long&gt;.
        /// </summary>
        public static bool IsKnownType(object o)
        {
            if (o != null)
            {
                Type t = o.GetType();
                if (t.IsPrimitive || (o is DataTable) || (o is decimal) || (o is string) || (o is Guid) || (o is byte[]) || (o is DataSet) || (o is List<string>) || (o is List<int>) || (o is List<Guid>))
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public static object[] WrapParameters(object[] parameters)
        {
            if (parameters != null)
            {
                object o = null;
                for (int i = 0; i < parameters.Length; i++)
                {
                    o = parameters[i];
                    if (WcfUtils.IsKnownType(o))
                    {
                        WcfUtils.FillTableDataSetNameIfEmpty(o); //WCF z nejakeho duvodu ztraci nazev DataSetu a tabulek, proto je zde doplnujeme. Kdyby se tak nestalo, neslo by pak odesilat data zpet na server do DB
                    }
                    else
                    using (MemoryStream ms = new MemoryStream())
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        // The value's whole object graph must be serializable by BinaryFormatter.
                        // If it is not, Serialize throws and the loop stops with only the earlier
                        // elements already wrapped.
                        bf.Serialize(ms, o);
                        CYVETOUnknownType sswuo = new CYVETOUnknownType();
                        sswuo.Serialized = ms.GetBuffer();
                        parameters[i] = sswuo;
                    }
                }
            }
            return parameters;
        }

        public static object[] UnwrapParameters(object[] parameters)
        {
            if (parameters != null)
            {
                object o = null;
                for (int i = 0; i < parameters.Length; i++)
                {
                    o = parameters[i];
                    // Only wrappers are replaced. Nulls and all other elements stay exactly as
                    // received.
                    if (o is CYVETOUnknownType)
                        using (MemoryStream ms = new MemoryStream((o as CYVETOUnknownType).Serialized))
                        {
                            BinaryFormatter bf = new BinaryFormatter();
                            parameters[i] = bf.Deserialize(ms);
                        }
                }
            }
            return parameters;
        }

        /// <summary>
        /// funkce, ktera se postara o to, aby mel DataSet a v nem jeho tabulky jmena (WCF z nejakeho duvodu ztraci zvoleny nazev DataSetu a nazvy tabulek)
        /// </summary>
        /// <param name="obj"></param>
        public static void FillTableDataSetNameIfEmpty(object obj)
        {
            if (obj != null)
            {
                if (obj is DataTable)
                {
                    if (string.IsNullOrEmpty((obj as DataTable).TableName))
                        (obj as DataTable).TableName = "unknown";
                }
                if (obj is DataSet)
                {
                    // A DataSet with no tables is left untouched, so an empty DataSetName stays
                    // empty.
                    if ((obj as DataSet).Tables.Count > 0)
                    {
                        int cpt = 0;
                        if (string.IsNullOrEmpty((obj as DataSet).DataSetName))
                            (obj as DataSet).DataSetName = "unknown";
                        foreach (DataTable dt in (obj as DataSet).Tables)
                        {
                            if (string.IsNullOrEmpty(dt.TableName))
                                dt.TableName = "unknown" + ((cpt > 0) ? cpt.ToString() : null);

                            cpt++;
                        }
                    }
                }
            }
        }
    }
}
