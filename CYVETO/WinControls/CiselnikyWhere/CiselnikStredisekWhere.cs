/*
 * Centre filter built on ObecnyCiselnikWhere, with a CiselnikStredisko lookup as both the "from"
 * and "to" field. Both lookups get Vsechny set to true, and the string constructor and Modul apply
 * the same setting to both.
 */
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Zpusob nastaveni where klauzule pro strediska
    /// </summary>
    public class CiselnikStredisekWhere : ObecnyCiselnikWhere
    {
        public CiselnikStredisekWhere()
            : base(new CYVETO.WinControls.Ciselniky.CiselnikStredisko(), new CYVETO.WinControls.Ciselniky.CiselnikStredisko())
        {
            ((CYVETO.WinControls.Ciselniky.CiselnikStredisko)txtDo).Vsechny = true;
            ((CYVETO.WinControls.Ciselniky.CiselnikStredisko)txtOd).Vsechny = true;
        }
       

        public CiselnikStredisekWhere(string procedura)
            : this()
        {
            ((CYVETO.WinControls.Ciselniky.CiselnikStredisko)txtOd).NastavSqlObjectName(procedura);
            ((CYVETO.WinControls.Ciselniky.CiselnikStredisko)txtDo).NastavSqlObjectName(procedura);
        }

        public void Modul(string modul)
        {
            ((CYVETO.WinControls.Ciselniky.CiselnikStredisko)txtOd).Modul = modul; 
            ((CYVETO.WinControls.Ciselniky.CiselnikStredisko)txtDo).Modul = modul; 
        }

        /// <summary>
        /// The copy is rebuilt only from the "from" lookup's SQL object name; values and module are
        /// not copied.
        /// </summary>
        public override object Clone()
        {
           return new CiselnikStredisekWhere(((CYVETO.WinControls.Ciselniky.CiselnikStredisko)txtOd).GetSqlObjectName());
        }
        
    }
}
