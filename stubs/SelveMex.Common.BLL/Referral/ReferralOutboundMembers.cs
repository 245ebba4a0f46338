// Stand-in for the framework's outbound referral record: the encounter it was made in.
using System.Linq;
using SelveMex.Common.BLL.Encounter;

namespace SelveMex.Common.BLL.Referral
{
    public partial class ReferralOutboundBLL
    {
        public EncounterBLL Encounter => EncounterId.HasValue ? new EntityFinder(ConnectionString).SafeLoad<EncounterBLL>(EncounterId.Value) : null;
    }
}

namespace SelveMex.Common.BLL.Referral
{
    public partial class ReferralOutboundBLL
    {
        /// <summary>
        /// A new referral from the encounter: its patient, and referred by the current user (when the
        /// preference says so and he is a provider) or else by the encounter's provider.
        /// </summary>
        public void InitRefOut(EncounterBLL encounter, bool referredByCurrentUser, User.DravivelUserBLL currentUser, IEntityFactory factory)
        {
            EncounterId = encounter.EncounterId;
            PatientId = encounter.PatientId;
            ReferredByProvider = referredByCurrentUser && currentUser.IsProvider == true ? currentUser.DravivelUserId : encounter.ProviderId ?? encounter.ProviderOfRecordId;
            Active = true;
            Restricted = false;
        }

        /// <summary>The division's defaults of a new referral: nothing asked for, and nothing yet tracked.</summary>
        public void SetDefaultPrefs(int divisionId)
        {
            foreach (System.Reflection.PropertyInfo flag in typeof(ReferralOutboundBLL).GetProperties()
                         .Where(p => p.PropertyType == typeof(bool?) && p.Name != nameof(Active) && p.Name != nameof(Restricted) && p.GetValue(this) == null))
                flag.SetValue(this, false);
        }

        /// <summary>A new referral with the values of the one given, not yet saved.</summary>
        public static ReferralOutboundBLL CopyTo(ReferralOutboundBLL source, IEntityFactory factory)
        {
            ReferralOutboundBLL copy = factory.Create<ReferralOutboundBLL>();
            foreach (ORMapping.EntityField f in source.Map.Fields.Where(f => f != source.Map.Key && f.Property.DeclaringType != typeof(ORMapping.EntityBase)))
                f.Property.SetValue(copy, f.Get(source));
            copy.Active = true;
            return copy;
        }
    }
}
