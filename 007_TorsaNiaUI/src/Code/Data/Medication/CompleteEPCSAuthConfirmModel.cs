/*
 * UI-side subclass of the shared auth-confirm base model, adding no members.
 */
namespace TorsaNia.UI.Code.Data.Medication;

public class CompleteEPCSAuthConfirmModel : CompleteEPCSAuthConfirmModelBase
{
    // UI Specific
}
