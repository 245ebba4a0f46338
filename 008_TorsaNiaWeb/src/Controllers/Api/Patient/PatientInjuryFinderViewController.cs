/*
 * Web API search over patient injury finder view rows, gated by the InjuryDraneLixDemo preference.
 * Search checks restricted access for the patient, then validates the arguments. Only after both
 * pass does it run the service search inside a transaction it opens, and return the rows wrapped
 * as PatientInjuryFinderViewModel.
 */
using System.Linq;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    [PrefObjectAccess(typeof(PatientInjuryBLL))]
    public class PatientInjuryFinderViewController : ApiController
    {
        private readonly PatientInjuryFinderViewSvc injViewSvc;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly ITransFactory transFactory;
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public PatientInjuryFinderViewController(PatientInjuryFinderViewSvc injViewSvc, IHTTPResponseMaker responseMaker, ITransFactory transFactory, IRestrictedAccessCache restrictedAccessCache)
        {
            this.injViewSvc = injViewSvc;
            this.responseMaker = responseMaker;
            this.transFactory = transFactory;
            this.restrictedAccessCache = restrictedAccessCache;
        }

        [PrefAccess(PrefName.InjuryDraneLixDemo)]
        [HttpGet]
        public System.Net.Http.HttpResponseMessage Search([FromUri]PatientInjuryFinderViewSearchArgsModel searchArgs)
        {
            // Access is checked before validation, so a refused caller gets the restricted
            // response even when the arguments are invalid.
            if (!restrictedAccessCache.CurrentUserCanAccess2(searchArgs.PatientId)) return responseMaker.CreateRestrictedAccessResponse(Request, null);


            // The bad-request response carries the search arguments back.
            if (!searchArgs.Validate()) return responseMaker.CreateBadRequestResponse(Request, searchArgs);

            // The using block disposes the transaction when the response returns or an exception
            // is thrown.
            using (TransBLL trans = transFactory.CreateTrans())
            {
                // ToList runs the search while the transaction is open; the model projection that
                // follows is lazy but reads only this list.
                var results = injViewSvc.Search(trans,searchArgs.ToArgs()).ToList();
                return responseMaker.CreateOkResponse(Request, results.Select(v => new PatientInjuryFinderViewModel(v)));
            }
        }

    }
}
