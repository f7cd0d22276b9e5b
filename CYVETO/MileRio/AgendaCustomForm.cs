/*
 * Builds an agenda whose list area is a detail form instead of a data grid. When LzeSpustitAgendu
 * allows it, the constructor puts the form from GetEditForm into Seznam, uses the definition's
 * label as the heading and builds the menu. GetEditForm falls back to an empty panel that it
 * creates by reflection.
 */
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace CYVETO.MileRio
{
    public class AgendaCustomForm : CYVETO.MileRio.PraAgenda
    {
        public AgendaCustomForm(PraAgenda.NoInitializeEnum ee) : base(ee) { }
        public AgendaCustomForm(MileRio.IDefiniceAgendy agenda) : base(agenda)
        {
            if (LzeSpustitAgendu())
            {                
                initializeAll(agenda);
            }
        }

        private void initializeAll(MileRio.IDefiniceAgendy agenda)
        {
            this.Seznam = this.GetEditForm();
            this.NadpisNadAgendou = agenda.Label;
            this.AvMenu = this.GetMenu();
        }

        /// <summary>
        /// When the base class supplies no form, the panel comes from WinControls if that DLL is in
        /// the application folder, and from XAMLControls otherwise. Either way, Nacti(null, null)
        /// runs on the form before it is returned.
        /// </summary>
        public override WinControls.Interfaces.IDetailForm GetEditForm()
        {
            WinControls.Interfaces.IDetailForm form = base.GetEditForm();
            if (form == null)
            {
                System.Reflection.Assembly ass = null;
                if (File.Exists(Path.Combine(Enviroment.GetAppPath(), "WinControls.dll")))
                {
                    ass = System.Reflection.Assembly.Load("WinControls");
                    form = (CYVETO.WinControls.Interfaces.IDetailForm)ass.CreateInstance("CYVETO.WinControls.Custom.AgendaEmptyPanel");
                }
                else
                {
                    ass = System.Reflection.Assembly.Load("XAMLControls");
                    form = (CYVETO.WinControls.Interfaces.IDetailForm)ass.CreateInstance("CYVETO.XAMLControls.Custom.AgendaEmptyPanel");
                }

            }

            form.Nacti(null, null);

            return form;
        }

        public CYVETO.XAMLControls.Agendy.CYVETOObecneMenu CYVETOMenu 
        {
            get 
            {
                CYVETO.XAMLControls.Agendy.CYVETOObecneMenu res = null;
                if (base.AvMenu != null)
                {
                    // Throws InvalidCastException if GetMenu produced a menu of another type.
                    // Returns null when there is no menu.
                    res = (CYVETO.XAMLControls.Agendy.CYVETOObecneMenu)base.AvMenu;
                }  
                return res;
            }            
        }
    }
}
