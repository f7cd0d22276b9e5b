using System.Data;
using System.Windows;
using CYVETO.MileRio;

namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// Edit form shown as a tab of a detail and bound to the data of the tab's owner (DataVazba):
    /// SqlObjekt names its table, Nacti() reads it, CreateMapping sets up its columns. Zmeneno tells
    /// that the user changed a field hooked by NastavOnChangeUdalosti.
    /// </summary>
    public abstract class CYVETOFormDoZalozkyProvazany<T> : CYVETOFormUlozAPridej<T> where T : SmallBaseObject
    {
        protected CYVETOFormDoZalozkyProvazany()
        {
        }

        protected CYVETOFormDoZalozkyProvazany(PraAgenda agenda) : base(agenda)
        {
        }

        public string SqlObjekt { get; set; }

        public IDataVazba DataVazba { get; set; }

        public bool Zmeneno { get; set; }

        public virtual void Nacti()
        {
        }

        public virtual void CreateMapping()
        {
        }

        public override void Nacti(string uid, DataRow dr)
        {
            base.Nacti(uid, dr);
            Nacti();
        }

        /// <summary>
        /// Puts an object got outside the agenda (e.g. from DataVazba) into the form.
        /// </summary>
        protected void NactiMimoAgendu(T objekt)
        {
            ReadLookups();
            BusObject = objekt;
            DataDoFormuPoAkci_ = DataDoFormuPoAkciEnum.PriPrvnimZobrazeniFormulare;
            BeforeDataDoFormu(DataDoFormuPoAkci_);
            DataDoFormu();
            AfterDataDoFormu(DataDoFormuPoAkci_);
            Zmeneno = false;
        }

        /// <summary>
        /// A change of a text field (or lookup) in kontejner made by the user sets Zmeneno.
        /// </summary>
        protected void NastavOnChangeUdalosti(DependencyObject kontejner)
        {
            foreach (CYVETO.XAMLControls.Basic.CYVETOTextBox t in NajdiPrvky<CYVETO.XAMLControls.Basic.CYVETOTextBox>(kontejner))
                t.CYVETOTextChanged += (s, e) => { if (!e.VyvolanoProgramove) Zmeneno = true; };
        }

        /// <summary>
        /// Reads the saved layout of the form; the base form keeps none of its own.
        /// </summary>
        protected virtual void ReadOptionFromXML()
        {
        }
    }
}
