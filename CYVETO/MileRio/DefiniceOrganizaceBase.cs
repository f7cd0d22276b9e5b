using System;
using CYVETO.MileRio;

namespace CYVETO.MileRio
{
  /// <summary>
  /// Defaultní definice organizace
  /// - zabudováno do frameworku, aby bylo možné rychle zbudovat projekt a nemuset definici organizace implementovat ihned.
  /// </summary>
  [Serializable]
  public class DefiniceOrganizaceBase : IDefiniceOrganizace
  {
    /// <summary>
    /// Na kolik cifer bude osobní císlo ukládáno v DB jako striung
    /// </summary>
    public virtual int OsobniCisloPocetCifer
    {
      // Default length of the personal number stored as a string.
      get { return 6; }
    }
  }
}
