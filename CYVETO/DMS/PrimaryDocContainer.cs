using System;

namespace CYVETO.DMS
{
    /// <summary>
    /// The ELO folder of a main document (GenericDocContainer and the agendas' own folders).
    /// </summary>
    [Serializable]
    public abstract class PrimaryDocContainer : BaseDocContainer
    {
    }
}
