/*
 * Serves vital-sign records. A single vital can be read, a blank one can be built for a patient,
 * and vitals can be added, updated or deleted through IVitalService. The read actions check access
 * before returning a VitalModel, and Get picks the check by whether the vital belongs to an
 * encounter. Writes validate the model, then pass the converted arguments and the current user to
 * the service, and EncounterResponseHelper shapes the reply.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Encounter.Vital;
using TorsaNia.Web.Models.Encounter.Vital;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;
using TorsaNia.Web.Util.ResponseError;

namespace TorsaNia.Web.Controllers.Api.Encounter.Vital;


public class VitalController :ApiController
{
    #region Instances
    private readonly DravivelUserBLL currentUser;
    private readonly IHTTPResponseMaker responseMaker;
    private readonly IVitalService vitalService;
    private readonly IEntityFinder finder;
    private readonly EncounterResponseHelper encounterResponseHelper;
    private readonly VitalFactory vitalFactory;
    private readonly IAccessCheck accessCheck;

    #endregion
    #region Methods
    public VitalController([CurrentUser] DravivelUserBLL currentUser, IVitalService vitalService, IEntityFinder finder,
        IHTTPResponseMaker responseMaker,   EncounterResponseHelper encounterResponseHelper, VitalFactory vitalFactory, 
        IAccessCheck accessCheck)

    {
        this.currentUser = currentUser;
        this.responseMaker = responseMaker;
        this.vitalService = vitalService;
        this.finder = finder;
        this.encounterResponseHelper = encounterResponseHelper;
        this.vitalFactory = vitalFactory;
        this.accessCheck = accessCheck;
    }
    [HttpGet]
    public HttpResponseMessage Get(int id)
    {
        var entity = finder.SafeLoad<VitalBLL>(id);
        if (entity == null)
        {
            return responseMaker.CreateNotFoundResponse<VitalBLL>(Request, id);
        }

        // A vital tied to an encounter is checked through the encounter's access rule, with both
        // boolean flags set to true. A vital without an encounter falls back to the restricted
        // check on its patient. Either failure returns forbidden naming the vital id.
        if (entity.EncounterId.HasValue)
        {
            if (!accessCheck.Encounter(entity.EncounterId.Value, currentUser.DravivelUserId!.Value, true, true))
            {
                return responseMaker.CreateForbiddenResponse<VitalBLL>(Request, entity.VitalId!.Value);
            }
        }
        else
        {
            if(!accessCheck.RestrictedCheck(entity.PatientId!.Value, currentUser.DravivelUserId!.Value))
                return responseMaker.CreateForbiddenResponse<VitalBLL>(Request, entity.VitalId!.Value);
        }
        return responseMaker.CreateOkResponse(Request,new VitalModel(entity)); 
    }

    [HttpGet]
    [PrefAccess(PrefName.AddVitals)]
    [Route("api/vital/new/{patientId:int}")]
    public HttpResponseMessage New(int patientId)
    {
        // The patient is checked before the factory runs. A forbidden reply names the patient id
        // under PatientBLL, because no vital exists yet.
        if(!accessCheck.RestrictedCheck(patientId, currentUser.DravivelUserId!.Value)) 
            return responseMaker.CreateForbiddenResponse<SelveMex.Common.BLL.Patient.PatientBLL>(Request, patientId);
        // The factory's vital is returned directly as a model, with no service call in this
        // action.
        var vitalBLL = vitalFactory.Create(patientId);
        return responseMaker.CreateOkResponse(Request, new VitalModel(vitalBLL));
    }
    [HttpPost]
    [PrefAccess(PrefName.AddVitals)]
    public HttpResponseMessage Post(AddVitalModel model)
    {
        if (!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }
       
        // Add, update and delete all reply through GetResponse, so even a delete answers with the
        // service result shaped by the helper.
        return encounterResponseHelper.GetResponse(vitalService.AddVital(model.ToAddVitalArg(), currentUser), Request);
    }
    [HttpPut]
    [PrefAccess(PrefName.UpdateVitals)]
    public HttpResponseMessage Put(UpdateVitalModel model)
    {
        if (!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }
        return encounterResponseHelper.GetResponse(vitalService.UpdateVital(model.ToUpdateVitalArg(), currentUser), Request);
    }

    [HttpDelete]
    [PrefAccess(PrefName.DeleteVitals)]
    public HttpResponseMessage Delete([FromUri] DeleteVitalModel model)
    {
        if (!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }
        return encounterResponseHelper.GetResponse(vitalService.DeleteVital(model.ToDeleteVitalArg(), currentUser), Request);
    }
    #endregion
}
