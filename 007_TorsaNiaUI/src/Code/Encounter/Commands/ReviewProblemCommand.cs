/*
 * Carries no data; the dispatcher routes it by type alone to ReviewProblemProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class ReviewProblemCommand : CommandBase
{
    public ReviewProblemCommand()
    {
        
    }
}
