using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Lab;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Lab
{
    using Ninject;

    /// <summary>
    /// Only the controller-level LabBLL preference check applies here; there is no per-lab check.
    /// </summary>
    [PrefObjectAccess(typeof(LabBLL))]
    public class LabResultDetailViewController : ApiController
    {
        private readonly LabResultDetailViewSvc detailSvc;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly LabResultDetailColorHelper labResultDetailColorHelper;

        public LabResultDetailViewController(
            LabResultDetailViewSvc detailSvc,
            IPrefMgr prefMgr,
            IHTTPResponseMaker responseMaker,
            LabResultDetailColorHelper labResultDetailColorHelper
            )
        {
            this.detailSvc = detailSvc;
            this.responseMaker = responseMaker;
            this.labResultDetailColorHelper = labResultDetailColorHelper;
        }

        [HttpGet]
        [Route("api/LabResultDetailView/{patientId}")]
        public HttpResponseMessage Get(int patientId)
        {
            // All detail rows for one patient. They are mapped with the color helper and sorted by
            // Name descending, so Z comes before A.
            List<LabResultDetailView> res = this.detailSvc.GetForPatient(patientId);
            return this.responseMaker.CreateOkResponse(
                this.Request, res.Select(lfv => new LabResultDetailViewModel(lfv, this.labResultDetailColorHelper)).OrderByDescending(lfv => lfv.Name));
        }

    }
}
