/*
 * Handles patient records through the paged entity controller base. It adds restricted-access
 * checks, endpoints for probing access and an endpoint for the patient picture. Single-patient
 * checks go through CheckAccessById, which returns null when the current user may see the patient
 * and a restricted-access response otherwise. List checks turn any failure into a forbidden
 * response. GetImage returns the stored picture as base64 with its media type, or a bundled
 * default image when there is no usable id or no picture.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Hosting;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.Patient;
using TorsaNia.Common.BLL.Util.Image;
using SelveMex.Common.BLL.RestrictedAccess;
using System.Drawing;
using System.Drawing.Imaging;
using SelveMex.Common.BLL.Prefs;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    /// <summary>
    /// Does CRUD for a Patient
    /// </summary>
    [PrefObjectAccess(typeof(PatientBLL))]
    public class PatientController : EvmeTra.WebAPI.Common.Controllers.ApiPagedEntityControllerBase<PatientBLL,
    PatientModel, PatientSearchArgs>
    {
        private readonly IAppAuditHelper appAuditHelper;
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public PatientController(IEntityFinder finder, IEntityFactory entityFactory, EvmeTra.WebAPI.Common.Data.WebApiSaveHelper saveHelper,
             IAppAuditHelper appAuditHelper, IRestrictedAccessCache restrictedAccessCache, IHTTPResponseMaker responseMaker)
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.appAuditHelper = appAuditHelper;
            this.restrictedAccessCache = restrictedAccessCache;
        }

        protected override HttpResponseMessage CheckEntityAccess(PatientBLL entity)
        {
            return CheckAccessById(entity.PatientId);
        }
        /// <summary>
        /// Reuses the single-entity check for each patient. Any stops at the first failure, and an
        /// empty list passes. Note that the list response is forbidden, while the single check
        /// answers with restricted access.
        /// </summary>
        protected override HttpResponseMessage CheckEntitiesAccess(IEnumerable<PatientBLL> entities)
        {
            if (entities.Any(e => CheckEntityAccess(e) != null))
                return responseMaker.CreateForbiddenResponse(this.Request, "You do not have access to one or more of the selected patients.");

            return null;
        }

        /// <summary>
        /// Returns the cache's boolean directly. A missing route id reaches the cache as null.
        /// </summary>
        [HttpGet, Route("api/patient/{patientId:int?}/canAccess")]
        public new HttpResponseMessage CanAccess(int? patientId)
        {
            var result = restrictedAccessCache.CurrentUserCanAccess2(patientId);
            return responseMaker.CreateOkResponse(Request, result);
        }

        /// <summary>
        /// Returns all the "non accessible" patients from a list of patientIds
        /// </summary>
        [HttpPost, Route("api/patient/getInaccessible")]
        public new HttpResponseMessage GetInaccessible(List<int?> patientIds)
        {
            // Null ids are skipped. Each remaining id the user cannot access is loaded so its
            // display name can be attached. For example, [1, null, 2] with only 2 restricted
            // yields a single entry for patient 2.
            var result = new List<PatientRestrictedAccessCheckModel>();
            patientIds.ForEach(id =>
            {
                if (id.HasValue)
                {
                    var hasAccess = restrictedAccessCache.CurrentUserCanAccess2(id);

                    if (!hasAccess)
                    {
                        var patient = finder.SafeLoad<PatientBLL>(id.Value);

                        result.Add(new PatientRestrictedAccessCheckModel()
                        {
                            PatientId = id,
                            DisplayName = patient.DisplayName
                        });
                    }
                }
            });

            return responseMaker.CreateOkResponse(Request, result);
        }
        private HttpResponseMessage CheckAccessById(int? patientId)
        {
            if (restrictedAccessCache.CurrentUserCanAccess2(patientId))
                return null;

            return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient.");
        }

        [Route("api/patient/{patientId:int?}/image"), PrefAccess(PrefName.PREFERENCE_ADMISSION_SCREEN)]
        [HttpGet]
        public HttpResponseMessage GetImage(int? patientId)
        {
            // A missing, zero or negative id gets the default picture tagged with patient id 0
            // instead of an error.
            if (!patientId.HasValue || patientId.Value < 1)
                return GetEmptyImage(0);
           

            // Access is checked by id before the record is loaded. The loaded entity is then
            // checked again through CheckEntityAccess, which calls back into CheckAccessById with
            // the entity's own PatientId.
            var accessError = CheckAccessById(patientId);
            if (accessError != null)
                return accessError;

            var entity = finder.SafeLoad<PatientBLL>(patientId.Value);
            var entityError = CheckEntityAccess(entity);
            if (entityError != null)
                return entityError;

            // With no stored picture the default image is returned, but it carries the real
            // patient id.
            if (entity.Picture == null)
                return GetEmptyImage((int) entity.PatientId); 

            using (var ms = new MemoryStream(entity.Picture))
            {
                // The bytes are decoded only to read their format for the media type. The response
                // sends the original stored bytes, not a re-encoded image.
                Image img = Image.FromStream(ms);

                PatientPictureModel pict = new PatientPictureModel();
                pict.PatientId = patientId;
                pict.ImageType = ImageHelper.GetMediaType(img.RawFormat);
                pict.Image = Convert.ToBase64String(entity.Picture);
                
                return responseMaker.CreateOkResponse(Request, pict);
            }
        }

        /// <summary>
        /// Reads person.jpg from the site's Content/Images folder on every call. A null mapped path
        /// ends in a generic 500 response.
        /// </summary>
        private HttpResponseMessage GetEmptyImage(int patientId)
        {
            string path = HostingEnvironment.MapPath("~/Content/Images");

            if (path == null)
                return Request.CreateErrorResponse(HttpStatusCode.InternalServerError,"Error");

            string file = Path.Combine(path, "person.jpg");
            var pict = new PatientPictureModel();
            pict.PatientId = patientId;
            pict.Image = Convert.ToBase64String(File.ReadAllBytes(file));
            // The default image's media type is fixed and is not detected from the file.
            pict.ImageType = "image/jpg";

            return responseMaker.CreateOkResponse(Request, pict);
        }
        /// <summary>
        /// Three filters are offered: last name, first name and institution. SearchHelper decides
        /// how an absent value is treated.
        /// </summary>
        protected override SelveMex.Common.Shared.Predicate[] GetPreds(PatientSearchArgs args)
        {
            var predHelper = new SelveMex.Common.Shared.Util.SearchHelper();
            predHelper.AddPredicate("LAST_NAME", args.LastName);
            predHelper.AddPredicate("FIRST_NAME", args.FirstName);
            predHelper.AddPredicate("INSTITUTIONID", args.InstitutionId);
            return predHelper.Predicates.ToArray();
        }

        protected override PatientModel NewModel(PatientBLL entity)
        {
            return new PatientModel(entity);
        }

        /// <summary>
        /// Logs a patient-accessed audit event keyed by the patient's unique number. This requires
        /// UniqueNumber to be set, because .Value is read unconditionally.
        /// </summary>
        protected override void BeforeReturnEntity(PatientBLL entity)
        {
            appAuditHelper.LogPatientEvent(AppAuditEvent.PATIENT_ACCESSED, entity.UniqueNumber.Value, "");
        }
    }
}
