/*
 * Serves a GET endpoint that returns a patient's lab result detail views. Rows come from the
 * detail service and are released only if the current user passes the lab access check for every
 * row's lab. One denied lab turns the whole request into a forbidden response. Otherwise each row
 * is wrapped in a view model that shares the color helper, and the list is sorted by name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Lab;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Lab
{
    using Ninject;

    [PrefObjectAccess(typeof(LabBLL))]
    public class LabResultDetailViewController : ApiController
    {
        private readonly LabResultDetailViewSvc detailSvc;
        private readonly IAccessCheck accessCheck;
        private readonly DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;
        /// <summary>
        /// Handed to every view model built in Get.
        /// </summary>
        private readonly LabResultDetailColorHelper labResultDetailColorHelper;

        public LabResultDetailViewController(
            LabResultDetailViewSvc detailSvc,
            IPrefMgr prefMgr,
            IAccessCheck accessCheck,
            [CurrentUser] DravivelUserBLL currentUser,
            IHTTPResponseMaker responseMaker,
            LabResultDetailColorHelper labResultDetailColorHelper
            )
        {
            this.detailSvc = detailSvc;
            this.accessCheck = accessCheck;
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
            this.labResultDetailColorHelper = labResultDetailColorHelper;
        }

        [HttpGet]
        [Route("api/LabResultDetailView/{patientId}")]
        public HttpResponseMessage Get(int patientId)
        {
            List<LabResultDetailView> res = this.detailSvc.GetForPatient(patientId);
            // All stops at the first denied lab. An empty list passes, so a patient with no
            // results gets an OK response with an empty list.
            if (!res.All(e => this.accessCheck.Lab(e.LabId.Value, this.currentUser.DravivelUserId.Value, checkPrefGroup: true)))
            {
                return this.responseMaker.CreateForbiddenResponse(
                    this.Request, "You do not have access to one or more of the requested labs.");
            }

            // Sorting is descending by Name, so "Zinc" comes before "Albumin".
            return this.responseMaker.CreateOkResponse(
                this.Request, res.Select(lfv => new LabResultDetailViewModel(lfv, this.labResultDetailColorHelper)).OrderByDescending(lfv => lfv.Name));
        }

    }
}
