using System.Data;
using CYVETO.MileRio;

namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// Edit form shown as a tab of a detail and bound to the data of the tab's owner: SqlObjekt names
    /// its table, Nacti() reads it, CreateMapping sets up its columns. JsemVDetailu tells that the form
    /// stands in a detail tab rather than in its own window.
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

        public bool JsemVDetailu { get; set; }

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
    }
}
