/*
 * Carries no data; the dispatcher routes it by type alone to ManageOutboundReferralsProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class ManageOutboundReferralsCommand : CommandBase
{
    public ManageOutboundReferralsCommand()
    {

    }
}
