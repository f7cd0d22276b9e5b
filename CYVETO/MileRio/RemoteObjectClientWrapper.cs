using System.Collections.Generic;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Obalovaci trida RemoteObjectu, ktera je volana ze vzdaleneho klienta
    /// </summary>
    public class RemoteObjectClientWrapper<T> where T : SmallBaseObject
    {
        private T remoteObject;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public RemoteObjectClientWrapper(T remoteObject)
        {
            this.remoteObject = remoteObject;
        }


        /// <summary>
        /// nacte remote entitu s poslednimi platnymi daty na servru
        /// </summary>
        public void ClientLoad(string guid)
        {
            // The wrapper switches to the instance returned by ClientLoad, so earlier references
            // to RemoteObject go stale.
            this.remoteObject = (T)remoteObject.ClientLoad(guid);
        }

        /// <summary>
        /// Vrati remote entitu.
        /// Pozn. Pro MIVEZO klienta
        /// </summary>
        public T RemoteObject
        {
            get
            {
                return this.remoteObject;
            }
        }

        /// <summary>
        /// Vrati unikatni identifikator remou entity
        /// </summary>
        public string ID
        {
            get { return remoteObject.ID; }
        }

        /// <summary>
        /// Indetickou kopii zadanych vlastnosti entity zaklonuje
        /// </summary>
        /// <param name="_list_Property">pokud je prazdny prenasi se vsechny vlastnosti, kde je false jen tyto udane polozky</param>
        public void Clone(List<string> _list_Property)
        {
            // The clone replaces the wrapped object, and Reset is then called on it.
            remoteObject = (T)remoteObject.Clone(_list_Property);
            remoteObject.Reset();
        }
    }

}
