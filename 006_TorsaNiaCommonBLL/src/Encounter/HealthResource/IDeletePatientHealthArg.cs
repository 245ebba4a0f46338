/*
 * Names the encounter patient-health entry to remove from an encounter note.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Encounter.HealthResource
{
    public interface IDeletePatientHealthArg : IEncounterServiceArgs
    {
        int? EncounterPatientHealthId { get; set; }
    }
}
