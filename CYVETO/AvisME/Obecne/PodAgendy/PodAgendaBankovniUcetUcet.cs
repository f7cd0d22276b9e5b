/*
 * Shows the synthetic accounts assigned to one bank account, per accounting year, and ties that
 * list to a menu that is given frmSyntUcetPrirad. The constructor builds a data source filtered by
 * the bank account id, maps three display columns, loads the rows and subscribes Synchronize to
 * the list. Synchronize then keeps the menu items in step with whether a row is active. The bank
 * account id is also exposed through CBankovniUcet_id. frmSyntUcetPrirad reads it by casting its
 * agenda to this type, so that form works only with this agenda.
 */
using CYVETO.WinControls;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Basic;
using System.Collections;
using System.Windows.Forms;
using CYVETO.MileRio;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using CYVETO.WinControls.Interfaces;
using CYVETO.AvisME.RegistrZamestnancu;
using CYVETO.AvisME.Obecne.PodAgendy;
using CYVETO.Prizpusobeni;

namespace CYVETO.AvisME.Obecne.PodAgendy
{
    public class PodAgendaBankovniUcetUcet : PraAgenda
    {
        /// <summary>
        /// Bank account id the list is filtered by; frmSyntUcetPrirad copies it into every record
        /// it saves.
        /// </summary>
        public string CBankovniUcet_id
        {
            get { return cBankovniUcet_id; }
            set { cBankovniUcet_id = value; }
        }

        private PraAgenda m_MainAgenda = null;
        /// <summary>
        /// Index of the list's current row, set by Synchronize; it stays -1 until the first
        /// synchronization.
        /// </summary>
        private int m_CurrentRowNumber = -1;
        private DataRow m_CurrentDataRow = null;
        private ISeznamSCudlySeVsemaVlastnostma m_SeznamSCudly = null;
        private string cBankovniUcet_id = null;

        /// <summary>
        /// The base name gets the bank account id appended, so id X gives
        /// PodAgendaBankovniUcetUcet_X and each bank account's sub-agenda has its own name.
        /// </summary>
        public PodAgendaBankovniUcetUcet(PraAgenda agenda, string idBankUctu, string cisloBankUctu) :
            base(agenda, "PodAgendaBankovniUcetUcet_"+idBankUctu, "PodAgenda_PodAgendaBankovniUcetUcet")
        {
            m_MainAgenda = agenda;
            this.cBankovniUcet_id = idBankUctu;
            // The id reaches the list's data source as an additional parameter named
            // cBankovniUcet_id, which limits the loaded rows to this bank account.
            DataProSeznam data = new DataProSeznam("cBankovniUcetUcet", MileRio.Session.Current.ID);
            Hashtable ht = new Hashtable();
            ht.Add("cBankovniUcet_id", idBankUctu);
            data.AdditionalParms = ht;

            m_SeznamSCudly = HlavniTrida.Instance.VratSeznamSCudly(this);
            ((ISeznamProMenu)m_SeznamSCudly).ObjektProLoad = (IDataSource)data;
            // The three arrays line up by position: cisloUctu and nazevUctu are paired with
            // cUcet_id, and obdobi with cUcetniRok_id.
            m_SeznamSCudly.ColumnMapping(new string[] { "cisloUctu", "nazevUctu", "obdobi" }, new string[] { "Číslo účtu", "Název účtu", "Účetní rok" }, new string[] { "cUcet_id", "cUcet_id", "cUcetniRok_id" });
            this.Seznam = (Control)m_SeznamSCudly;
            ((IDataGridProAgendu)m_SeznamSCudly).Requery();
            ((IDataGridProAgendu)m_SeznamSCudly).SynchronizeEvent += new CYVETO.WinControls.Interfaces.SynchronizeDelegate(Synchronize);
            AvMenu menu = new AvMenu(this, typeof(frmSyntUcetPrirad),
                new CYVETO.AvisME.RegistrZamestnancu.cBankovniUcetUcet(Session.Current.ID), "RegistrZamestnancu/wusrSyntUcetPrirad.ascx");
            // The |= adds the popup location to Delete while keeping the locations it already had.
            menu.ItemDelete.Group |= AvSeznamMenu.Item.ItemLocation.Popup;
            menu.SetItems(new AvSeznamMenu.Item[] {menu.ItemAdd, menu.ItemEdit, menu.ItemDelete, menu.ItemPrint, menu.ItemRefresh, menu.ItemRefreshCriteria});
            this.AvMenu = menu;
            this.NadpisNadAgendou = "Přiřazení synt. účtu - " + cisloBankUctu;
            this.Label = this.Label + " - " + cisloBankUctu;
        }

        /// <summary>
        /// Synchronizace mezi použitím údajů v menu a v rozbalených detailech
        /// </summary>
        /// <param name="UID">UID použitého menu</param>
        /// <param name="dr">Právě aktivní DataRow</param>
        public void Synchronize(string UID, DataRow dr)
        {
            // The row number comes from the list itself, not from dr, so it is updated even when
            // dr is null.
            if (m_SeznamSCudly != null) m_CurrentRowNumber = m_SeznamSCudly.CurrentRowNumber;
            m_CurrentDataRow = dr;
            // With an active row all four actions are enabled; without one only Add stays enabled,
            // because Edit, Delete and Print need a selected record.
            if (dr != null)
            {
                m_SeznamSCudly.SetEnableOnMenuItem("ADD", true);
                m_SeznamSCudly.SetEnableOnMenuItem("EDIT", true);
                m_SeznamSCudly.SetEnableOnMenuItem("DELETE", true);
                m_SeznamSCudly.SetEnableOnMenuItem("PRINT", true);
            }
            else
            {
                m_SeznamSCudly.SetEnableOnMenuItem("ADD", true);
                m_SeznamSCudly.SetEnableOnMenuItem("EDIT", false);
                m_SeznamSCudly.SetEnableOnMenuItem("DELETE", false);
                m_SeznamSCudly.SetEnableOnMenuItem("PRINT", false);
            }
        }
    }
}
