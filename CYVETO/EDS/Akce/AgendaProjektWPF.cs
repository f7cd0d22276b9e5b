/*
 * Extends the generated project grid by adding the year from Base.caMain.Rok to one column header;
 * everything else is inherited.
 */
using System;
using System.Collections.Generic;

using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    public class AgendaProjektWPF : AgendaProjektWPFGen
    {
        public AgendaProjektWPF(IDefiniceAgendy agenda) 
            : base(agenda){ }

        protected override Dictionary<string, string> GetColumnMapping()
        {
            Dictionary<string, string> m = base.GetColumnMapping();
            // The base mapping has this key, so the header becomes its text, a space and the year.
            m["financovanoLetos"] = String.Format("{0} {1}",m["financovanoLetos"],Base.caMain.Rok.ToString());

            return m;
        }
        public AgendaProjektWPF(PraAgenda.NoInitializeEnum ee) : base(ee) { }

    }
}
