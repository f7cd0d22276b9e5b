/*
 * Gets a new batch identifier on the server by running the cRSPInboxDavkaNoveId data-store command
 * with sId and returning the DavkaId column of the first row it gives back.
 */
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.Exceptions;
using System.Data;

namespace CYVETO.MileRio.IISSP
{
    [ServerSide(ServerMode.ServerPortable)]
    class IISSPRisreInboxSingl : cBaseForSingl
    {
        [MethodSinglAttribute]
        public string VygenerujIdentifikatorDavky(DBGuid sId)
        {
            string vysledek = null;

            DataTable resultDataTable = CYVETODataCommunication.GetDataTableFromDataStoreVS2010
                ("cRSPInboxDavkaNoveId"
                , sId
                );

            // A null or empty result means no identifier was made, and the caller gets only a
            // message box.
            if (resultDataTable == null || resultDataTable.Rows.Count == 0)
            {
                throw new OnlyMessageBoxException("Nepodařilo se vygenerovat ID dávky");
            }

            vysledek = (string)resultDataTable.Rows[0]["DavkaId"];

            return vysledek;
        }
    }
}
