// Stand-in for the framework's outbound referral record: the encounter it was made in.
using SelveMex.Common.BLL.Encounter;

namespace SelveMex.Common.BLL.Referral
{
    public partial class ReferralOutboundBLL
    {
        public EncounterBLL Encounter => EncounterId.HasValue ? new EntityFinder(ConnectionString).SafeLoad<EncounterBLL>(EncounterId.Value) : null;
    }
}
