/*
 * Reads the NahradniCiselniky parameter for the current session, deserializes its XML into a list
 * of CiselnikInfo, and caches that list as a dictionary keyed by OldType. GetNahradniCiselniky
 * drives the whole path. It calls deserializeNahradniCiselniky to turn the XML into a list, then
 * prevedNaDictionary to index the list. The result is stored in a static field that every
 * UtilsCiselnik instance shares, so later calls reuse it instead of reading the parameter again.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio;
using System.Runtime.Serialization;
using System.Xml;
using System.IO;
using System.Windows;

namespace CYVETO.Sys.XamlPrizpusobeni
{
    public class UtilsCiselnik
    {
        /// <summary>
        /// Static cache, where null means not loaded yet. Once it is set, with data or empty after
        /// a failure, every later call returns it as it is.
        /// </summary>
        private static Dictionary<string, CiselnikInfo> nahradniCiselniky = null;

        public Dictionary<string, CiselnikInfo> GetNahradniCiselniky()
        {
            if (nahradniCiselniky == null)
            {
                try
                {
                    string xmldata = CYVETO.MileRio.cParametry.DejHodnotu("NahradniCiselniky", Session.Current.ID, "");

                    List<CiselnikInfo> ret = deserializeNahradniCiselniky(xmldata);
                    nahradniCiselniky = prevedNaDictionary(ret);
                }
                catch (Exception ex)
                {
                    // Every failure is logged here and then replaced by an empty dictionary: a
                    // read error, bad XML, a null list or a duplicate OldType. The empty
                    // dictionary is cached too, so the load is never retried and callers never get
                    // null.
                    CYVETOError.ZalogujExceptionANikdyNespadni(ex);
                    nahradniCiselniky = new Dictionary<string, CiselnikInfo>();
                }
            }
            return nahradniCiselniky;
        }

        private List<CiselnikInfo> deserializeNahradniCiselniky(string xmldata)
        {
            List<CiselnikInfo> ret = null;
            DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(List<CiselnikInfo>));
            // The stored value holds only the item elements. Wrapping them in one ArrayOfciselnik
            // root element turns them into a single XML document the serializer can read.
            using (StringReader sr = new StringReader("<ArrayOfciselnik>" + xmldata + "</ArrayOfciselnik>"))
            using (XmlTextReader xmlTextReader = new XmlTextReader(sr))
            {
                // DTDs are ignored and no resolver is set, so the reader fetches no external
                // entities or documents while parsing.
                xmlTextReader.DtdProcessing = DtdProcessing.Ignore;
                xmlTextReader.XmlResolver = null;
                // The as-cast yields null if the result is not a List<CiselnikInfo>. The foreach
                // in prevedNaDictionary then throws, and GetNahradniCiselniky catches that.
                ret = dataContractSerializer.ReadObject(xmlTextReader) as List<CiselnikInfo>;
            }
            return ret;
        }

        private Dictionary<string, CiselnikInfo> prevedNaDictionary(List<CiselnikInfo> ciselniky)
        {
            Dictionary<string, CiselnikInfo> ret = new Dictionary<string, CiselnikInfo>();
            // Dictionary.Add throws on a second entry with the same OldType. One duplicate
            // therefore makes the whole load fall back to the empty dictionary.
            foreach (CiselnikInfo info in ciselniky)
                ret.Add(info.OldType, info);
            return ret;
        }
	}
}
