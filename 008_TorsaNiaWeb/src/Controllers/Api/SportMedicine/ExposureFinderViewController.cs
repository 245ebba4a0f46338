/*
 * Answers exposure finder searches with read-only view results. It validates the query-string
 * arguments, passes the converted arguments to ExposureFinderViewSvc, and wraps each returned row
 * in an ExposureFinderViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.SportsMedicine;
using TorsaNia.Web.Models.SportMedicine;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using static SelveMex.Common.BLL.TaskType;

namespace TorsaNia.Web.Controllers.Api.SportMedicine {
    [PrefObjectAccess(typeof(ExposureBLL))]
    public class ExposureFinderViewController : ApiController {
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly ExposureFinderViewSvc exposureFinderViewSvc;

        public ExposureFinderViewController(
            IRestrictedAccessCache restrictedAccessCache,
            IHTTPResponseMaker responseMaker,
            ExposureFinderViewSvc exposureFinderViewSvc
        ) {
            this.restrictedAccessCache = restrictedAccessCache;
            this.responseMaker = responseMaker;
            this.exposureFinderViewSvc = exposureFinderViewSvc;
        }

        public HttpResponseMessage Get([FromUri] ExposureSearchArgs searchArgs) {
            // Failed validation returns a bad request with the search arguments echoed back, and
            // the service is not called.
            if (!searchArgs.Validate()) {
                return responseMaker.CreateBadRequestResponse(this.Request, searchArgs);
            }

            List<TaskType> taskTypes = new List<TaskType>();
            taskTypes.Add(PATIENT_UPDATE);
            taskTypes.Add(ENCOUNTER_UPDATE);
            taskTypes.Add(SM_UPDATE_PROCEDURE);
            taskTypes.Add(SM_UPDATE_EXPOSURE);
            taskTypes.Add(SM_UPDATE_INJURY);

            // Select is deferred, so each row is converted to a view model only when the sequence
            // is enumerated.
            IEnumerable<ExposureFinderViewModel> result = exposureFinderViewSvc
                .Search(searchArgs.GetArgs())
                .Select(t => new ExposureFinderViewModel(t));
            return responseMaker.CreateOkResponse(this.Request, result);
        }
    }
}
