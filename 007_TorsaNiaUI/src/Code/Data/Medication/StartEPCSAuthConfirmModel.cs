/*
 * UI-side subclass of the shared auth-start confirm base model, adding no members.
 */
namespace TorsaNia.UI.Code.Data.Medication;

public class StartEPCSAuthConfirmModel : StartEPCSAuthConfirmModelBase
{
    // UI Specific
}
