/*
 * Serves the current user's medication favorites through two read-only endpoints, both keyed by
 * that user's id. Each maps the service's favorites to MedicationFavoriteModel objects for the
 * response. GetAccessible keeps only favorites whose Active flag equals true. GetAllUserAndInst
 * returns the service's list without that filter.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;

using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Medication;
using EvmeTra.WebAPI.Common.Util.Http;
using SelveMex.Common.Shared.Validation;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.AuditTrail;

namespace TorsaNia.Web.Controllers.Api.Medication
{
    public class MedicationFavoriteController : ApiController
    {
        private readonly MedicationFavoriteSvc medicationFavoriteSvc;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly DravivelUserBLL currentUser;

        public MedicationFavoriteController(
            MedicationFavoriteSvc medicationFavoriteSvc,
            IHTTPResponseMaker responseMaker,
            [CurrentUser] DravivelUserBLL currentUser)
        {
            this.medicationFavoriteSvc = medicationFavoriteSvc;
            this.responseMaker = responseMaker;
            this.currentUser = currentUser;
        }

        [HttpGet]
        [Route("api/MedicationFavorite/GetAccessible")]
        public HttpResponseMessage GetAccessible()
        {
            // Comparing with true drops every favorite whose Active value is anything other than
            // true. The filter and the later Select are deferred LINQ and are not turned into a
            // list in this method.
            var favorites = medicationFavoriteSvc.GetAccessible(currentUser.DravivelUserId.Value).Where(mf => mf.Active == true);
            return responseMaker.CreateOkResponse(Request, favorites.Select(x => new MedicationFavoriteModel(x)));
        }

        [HttpGet]
        [Route("api/MedicationFavorite/GetAllUserAndInst")]
        public HttpResponseMessage GetAllUserAndInst()
        {
            // No Active filter is applied here, so inactive favorites returned by the service
            // reach the client.
            var favorites = medicationFavoriteSvc.GetAllUserAndInst(currentUser.DravivelUserId.Value);

            return responseMaker.CreateOkResponse(
                Request,
                favorites.Select(x => new MedicationFavoriteModel(x)));
        }
    }
}
