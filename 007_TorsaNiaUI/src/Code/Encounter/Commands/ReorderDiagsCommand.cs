/*
 * Carries a ReorderDiagsModel that is assigned after construction; default! only silences the null
 * warning.
 */
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;

namespace TorsaNia.UI.Code.Encounter.Commands
{
    public class ReorderDiagsCommand : CommandBase
    {
        public ReorderDiagsModel Model { get; set; } = default!;

    }
}
