/*
 * Carries no data; the dispatcher routes it by type alone to ResultPpdProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands
{
    public class ResultPpdCommand : CommandBase
    {
        public ResultPpdCommand()
        {
                
        }
    }
}
