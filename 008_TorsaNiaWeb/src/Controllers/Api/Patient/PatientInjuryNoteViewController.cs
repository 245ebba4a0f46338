/*
 * Returns the note view rows for one patient injury. The route loads the injury and answers 404
 * when it does not exist. It then checks the current user's access to that injury's patient, and
 * only after both checks pass does it open a transaction for the view search.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    public class PatientInjuryNoteViewController : ApiController
    {
        private readonly PatientInjuryNoteViewSvc injViewSvc;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly ITransFactory transFactory;
        private readonly IEntityFinder finder;
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public PatientInjuryNoteViewController(
            PatientInjuryNoteViewSvc injViewSvc
            , IHTTPResponseMaker responseMaker
            , ITransFactory transFactory
            , IEntityFinder finder
            , IRestrictedAccessCache restrictedAccessCache
            ) {
            this.injViewSvc = injViewSvc;
            this.responseMaker = responseMaker;
            this.transFactory = transFactory;
            this.finder = finder;
            this.restrictedAccessCache = restrictedAccessCache;
        }

        [PrefAccess(PrefName.FrmEncPatient)]
        [Route("api/PatientInjuryNoteView/patientInjury/{patientInjuryId:int}")]
        [HttpGet]
        public HttpResponseMessage Search([FromUri] int patientInjuryId) {
            var patInjury = finder.SafeLoad<PatientInjuryBLL>(patientInjuryId);
            // Existence is checked before access, so an unknown id gets a not-found reply rather
            // than a restricted-access one.
            if(patInjury == null) {
                return this.responseMaker.CreateNotFoundResponse<PatientInjuryBLL>(Request, patientInjuryId);
            }

            bool canAccess = this.restrictedAccessCache.CurrentUserCanAccess2(patInjury.PatientId);
            if (!canAccess) {
                return this.responseMaker.CreateRestrictedAccessResponse(Request);
            }

            // The transaction is disposed when this block ends, including on the early return
            // below.
            using (var trans = this.transFactory.CreateTrans()) {
                // ToList reads the search results while the transaction is still open. The Select
                // that follows runs over this in-memory list, so it can be enumerated safely after
                // the transaction is gone.
                var list = this.injViewSvc.Search(trans, new PatientInjuryNoteViewSearchArgs() {
                    PatientInjuryId = patientInjuryId
                }).ToList();

                return this.responseMaker.CreateOkResponse(Request, list
                    .Select(v => new PatientInjuryNoteViewModel(v)));
            }
        }
    }
}
