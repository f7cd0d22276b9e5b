// Stand-in for the ISDS data-box client library (class ISDSDeliveredFiles): the files of a downloaded message.
using System;

namespace CYVETO.MileRio.ISDS
{
    [Serializable()]
    public class ISDSDeliveredFiles
    {
        private tFilesArrayDmFile[] soubory;

        public tFilesArrayDmFile[] GetDeliveredFiles()
        {
            return soubory;
        }
    }
}
