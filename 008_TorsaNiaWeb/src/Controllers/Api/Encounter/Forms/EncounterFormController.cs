/*
 * Adds forms to encounters, deletes them, and runs form-object commands on them. All three actions
 * share one shape: validate ModelState and the model, call the matching IEncounterFormService
 * method with the current user, and build the reply with GetDeferredActionResponse. The
 * notifications from the same service result are then attached with AddNotifications. Every action
 * is gated by the AllowLockingEncounters preference rather than an encounter write preference.
 */
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Encounter.Forms;
using TorsaNia.Web.Models.Encounter.Forms;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.NotificationMessages;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;
using TorsaNia.Web.Util.ResponseError;

namespace TorsaNia.Web.Controllers.Api.Encounter.Forms;

public class EncounterFormController : ApiController
{
    #region Instances
    private readonly DravivelUserBLL currentUser;
    private readonly IHTTPResponseMaker responseMaker;
    private readonly EncounterResponseHelper encounterResponseHelper;
    private readonly IEncounterFormService encounterFormService;

    #endregion
    public EncounterFormController([CurrentUser]DravivelUserBLL currentUser, IHTTPResponseMaker responseMaker
        , EncounterResponseHelper encounterResponseHelper, IEncounterFormService encounterFormService)
    {
        this.currentUser = currentUser;
        this.responseMaker = responseMaker;
        this.encounterResponseHelper = encounterResponseHelper;
        this.encounterFormService = encounterFormService;
    }

    #region Methods

    [HttpPost]
    [PrefAccess(PrefName.AllowLockingEncounters)]
    [Route("api/EncounterForm")]
    public HttpResponseMessage AddForm(AddFormModel model)
    {
        if (!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }
        // The service result is held in a local because it is used twice: once to build the
        // response and again to copy its notifications onto that response.
        var response = encounterFormService.AddForm(model, currentUser);
        return encounterResponseHelper
            .GetDeferredActionResponse(response,Request)
            .AddNotifications(response);
    }
    [HttpPost]
    [PrefAccess(PrefName.AllowLockingEncounters)]
    [Route("api/EncounterForm/ProcessCommand")]
    public HttpResponseMessage ProcessFormObjectCommand(FormObjectCommand model)
    {
        if (!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }

        // Commands follow the same validate, call and reply path as AddForm; only the service
        // method differs.
        var response = encounterFormService.ProcessFormObjectCommand(model, currentUser);
        return encounterResponseHelper
            .GetDeferredActionResponse(response, Request)
            .AddNotifications(response);
    }

    [HttpDelete]
    [PrefAccess(PrefName.AllowLockingEncounters)]
    [Route("api/EncounterForm")]
    public HttpResponseMessage DeleteForm([FromUri] DeleteFormModel model)
    {
        if (!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }

        // Validation failure returns before the service runs, so an invalid model never reaches
        // DeleteForm.
        var response = encounterFormService.DeleteForm(model, currentUser);
        return encounterResponseHelper
            .GetDeferredActionResponse(response, Request)
            .AddNotifications(response);
    }
    #endregion
}
