/*
 * Declares PIN helper calls covering availability, the credential label, setup and update, plus a
 * PinUpdated event.
 */
namespace TorsaNia.UI.Code.User;

public interface IPinHelperSvc {

    public Task<bool> CanUsePin();

    public Task<string> GetCredentialLabel();

    public Task<bool> ShowPinSetup();

    public Task<bool> UpdatePin();

    public event Action PinUpdated;

}
