using System;

namespace CYVETO.Prizpusobeni
{
    public partial class CYVETOAplication
    {
        /// <summary>
        /// Stromový seznam pro agendu (AgendaTreeBase). Ovládací prvek stromu v tomto programu není,
        /// proto stromovou agendu otevřít nelze.
        /// </summary>
        public static class TreeViewProAgendu
        {
            public static ITreeViewProAgendu GetTreeViewProAgendu(object praAgenda)
            {
                throw new NotSupportedException("Stromový seznam agendy není v této aplikaci k dispozici.");
            }
        }
    }
}
