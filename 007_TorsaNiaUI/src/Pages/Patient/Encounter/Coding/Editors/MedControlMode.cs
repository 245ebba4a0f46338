/*
 * Names the contexts a medication control runs in, from standalone to the medication list.
 */
namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;

public enum MedControlMode {
    StandAlone,
    Encounter,
    ProblemList,
    MedicationList
}
