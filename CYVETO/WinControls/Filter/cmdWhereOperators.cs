using System;
using System.Collections.Generic;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Výběr operátoru filtru. Položka je popis s operátorem v závorce, např. "je rovno (=)";
    /// VratOperatorZComboBoxu vrátí operátor vybrané položky ("=", "&lt;&gt;", "between", "in", "is null", ...).
    /// </summary>
    public class cmdWhereOperators : AvComboBox
    {
        public static readonly string[] DefOperatory = { "je rovno (=)", "různé (<>)", "je větší (>)", "je menší (<)", "od - do (between)", "výčet (in)", "je prázdný (is null)", "není prázdný (is not null)" };
        public static readonly string[] DefOperatoryBezVyctu = { "je rovno (=)", "různé (<>)", "je větší (>)", "je menší (<)", "od - do (between)", "je prázdný (is null)", "není prázdný (is not null)" };

        private string[] operators = new string[0];

        public string[] Operators
        {
            get { return operators; }
            set
            {
                operators = value ?? new string[0];
                Items.Clear();
                foreach (string o in operators)
                    Items.Add(o);
                if (Items.Count > 0)
                    SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Naplní nabídku všemi operátory, nemá-li ještě žádné.
        /// </summary>
        public void SestavComboBox()
        {
            if (Items.Count == 0)
                Operators = DefOperatory;
        }

        /// <summary>
        /// Nabídne jen povolené operátory (položky nebo samotné operátory) a vybere přednastavený, je-li mezi nimi.
        /// Hodnotu k předvyplnění nastavuje prvek filtru, jehož je výběr součástí.
        /// </summary>
        public void NastavOperatory(string[] povoleneOperatory, string prednastavitOperator, string hodnotaKPredvyplneni)
        {
            List<string> povolene = new List<string>();
            foreach (string o in DefOperatory)
                foreach (string p in povoleneOperatory ?? DefOperatory)
                    if (o.Trim() == p.Trim() || VratOperator(o) == p.Trim())
                    {
                        povolene.Add(o);
                        break;
                    }
            Operators = povolene.ToArray();
            for (int i = 0; i < Items.Count; i++)
                if (VratOperator(Items[i].ToString()) == prednastavitOperator)
                    SelectedIndex = i;
        }

        public string VratOperatorZComboBoxu()
        {
            return SelectedItem == null ? "" : VratOperator(SelectedItem.ToString());
        }

        private static string VratOperator(string polozka)
        {
            int z = polozka.LastIndexOf('(');
            int k = polozka.LastIndexOf(')');
            return z < 0 || k < z ? polozka.Trim() : polozka.Substring(z + 1, k - z - 1);
        }
    }
}
