/*
 * Answers a single GET with a search collection model built from the current user, their
 * preference manager and the collection loader. The model's constructor does the loading, and the
 * controller only wraps the result in a 200 response.
 */
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Appointment;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
    public class AppointmentFinderSearchCollectionController : ApiController
    {
        private readonly DravivelUserBLL currentUser;
        private readonly IPrefMgr prefMgr;
        private readonly AppointmentFinderSearchCollectionLoader loader;
        private readonly IHTTPResponseMaker responseMaker;

        public AppointmentFinderSearchCollectionController(
            [CurrentUser] DravivelUserBLL currentUser,
            IPrefMgr prefMgr,
            AppointmentFinderSearchCollectionLoader loader,
            IHTTPResponseMaker responseMaker)
        {
            this.currentUser = currentUser;
            this.prefMgr = prefMgr;
            this.loader = loader;
            this.responseMaker = responseMaker;
        }

        [HttpGet]
        public HttpResponseMessage Get()
        {
            // A new model is built on every request from the injected user, preference manager and
            // loader; nothing is kept on the controller between calls.
            var apptSearchCollection = new AppointmentFinderSearchCollectionModel(currentUser, prefMgr, loader);
            return responseMaker.CreateOkResponse(Request, apptSearchCollection);
        }
    }
}
