/*
 * Extends IDetailForm with a settable IfrmDoklad reference, a SmallBaseObject getter and public
 * entry points for the load and form-transfer steps. The load steps take a uid, a DataRow and a
 * DataDoFormuPoAkciEnum, and the before and after steps take only the enum. DataDoFormuPublic and
 * DataZFormuPublic take no arguments.
 */
using System.Data;
using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;

namespace CYVETO.XAMLControls.Interfaces
{
    public interface IusrHlavickaDokladu : IDetailForm
    {
        IfrmDoklad DokladForm { get; set; }
        SmallBaseObject GetSmallBaseProtozeBug();
        void BeforeNactiPublic(string uid, DataRow dr, DataDoFormuPoAkciEnum poAkci);
        void AfterDataZFormuPublic();
        void CreateNewBusObjectPublic(DataDoFormuPoAkciEnum poAkci);
        void NactiBussinesObjektPublic(string uid, DataRow dr, DataDoFormuPoAkciEnum poAkci);
        void BeforeDataDoFormuPublic(DataDoFormuPoAkciEnum poAkci);
        void DataDoFormuPublic();
        void AfterDataDoFormuPublic(DataDoFormuPoAkciEnum poAkci);
        void DataZFormuPublic();
    }
}
