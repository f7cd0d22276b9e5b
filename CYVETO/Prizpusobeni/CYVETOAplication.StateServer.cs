namespace CYVETO.Prizpusobeni
{
    public partial class CYVETOAplication
    {
        // The state server object of the application server (cActiveUsersStack.Initialize registers
        // the CYVETO.Sys.StateServer it creates).
        private object stateServerObjekt;

        /// <summary>The registered state server object (null until SetStateServerObject).</summary>
        public object StateServerObjekt
        {
            get { return stateServerObjekt; }
        }

        /// <summary>Whether a state server object is registered.</summary>
        public bool StateServerNastaven
        {
            get { return stateServerObjekt != null; }
        }

        public void SetStateServerObject(object stateServer)
        {
            stateServerObjekt = stateServer;
        }
    }
}
