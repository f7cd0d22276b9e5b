using System;
using CYVETO.MileRio;

namespace CYVETO.MileRio
{
  /// <summary>
  /// Definice organizace
  /// - použití znamená tu skutecnost, že ve firmě JE organizace a to tak, 
  /// že osobní cislo má 3cifry/specifická osoba je dále pojmenována s Id>999 
  /// a že 3cifry cislo osoby je na výpisech pro tisk (a jen tam) asociovano s tim se ženský jménem.
  /// Použití je v cPerson.OsobniCisloText =3-cifry CislostaText, pokud je person.Id > 999
  /// </summary>
  [Serializable]
  public class DefiniceOrganizace999Mivezo : DefiniceOrganizaceBase
  {
    /// <summary>
    /// Na kolik cifer bude osobní císlo ukládáno v DB jako striung
    /// </summary>
    public override int OsobniCisloPocetCifer
    {
      // This organisation stores a three-digit personal number instead of the default six.
      get { return 3; }
    }
  }
}
