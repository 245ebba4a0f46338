/*
 * Carries the medication model to edit, fixed by the constructor because the setter is private.
 */
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter.Medications;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class EditMedCommand : CommandBase
{
    public EditMedCommand(MedicationModel med)
    {
        Med = med;
    }

    public MedicationModel Med { get; private set; }
}
