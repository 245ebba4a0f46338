/*
 * Serves one GET endpoint that searches patient images for the current user and returns view
 * models marked with per-image edit, delete and print permissions. Invalid search arguments end
 * the request with a bad-request response before any lookup. Otherwise the image type finder is
 * used twice: its distinct image type ids narrow the search, and its effective access list sets
 * each result's permission flags.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.PatientImage;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.ModelBinding;
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.BLL.Prefs;


namespace TorsaNia.Web.Controllers.Api.PatientImage
{
    /// <summary>
    /// API controller for the patient image view methods
    /// </summary>
    [PrefAccess(PrefName.GeneralTorsaNia)]
    public class PatientImageViewController : ApiController
    {
        private readonly DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly PatientImageViewSvc patientImageViewSvc;
        private readonly ImgTypeFinder imgTypeFinder;

        public PatientImageViewController([CurrentUser] DravivelUserBLL currentUser, IHTTPResponseMaker responseMaker,
            PatientImageViewSvc patientImageViewSvc, ImgTypeFinder imgTypeFinder)
        {
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
            this.patientImageViewSvc = patientImageViewSvc;
            this.imgTypeFinder = imgTypeFinder;
        }

        /// <summary>
        /// Gets patient image view for the current user.
        /// </summary>
        /// <param name="searchArgs">The search arguments.</param>
        /// <returns>Returns a list of patient image view</returns>
        [PrefAccess(PrefName.GeneralTorsaNia)]
        [HttpGet, Route("api/PatientImageView")]
        public HttpResponseMessage Get([FromUri]PatientImageViewSearchArgs searchArgs)
        {
            if (!searchArgs.Validate())
            {
                // Returns before any image type or search call, passing the rejected arguments to
                // the bad-request response.
                return responseMaker.CreateBadRequestResponse(Request, searchArgs, null);
            }
            // Reading Value on the nullable id throws InvalidOperationException if the user has no
            // id.
            var currentUserid = currentUser.DravivelUserId.Value;
            // The type ids are turned into a list before the search, so the finder is queried once
            // here.
            var distinctImgTypeIds = imgTypeFinder.GetDistinctImgTypes(currentUserid).Select(i => i.ImgTypeId.Value).ToList();
            var patientImageView = patientImageViewSvc.Search(searchArgs.ToArgs(), currentUserid, distinctImgTypeIds);

            var imgTypeAccessList = imgTypeFinder.GetEffectiveAccess(currentUser.DravivelUserId.Value);
            // Select is lazy, so the view models are built only when the result is enumerated, not
            // at this line.
            var result = patientImageView.Select(v =>
            {
                var res = new PatientImageViewModel(v);
                // An image whose type has no access entry gets null access, so all three flags
                // fall back to false.
                var access = imgTypeAccessList.FirstOrDefault(d => d.ImgTypeId == res.ImgTypeId);
                res.CanEdit = access?.CanEdit ?? false;
                // cannot delete images that are linked to notes
                res.CanDelete = (access?.CanDelete == true) && !v.EncounterNoteId.HasValue;
                res.CanPrint = access?.CanPrint ?? false;
                return res;
            });
            return responseMaker.CreateOkResponse(Request, result);
        }
    }
}
