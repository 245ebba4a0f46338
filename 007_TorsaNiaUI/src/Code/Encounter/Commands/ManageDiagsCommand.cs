/*
 * Carries no data; the dispatcher routes it by type alone to ManageDiagsProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands
{
    public class ManageDiagsCommand : CommandBase
    {
        public ManageDiagsCommand()
        {

        }
    }
}
