/*
 * Describes a report form driven from outside. Callers set the filter Where clause, parameter and
 * formula hashtables, the RPT file name, the title, the procedure, the orientation and an optional
 * DataTable. Further methods validate input, save and restore filter values, load settings from a
 * DefiniceSestavy, and fill procedure parameters.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.Sestavy;
using CYVETO.WinControls.Controller;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.MileRio;
using CYVETO.MileRio.ReportUtility;
using CYVETO.MileRio.Interfaces;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.WinControls.Prizpusobeni
{
public interface IfrmReportsSeVsemaVlastnostma
    {
        string Where {get;set;}
        Hashtable AdditionalParms {get;set;}
        Hashtable FormulaFields {get;set;}
        string JmenoRPTFajlu {get;set;}
        string Titulek {get;set;}        
        string ProceduraSestavy {get;set;}
        ReportPaperOrientations PaperOrientation { get; set; }
        System.Data.DataTable DataSourceProSestavu { get; set; }
        /// <summary>
        /// These are delegate-typed properties rather than events, so assigning one replaces any
        /// handler set earlier instead of adding to it.
        /// </summary>
        EventHandler AfterPrint { get; set; }
        /// <summary>
        /// A CancelEventHandler gives the before-print handler a Cancel flag on its
        /// CancelEventArgs.
        /// </summary>
        CancelEventHandler BeforePrint { get; set; }

        string FiltrKriteriaCzech { get; set; }
        string Vypracoval { get; set; }
        string Schvalil { get; set; }
        string Sestavil { get; set; }
        Boolean ShowItemCount { get; set; }
        Boolean SporivejTisk { get; set; }
        string[,] Polozky { get; set;}
        string JmenoSestavy { get; set; }

        bool CheckControl();
        /// <summary>
        /// Saved filter values come in as a two-dimensional string array, the same type as Polozky,
        /// while SetSaveFilterValues returns a single string.
        /// </summary>
        void GetSavedFilterValues(string[,] sFilter);
        string SetSaveFilterValues();        
        void NactiSeZDefiniceSestavy(CYVETO.Sestavy.DefiniceSestavy definice);
        void SetProcedureParams();
        /// <summary>
        /// This overload also takes a Boolean and a VyplneneHodnoty; the parameterless one takes
        /// neither.
        /// </summary>
        void SetProcedureParams(Boolean pospichej, VyplneneHodnoty hodnoty);
        bool CriteriaValidated();
        void SaveFilter();
    }
}
