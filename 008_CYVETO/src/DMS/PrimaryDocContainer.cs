using System;

namespace CYVETO.DMS
{
    /// <summary>
    /// The ELO folder of a main document (GenericDocContainer and the agendas' own folders): the record it belongs to
    /// and whether its main document was removed.
    /// </summary>
    [Serializable]
    public abstract class PrimaryDocContainer : BaseDocContainer
    {
        /// <summary>Name of the record the folder belongs to, as the DMS forms show it.</summary>
        public string EntityName { get; set; }

        public bool JeSmazanHlavniDokument { get; set; }
    }
}
