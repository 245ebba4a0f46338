/*
 * Names the health resource to add to an encounter note.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Encounter.HealthResource
{
    public interface IAddHealthResourceArg : IEncounterServiceArgs
    {
        int? HealthResourceId { get; set; }
    }
}
