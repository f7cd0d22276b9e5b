/*
 * Extends the CiselnikStredisko lookup with a fixed "ciselnik" parameter of 98, a module filter
 * taken from the running application's identifier, and a tree-view button. The tree's hierarchy is
 * built from the key column and the "cStredisko_ID" parent column. Setting cStredisko_ID_vlastnika
 * later restricts the list by parent and reloads it at once.
 */
using CYVETO.WinControls;
using System.ComponentModel;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.WinControls.Ciselniky
{
	[MDANameAttribute("CYVETOCiselniky:CiselnikFSStredisko")]
    public class CiselnikFSStredisko : CiselnikStredisko
	{
		private System.ComponentModel.Container components = null;

		public CiselnikFSStredisko()
		{
            PridejAdditionalParms("ciselnik", 98);
            // This runs after the base constructor, so it replaces the "EM" module set there. The
            // ToString result is never null, so the Modul setter also sets Vsechny to false and
            // rewrites the "modul" parameter.
            Modul = CYVETOAplication.Instance.ApplicationIdentifier.ToString();
            Aktual = true;
            AddTreeViewButtonParams param = new AddTreeViewButtonParams();
            // KeyField is set to "id" by the base constructor, but only outside design mode.
            param.Column_id = KeyField;
            param.Column_parent_id = "cStredisko_ID";
            param.UseRowFilter = true;
            param.Column_text = "proStrom";
            param.Column_imageIndexField = "ikona";
            param.Column_isSelectAllowed = "vybratelny";
            param.Width = 600;
            param.Pictures = new string[] { "\\Images\\EDS\\EDS_Kolecko.ico" };
            AddTreeViewButton(param);
		}

		/// <summary>
		/// Pro specifikaci omezeni strediska na podstrediska parent_id stredisek.
		/// </summary>
		public string cStredisko_ID_vlastnika
		{
			set
			{
				// The parameter is added before NactiRucneData, so the immediate reload already
				// filters by the given parent.
				PridejAdditionalParms("cStredisko_ID", value);
				NactiRucneData();
			}
		}
	}
}
