/*
 * UI-side subclass of the shared confirm-status base model, with no members of its own.
 */
namespace TorsaNia.UI.Code.Data.Medication;

public class CompleteEPCSAuthConfirmStatusModel : CompleteEPCSAuthConfirmStatusModelBase
{
    // UI Specific
}
