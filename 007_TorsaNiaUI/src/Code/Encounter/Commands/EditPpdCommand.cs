/*
 * Carries the ImmTbInfoId of the record to edit, set once by the constructor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands
{
    public class EditPpdCommand : CommandBase
    {
        public int ImmTbInfoId { get; }
        public EditPpdCommand(int immTbInfoId)
        {
            ImmTbInfoId = immTbInfoId;
        }

    }
}
