using System;
using System.Data;
using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// Edit form of one business object T. Nacti reads the object by its id (a new one when the id is
    /// empty) and puts it into the fields (DataDoFormu, then AfterDataDoFormu). Save (Uložit) checks the
    /// fields, takes them back (DataZFormu), saves the object and refreshes the agenda list; "Uložit a
    /// přidat" then starts a new object.
    /// </summary>
    public abstract class CYVETOFormUlozAPridej<T> : CYVETOBaseEditForm, IDetailForm where T : SmallBaseObject
    {
        protected CYVETOFormUlozAPridej()
        {
            pripojTlacitka();
        }

        protected CYVETOFormUlozAPridej(PraAgenda agenda) : base(agenda)
        {
            pripojTlacitka();
        }

        private void pripojTlacitka()
        {
            btnUloz.ItemUloz.Click += (s, e) => { if (ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum.PoUlozitOnly)) CloseWithDialogResult(CYVETO.Prizpusobeni.CYVETODialogResult.Uloz); };
            btnUloz.ItemUlozAPridej.Click += (s, e) => { if (ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum.PoUlozitAPridat)) nactiNovy(DataDoFormuPoAkciEnum.PoUlozitAPridat); };
        }

        public T BusObject { get; protected set; }

        /// <summary>
        /// The form stands in a detail tab of an agenda rather than in its own window.
        /// </summary>
        public bool JsemVDetailu { get; set; }

        /// <summary>
        /// Why the data are being put into the form now.
        /// </summary>
        protected DataDoFormuPoAkciEnum DataDoFormuPoAkci_ { get; set; }

        protected abstract void DataDoFormu();

        protected abstract void DataZFormu();

        protected virtual void BeforeDataDoFormu(DataDoFormuPoAkciEnum poAkci)
        {
        }

        protected virtual void AfterDataDoFormu(DataDoFormuPoAkciEnum poAkci)
        {
        }

        protected virtual void AfterDataZFormu()
        {
        }

        private void dataDoFormu(DataDoFormuPoAkciEnum poAkci)
        {
            DataDoFormuPoAkci_ = poAkci;
            BeforeDataDoFormu(poAkci);
            DataDoFormu();
            AfterDataDoFormu(poAkci);
        }

        public override void Nacti(string uid, DataRow dr)
        {
            ReadLookups();
            T objekt = (T)Activator.CreateInstance(typeof(T));
            BusObject = string.IsNullOrEmpty(uid) ? objekt : (T)objekt.ClientLoad(uid);
            dataDoFormu(DataDoFormuPoAkciEnum.PriPrvnimZobrazeniFormulare);
        }

        private void nactiNovy(DataDoFormuPoAkciEnum poAkci)
        {
            BusObject = (T)Activator.CreateInstance(typeof(T));
            dataDoFormu(poAkci);
        }

        /// <summary>
        /// Takes the fields into the object and saves it (no refresh of the list, errors go to the caller);
        /// forms that save otherwise override it.
        /// </summary>
        protected virtual NH_ulozObjektBezRefreshATryCatch ulozObjektBezRefreshATryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            DataZFormu();
            AfterDataZFormu();
            BusObject.ClientSave();
            return new NH_ulozObjektBezRefreshATryCatch(true, null);
        }

        /// <summary>
        /// Saves the form's object; false (and the form stays open) when a field is missing or the save
        /// fails, the error being reported to the user.
        /// </summary>
        protected virtual bool ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            if (ReadOnly || !CheckControl())
                return false;
            try
            {
                if (!ulozObjektBezRefreshATryCatch(poAkci).Ulozeno)
                    return false;
                ISeznamProMenu seznam = RefreshObject as ISeznamProMenu;
                if (seznam != null)
                    seznam.RefreshDataset();
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, NadpisNadForm, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return false;
            }
        }
    }
}
