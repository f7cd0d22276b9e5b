using System;

namespace CYVETO.Prizpusobeni
{
    public partial class CYVETOAplication
    {
        // Raised when the configuration of the database connections (CYVETODb.config.xml)
        // was read again.
        public event EventHandler DBConfigChanged;

        public void RaiseDBConfigChanged()
        {
            if (DBConfigChanged != null)
                DBConfigChanged(this, EventArgs.Empty);
        }
    }
}
