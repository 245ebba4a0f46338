/*
 * Serves a printable report for one outbound referral in answer to an HTTP request. Process runs
 * its checks in a fixed order: the view-referrals preference, then the referraloutboundid
 * parameter, then loading the referral, then access to that record. The first check that fails
 * returns its own response and stops the request. Only when all of them pass does the factory
 * build the report, which the base class's InternalPrint streams under the name ReferralOutbound.
 * CheckAccess picks which access check to run by whether the referral has an encounter.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.UI.Report.Referrals;
using SelveMex.Common.UI.Report;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;

namespace TorsaNia.Web.Report
{
    public class ReferralOutboundAdapter : BuiltInReportAdapterBase
    {
        private readonly IEntityFinder finder;
        private readonly DravivelUserBLL currentUser;
        private readonly IAccessCheck accessCheck;
        private readonly IReportFactory reportFactory;

        public ReferralOutboundAdapter(IPrefMgr prefMgr,
                                   IHTTPResponseMaker responseMaker,
                                   IEntityFinder finder,
                                   [CurrentUser] DravivelUserBLL currentUser,
                                   IAccessCheck accessCheck,
                                   IReportFactory reportFactory) : base(prefMgr, responseMaker)
        {
            this.finder = finder;
            this.currentUser = currentUser;
            this.accessCheck = accessCheck;
            this.reportFactory = reportFactory;
        }

        public override HttpResponseMessage Process(HttpRequestMessage request)
        {
            if (!CheckPref(request, PrefName.DRAVIVELVIEWREFERRALS, out HttpResponseMessage forbiddenResponse))
                return forbiddenResponse;

            if (!ValidateParameter(request, "referraloutboundid", out int id, out HttpResponseMessage errResponse))
                return errResponse;

            // A null result means no referral has this id, so the caller gets a not-found response
            // before any access check runs.
            var ReferralOutbound = finder.SafeLoad<ReferralOutboundBLL>(id);
            if (ReferralOutbound == null)
                return responseMaker.CreateNotFoundResponse<ReferralOutboundBLL>(request, id);

            if (!CheckAccess(request, ReferralOutbound, out HttpResponseMessage forbiddenResult))
                return forbiddenResult;

            ReferralOutboundReport report = reportFactory.Create<ReferralOutboundReport>();
            // The lambda uses the loaded referral's id and writes the report into the stream s
            // that InternalPrint supplies.
            return InternalPrint((s) => report.PrintToStream(s, ReferralOutbound.ReferralOutboundId.Value), "ReferralOutbound");
        }

        private bool CheckAccess(HttpRequestMessage request, ReferralOutboundBLL referral, out HttpResponseMessage forbiddenResponse)
        {
            // Set first because an out parameter must be assigned on every path, including
            // success.
            forbiddenResponse = null;
            // With an encounter, access is judged on that encounter; without one, the restricted
            // check on the patient is used instead, so PatientId must have a value on that path.
            if (referral.EncounterId.HasValue)
            {
                if (!accessCheck.Encounter(referral.EncounterId.Value, currentUser.DravivelUserId.Value, true, true))
                {
                    forbiddenResponse = responseMaker.CreateForbiddenResponse<ReferralOutboundBLL>(request, referral.ReferralOutboundId.Value); ;
                    return false;
                }
            }
            else
            {
                if (!accessCheck.RestrictedCheck(referral.PatientId.Value, currentUser.DravivelUserId.Value))
                {
                    forbiddenResponse = responseMaker.CreateForbiddenResponse<ReferralOutboundBLL>(request, referral.ReferralOutboundId.Value); ;
                    return false;
                }
            }
            return true;
        }
    }
}
