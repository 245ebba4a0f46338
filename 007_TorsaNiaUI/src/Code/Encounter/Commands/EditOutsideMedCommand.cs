/*
 * Carries the outside medication model to edit, taken at construction and only readable
 * afterwards.
 */
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Medication;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class EditOutsideMedCommand : CommandBase
{
    public EditOutsideMedCommand(PatientOutsideMedicationModel med)
    {
        Med = med;
    }

    public PatientOutsideMedicationModel Med { get; private set; }
}
