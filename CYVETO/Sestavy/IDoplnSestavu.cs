/*
 * Declares a contract that fills in a report definition, once alone and once together with its
 * data set.
 */
using CYVETO.Sestavy;
using System.Data;

namespace CYVETO.Sestavy
{
    public interface IDoplnSestavu
    {
        void DoplnSestavu(DefiniceSestavy def);

        void DoplnSestavuPoNacteni(DefiniceSestavy def, DataSet dataSource);
    }
}
