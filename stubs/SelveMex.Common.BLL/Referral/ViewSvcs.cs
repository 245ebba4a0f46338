// Stand-in for the framework's services over the referral views: a patient's inbound and outbound
// referrals as the user asking may see them.
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Referral
{
    public class ReferralInboundViewSvc : ViewSvcBase<ReferralInboundView>
    {
        public ReferralInboundViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>
        /// The inbound referrals matching the criteria given (the outside provider's names and group
        /// by their beginning), the latest first; restricted ones only for a user with global
        /// restricted access.
        /// </summary>
        public IEnumerable<ReferralInboundView> Search(TransBLL trans, int dravivelUserId, int? patientId, int? appointmentId, int? referralInboundId,
            string lastName, string firstName, string groupName, bool? activeOnly)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", patientId);
            preds.AddPredicate("APPOINTMENT_ID", appointmentId);
            preds.AddPredicate("REFERRAL_INBOUND_ID", referralInboundId);
            if (!string.IsNullOrEmpty(lastName))
                preds.AddPredicate("OUTSIDE_PROVIDER_LAST_NAME", lastName, Operator.BeginsWith);
            if (!string.IsNullOrEmpty(firstName))
                preds.AddPredicate("OUTSIDE_PROVIDER_FIRST_NAME", firstName, Operator.BeginsWith);
            if (!string.IsNullOrEmpty(groupName))
                preds.AddPredicate("GROUP_NAME", groupName, Operator.BeginsWith);
            if (activeOnly == true)
                preds.AddPredicate("ACTIVE", true);
            bool seesRestricted = EntityBase.Search<DravivelUserBLL>(trans, "", new[] { new Predicate("DRAVIVEL_USER_ID", Operator.Equal, dravivelUserId) })
                .FirstOrDefault()?.GlobalRestrictedAccess == true;
            return Search(trans, "REFERRAL_DATE DESC, REFERRAL_INBOUND_ID", preds).Where(r => seesRestricted || r.Restricted != true);
        }
    }

    public class ReferralOutboundViewSvc : ViewSvcBase<ReferralOutboundView>
    {
        public ReferralOutboundViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The outbound referrals matching the criteria given, of the divisions the user works in, the latest first.</summary>
        public IEnumerable<ReferralOutboundView> Search(TransBLL trans, int dravivelUserId, int? patientId, int? encounterId, int? referralOutboundId, bool? activeOnly)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", patientId);
            preds.AddPredicate("ENCOUNTER_ID", encounterId);
            preds.AddPredicate("REFERRAL_OUTBOUND_ID", referralOutboundId);
            if (activeOnly == true)
                preds.AddPredicate("ACTIVE", true);
            DravivelUserBLL user = EntityBase.Search<DravivelUserBLL>(trans, "", new[] { new Predicate("DRAVIVEL_USER_ID", Operator.Equal, dravivelUserId) }).Single();
            List<int> divisions = user.AccessibleDivisionIds(trans);
            return Search(trans, "DATE_ISSUED DESC, REFERRAL_OUTBOUND_ID", preds).Where(r => r.DivisionId == null || divisions.Contains(r.DivisionId.Value));
        }
    }
}
