/*
 * Routes load, save, delete and DBF-read requests for ILoadSave and SmallBaseObject instances to
 * cBaseDataCommunicationSingle. When AvTrace.OnlyOneProxy is set, each call goes by method name
 * and an object array through CallProcedure.Invoke. That picks the overload by argument count and
 * types, and rethrows the called method's own exception. Otherwise a new
 * cBaseDataCommunicationSingle is created and called directly. Any result comes back as object and
 * is cast to the declared return type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Activities;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.Sys;
using System.Linq;

namespace CYVETO.MileRio
{
    public class cBaseDataCommunicationSingle_Proxy
    {
        /// <summary>
        /// Nahraje Data z guid  do objektu obLoad.
        /// </summary>
        public static ILoadSave Load(ILoadSave obLoad, string Guid)
        {
            // The loaded object comes back as the return value, cast to ILoadSave. A null obLoad
            // or Guid still matches its parameter, since CallProcedure lets null fit any parameter
            // type.
            if (AvTrace.OnlyOneProxy)
                return (ILoadSave)CallProcedure.Invoke(typeof(cBaseDataCommunicationSingle), "Load", new object[] { obLoad, Guid }, null);
            else
            {
                // On this route exceptions from Load reach the caller unchanged. The reflection
                // route unwraps TargetInvocationException, so both routes surface the same
                // exception.
                cBaseDataCommunicationSingle cls = new cBaseDataCommunicationSingle();
                return cls.Load(obLoad, Guid);
            }
        }
        /// <summary>
        /// Ulozi Data z objektu obSave
        /// </summary>
        public static string Save(ILoadSave obSave)
        {
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cBaseDataCommunicationSingle), "Save", new object[] { obSave }, null);
            else
            {
                cBaseDataCommunicationSingle cls = new cBaseDataCommunicationSingle();
                return cls.Save(obSave);
            }
        }

        /// <summary>
        /// Ulozi data z tabulky tabulka.
        /// </summary>
        public static void UlozDataZTabulky(ILoadSave obSave, DataTable tabulka)
        {
            // UlozDataZTabulky is void, so the null that reflection returns is discarded.
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cBaseDataCommunicationSingle), "UlozDataZTabulky", new object[] { obSave, tabulka }, null);
            else
            {
                cBaseDataCommunicationSingle cls = new cBaseDataCommunicationSingle();
                cls.UlozDataZTabulky(obSave, tabulka);
            }
        }

        /// <summary>
        /// SoftDelete objektu obSave
        /// </summary>
        public static void Delete(ILoadSave obSave)
        {
            // Delete and HardDelete each take a single ILoadSave, so only the method name string
            // decides which one runs. A misspelled name ends in MissingMethodException.
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cBaseDataCommunicationSingle), "Delete", new object[] { obSave }, null);
            else
            {
                cBaseDataCommunicationSingle cls = new cBaseDataCommunicationSingle();
                cls.Delete(obSave);
            }
        }

        /// <summary>
        /// Fyzické odstranìní
        /// </summary>
        /// <param name="obSave">Object který se má odstranit</param>
        public static void HardDelete(ILoadSave obSave)
        {
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cBaseDataCommunicationSingle), "HardDelete", new object[] { obSave }, null);
            else
            {
                cBaseDataCommunicationSingle cls = new cBaseDataCommunicationSingle();
                cls.HardDelete(obSave);
            }
        }

        /// <summary>
        /// Vrati tabulku z DBF souboru na serveru.
        /// </summary>
        /// <param name="DBFFileName">název tabulky na DBF souboru</param>
        /// <param name="sloupce">seznam názvù sloupcù DBF souboru</param>
        /// <returns>DataTable s požadovaným DBF souborem</returns>
        public static DataTable VratTabulkuZDBFNaServeru(string DBFFileName, string sloupce)
        {
            // Both arguments are strings, so a null DBFFileName or sloupce still matches the
            // string parameters and reaches the called method.
            if (AvTrace.OnlyOneProxy)
                return (DataTable)CallProcedure.Invoke(typeof(cBaseDataCommunicationSingle), "VratTabulkuZDBFNaServeru", new object[] { DBFFileName, sloupce }, null);
            else
            {
                cBaseDataCommunicationSingle cls = new cBaseDataCommunicationSingle();
                return cls.VratTabulkuZDBFNaServeru(DBFFileName, sloupce);
            }
        }

        /// <summary>
        /// Loadtolistsingl
        /// </summary>
        public static List<SmallBaseObject> LoadToListSinglNepouzivat(SmallBaseObject _o, string _where = null, CYVETODataProviderParameters _addp = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Reflection needs every argument, so the optional parameters are passed explicitly.
            // With defaults that is _o, null, null, LoadToListDefinitionEnum.All, null, null: six
            // entries, which set this overload apart from the two-argument one below by count
            // alone.
            if (AvTrace.OnlyOneProxy)
                return (List<SmallBaseObject>)CallProcedure.Invoke(typeof(cBaseDataCommunicationSingle), "LoadToListSinglNepouzivat", new object[] { _o, _where, _addp, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException }, null);
            else
            {
                cBaseDataCommunicationSingle cls = new cBaseDataCommunicationSingle();
                return cls.LoadToListSinglNepouzivat(_o, _where, _addp, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            }
        }

        /// <summary>
        /// This is the second overload; its two-element argument array lets CallProcedure pick it
        /// over the six-parameter version.
        /// </summary>
        public static List<SmallBaseObject> LoadToListSinglNepouzivat(SmallBaseObject _o, DataTable sourceTable)
        {
            if (AvTrace.OnlyOneProxy)
                return (List<SmallBaseObject>)CallProcedure.Invoke(typeof(cBaseDataCommunicationSingle), "LoadToListSinglNepouzivat", new object[] { _o, sourceTable }, null);
            else
            {
                cBaseDataCommunicationSingle cls = new cBaseDataCommunicationSingle();
                return cls.LoadToListSinglNepouzivat(_o, sourceTable);
            }
        }
    }
}
