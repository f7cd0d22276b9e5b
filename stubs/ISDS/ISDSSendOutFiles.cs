// Stand-in for the ISDS data-box client library (class ISDSSendOutFiles): the attachments of an outgoing message.
using System;
using System.Collections.Generic;

namespace CYVETO.MileRio.ISDS
{
    [Serializable()]
    public class ISDSSendOutFiles
    {
        private readonly List<KeyValuePair<string, byte[]>> soubory = new List<KeyValuePair<string, byte[]>>();

        public void AddFile(string FileName, byte[] Content)
        {
            soubory.Add(new KeyValuePair<string, byte[]>(FileName, Content));
        }
    }
}
