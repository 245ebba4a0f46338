/*
 * Returns form trees grouped into folders. Both endpoints load every form group sorted by name and
 * merge it with a set of forms through FrmItemModel.Build. The user endpoint takes the current
 * user's forms and then prunes folders left with no forms. The all-forms endpoint optionally
 * limits itself to active forms and keeps empty folders.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Forms;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Forms;
using EvmeTra.WebAPI.Common.Util.Http;
using SelveMex.Common.BLL.User;

namespace TorsaNia.Web.Controllers.Api.Form
{
    public class FormController : ApiController
    {
        private readonly DravivelUserBLL user;
        private readonly IEntityFinder finder;
        private readonly FrmBLLFinder frmBLLFinder;
        private readonly IHTTPResponseMaker responseMaker;

        public FormController([CurrentUser] DravivelUserBLL user,
            IEntityFinder finder,
            FrmBLLFinder frmBLLFinder,
            IHTTPResponseMaker responseMaker)
        {
            this.user = user;
            this.finder = finder;
            this.frmBLLFinder = frmBLLFinder;
            this.responseMaker = responseMaker;
        }

        [HttpGet]
        [Route("api/form/userforms")]
        public HttpResponseMessage GetUserForms()
        {
            var allGroups = finder.Search<FrmGroupBLL>("NAME");
            // Uses DravivelUserId.Value, so a current user without an id throws here.
            var userForms = frmBLLFinder.GetFormsByUser(true, user.DravivelUserId.Value);

            var models = FrmItemModel.Build(allGroups, userForms);
            FrmItemModel.RemoveEmptyFolders(models); // Get rid of empty folders

            return responseMaker.CreateOkResponse(Request, models);
        }

        [HttpGet]
        [Route("api/form/allforms/{includeInactive:bool}")]
        public HttpResponseMessage GetAllForms(bool includeInactive = false)
        {
            var allGroups = finder.Search<FrmGroupBLL>("NAME");

            var preds = new List<Predicate>();
            // When includeInactive is false, only forms with ACTIVE = true are returned. When it
            // is true, no predicate is added and every form comes back.
            if (!includeInactive) {
                preds.Add(new Predicate("ACTIVE", Operator.EqualTo, true));
            }

            // Forms are sorted by name before Build places them into their groups.
            var AllForms = finder.Search<FrmBLL>("NAME", preds.ToArray());
            var models = FrmItemModel.Build(allGroups, AllForms);
            return responseMaker.CreateOkResponse(Request, models);
        }
    }
}
