/*
 * Lists the actions offered on the medication list, from deactivate to fill history.
 */
namespace TorsaNia.UI.Pages.Patient.Medication {

    public enum MedicationListAction {
        Deactivate,
        Delete,
        Discontinue,
        Renew,
        Fill,
        FillHistory
    }

}
