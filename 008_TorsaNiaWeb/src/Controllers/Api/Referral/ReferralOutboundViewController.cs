/*
 * Answers outbound referral searches for the current user, filtered by patient, encounter,
 * referral id and an active-only flag. The arguments are checked, the view service searches inside
 * a transaction, and each row becomes a ReferralOutboundViewModel.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.BLL.User;
using TorsaNia.Web.Models.Referral;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Referral
{
    public class ReferralOutboundViewController : ApiController
    {
        private readonly ReferralOutboundViewSvc refViewSvc;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly ITransFactory transFactory;
        private readonly DravivelUserBLL currentUser;

        public ReferralOutboundViewController(ReferralOutboundViewSvc refViewSvc, IHTTPResponseMaker responseMaker, ITransFactory transFactory, [SelveMex.Common.Shared.DI.CurrentUser]DravivelUserBLL currentUser)
        {
            this.refViewSvc = refViewSvc;
            this.responseMaker = responseMaker;
            this.transFactory = transFactory;
            this.currentUser = currentUser;
        }

        /// <summary>
        /// This outbound search is gated by the outbound referral access preference, the one the outbound
        /// referral itself is read under.
        /// </summary>
        [PrefAccess(PrefName.patAction_ReferralOut)]
        [HttpGet]
        public HttpResponseMessage Search([FromUri] ReferralOutboundViewSearchArgs searchArgs)
        {
            // Only the args object's own Validate decides this. On failure the bad-request
            // response carries the args and no ModelState.
            if (!searchArgs.Validate())
                return responseMaker.CreateBadRequestResponse(Request, searchArgs, null);

            // The transaction is disposed when the using block ends, after the response has been
            // built.
            using (var trans = transFactory.CreateTrans())
            {
                // ToList forces the search to complete while the transaction is open. The Select
                // that builds view models runs later over that in-memory list. DravivelUserId must
                // have a value.
                var results = refViewSvc.Search(trans, currentUser.DravivelUserId.Value, searchArgs.PatientId, searchArgs.EncounterId, searchArgs.ReferralOutboundId, searchArgs.ActiveOnly)
                                  .ToList();
                return responseMaker.CreateOkResponse(Request, results.Select(v => new ReferralOutboundViewModel(v)));
            }
        }
    }
}
