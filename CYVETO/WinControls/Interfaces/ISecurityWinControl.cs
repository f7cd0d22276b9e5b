/*
 * Declares the security members a control exposes: a string right identifier, a Pristupnosti
 * access value, a ConditionList and RefreshSecurityStatus.
 */
namespace CYVETO.WinControls.Interfaces
{
    public interface ISecurityWinControl
    {
        string GuidProPravo { get; set; }
        CYVETO.MileRio.Security.Pristupnosti Pristup { get; set; }
        CYVETO.MileRio.Security.ConditionList CondList { get; set; }
        void RefreshSecurityStatus();
    }
}
