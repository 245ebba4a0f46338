/*
 * Command carrying the patient health model to delete; the constructor requires it, but the
 * property stays nullable and settable.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;
using Data.Encounter.PatientHealth;

public class DeleteHealthResourceCommand : CommandBase
{
    public DeleteHealthResourceCommand(EncounterPatientHealthModel model)
        : base()
    {
        this.HealthResource = model;
    }

    public EncounterPatientHealthModel? HealthResource  { get; set; }
}
