/*
 * Command carrying the ImmTbInfoId of the record to delete, read-only after construction.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class DeletePpdCommand : CommandBase
{
    public DeletePpdCommand(int immTbInfoId)
    {
        this.ImmTbInfoId = immTbInfoId;
    }

    public int ImmTbInfoId { get; }
}
