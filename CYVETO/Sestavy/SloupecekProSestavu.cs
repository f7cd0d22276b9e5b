using System;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Sloupec (parametr) definice sestavy: jméno v databázi, jméno pro uživatele, číselník (sestava a třída),
    /// povinnost, zda jde do dalších parametrů, jeho parametry a další podmínka where.
    /// </summary>
    [Serializable()]
    public class SloupecekProSestavu
    {
        public SloupecekProSestavu(string jmenoVDatabazi, string uzivatelskeJmeno, string assemblyName, string className, bool povinne,
            bool doAdditionalParams, string[] parameters, string dalsiWhere)
        {
            this.JmenoVDatabazi = jmenoVDatabazi;
            this.UzivatelskeJmeno = uzivatelskeJmeno;
            this.AssemblyName = assemblyName;
            this.ClassName = className;
            this.Povinne = povinne;
            this.DoAdditionalParams = doAdditionalParams;
            this.Parameters = parameters;
            this.DalsiWhere = dalsiWhere;
        }

        public string JmenoVDatabazi { get; private set; }
        public string UzivatelskeJmeno { get; private set; }
        public string AssemblyName { get; private set; }
        public string ClassName { get; private set; }
        public bool Povinne { get; private set; }
        public bool DoAdditionalParams { get; private set; }
        public string[] Parameters { get; private set; }
        public string DalsiWhere { get; private set; }
    }
}
