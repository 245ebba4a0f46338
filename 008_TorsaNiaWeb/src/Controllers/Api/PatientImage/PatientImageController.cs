/*
 * Extends the paged entity controller base for patient images with two routes: one image's raw
 * bytes and the image types for the current user. Access depends on the patient. Both access-check
 * overrides ask the restricted-access cache whether the current user may see the image's patient.
 * GetImage runs the single check itself before sending bytes. A search filters by patient id
 * alone.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;
using TorsaNia.Web.Models.Lookup;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.PatientImage
{
    /// <summary>
    /// Loads, saves and deletes patient images through the base entity controller, and serves an
    /// image's stored bytes and the image types the current user may index with.
    /// </summary>
    [PrefAccess(PrefName.GeneralTorsaNia)]
    public class PatientImageController : ApiPagedEntityControllerBase<PatientImageBLL, PatientImageModel, PatientImageSearchArgsModel>
    {
        private readonly DravivelUserBLL currentUser;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly ImgTypeFinder imgTypeFinder;

        public PatientImageController([CurrentUser] DravivelUserBLL currentUser, IEntityFinder finder, IEntityFactory entityFactory,
            WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker, IRestrictedAccessCache restrictedAccessCache, ImgTypeFinder imgTypeFinder)
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.currentUser = currentUser;
            this.restrictedAccessCache = restrictedAccessCache;
            this.imgTypeFinder = imgTypeFinder;
        }

        [HttpGet]
        [Route("api/patientimage/image/{id:int}")]
        public HttpResponseMessage GetImage(int id)
        {
            // An unknown id gives a not-found response before any access check.
            var entity = finder.SafeLoad<PatientImageBLL>(id);
            if (entity == null)
                return responseMaker.CreateNotFoundResponse<PatientImageBLL>(Request, id);
            // A non-null response means access is refused and is returned as is.
            var response = CheckEntityAccess(entity);
            if (response != null)
                return response;

            // An image with no stored data is sent as an empty body, still with status OK.
            response = new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(entity.ImageData ?? new byte[0]) };
            // The bytes go out as a generic binary type, with no image format stated.
            response.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            return response;
        }

        /// <summary>
        /// The active image types the user has access to, by name; the selected type is added when
        /// missing so an image keeps showing its current type.
        /// </summary>
        [HttpGet]
        [Route("api/patientimage/ImageTypes/{selectedTypeId:int?}")]
        public HttpResponseMessage GetImageTypes(int? selectedTypeId = null)
        {
            List<ImgTypeBLL> types = imgTypeFinder.GetDistinctImgTypes(currentUser.DravivelUserId.Value);
            // Without this step, an image whose type the user can no longer index with would lose
            // its current type in the list.
            if (selectedTypeId.HasValue && types.All(t => t.ImgTypeId != selectedTypeId))
            {
                var selected = finder.SafeLoad<ImgTypeBLL>(selectedTypeId.Value);
                // An id that no longer loads is silently left out.
                if (selected != null)
                    types.Add(selected);
            }

            // Active is true only when the stored flag is true; a null flag reads as inactive.
            return responseMaker.CreateOkResponse(Request, types.Select(t => new LookupItem
            {
                Id = t.ImgTypeId,
                Description = t.Name,
                Active = t.Active == true,
                RowVersion = t.RowVersion
            }));
        }

        protected override HttpResponseMessage CheckEntityAccess(PatientImageBLL entity)
        {
            // Returning null means the image's patient is accessible.
            if (!restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
                return responseMaker.CreateRestrictedAccessResponse(Request);

            return null;
        }

        protected override HttpResponseMessage CheckEntitiesAccess(IEnumerable<PatientImageBLL> entities)
        {
            // All-or-nothing: one restricted patient refuses the whole set, and an empty set
            // passes.
            if (entities.All(i => restrictedAccessCache.CurrentUserCanAccess2(i.PatientId)))
                return null;

            return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to one or more of the requested patient images.");
        }

        protected override SelveMex.Common.Shared.Predicate[] GetPreds(PatientImageSearchArgsModel args)
        {
            var predHelper = new SearchHelper();
            // Only the patient id becomes a search predicate; other search arguments are not used
            // here.
            predHelper.AddPredicate("PATIENT_ID", args.PatientId);

            return predHelper.Predicates.ToArray();
        }

        /// <summary>
        /// Maps each loaded entity to the model the API returns.
        /// </summary>
        protected override PatientImageModel NewModel(PatientImageBLL entity)
        {
            return new PatientImageModel(entity);
        }
    }
}
