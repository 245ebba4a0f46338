/*
 * Names the label kinds, from Medication at 0 through Appointment at 6 in declaration order, each
 * with a Description built from a shared resource constant. Lab and Radiology reuse the same
 * resource texts as the matching InterfaceCodeDisplay members.
 */
using System.ComponentModel;
using TorsaNia.Shared.Resources;

namespace TorsaNia.UI.Code.Data;

public enum LabelType
{
    [Description($"{GlobalResources.Medication}")]
    Medication,
    [Description($"{GlobalResources.MedicationFill}")]
    MedicationFill,
    [Description($"{GlobalResources.Encounter}")]
    Encounter,
    [Description($"{GlobalResources.Lab}")]
    Lab,
    [Description($"{GlobalResources.Radiology}")]
    Radiology,
    [Description($"{GlobalResources.Patient}")]
    Patient,
    [Description($"{GlobalResources.Appointment}")]
    Appointment
}
