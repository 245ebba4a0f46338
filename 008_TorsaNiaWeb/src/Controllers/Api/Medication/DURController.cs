/*
 * Runs drug utilization reviews for a patient, an outside medication, a medication or an allergy,
 * and returns the result over HTTP. Each model-based action follows the same steps: load or map
 * the entity through finderHelper and return its response early if it made one, check that the
 * model and entity patient IDs match, check the current user's restricted access to that patient,
 * copy a few fields from the model onto the entity, and run the matching DURRunner method. The
 * patient action loads by ID instead. Every action hands its runner result to GetResult, which
 * turns it into a 400 or a 200 response.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Common.BLL.FDB;
using TorsaNia.Web.Models.Allergy;
using TorsaNia.Web.Models.DUR;
using TorsaNia.Web.Models.Encounter.Medication;
using TorsaNia.Web.Models.Medication;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Medication;

public class DURController : ApiController
{
    private readonly DURRunner durRunner;
    private readonly IPrefMgr prefMgr;
    private readonly WebApiFinderHelper finderHelper;
    private readonly IRestrictedAccessCache restrictedAccessCache;
    private readonly IHTTPResponseMaker responseMaker;
    private IEntityFinder entityFinder;

    public DURController(DURRunner durRunner, IPrefMgr prefMgr, IEntityFinder entityFinder, 
        WebApiFinderHelper finderHelper, IRestrictedAccessCache restrictedAccessCache, IHTTPResponseMaker responseMaker)
    {
        this.durRunner = durRunner;
        this.prefMgr = prefMgr;
        this.entityFinder = entityFinder;
        this.finderHelper = finderHelper;
        this.restrictedAccessCache = restrictedAccessCache;
        this.responseMaker = responseMaker;
    }

    [Route("api/DUR/GetFromPatientOutsideMedicationModel")]
    [HttpGet]
    public HttpResponseMessage GetFromPatientOutsideMedicationModel([FromUri] PatientOutsideMedicationModel medModel)
    {
        // A non-null ResponseMessage means the load or map failed. That response is returned as it
        // is, and Entity is not used.
        var loadResult = finderHelper.LoadOrMap<SelveMex.Common.BLL.Medication.PatientOutsideMedicationBLL>(Request, medModel);
        if (loadResult.ResponseMessage != null)
            return loadResult.ResponseMessage;

        var medEntity = loadResult.Entity;

        // This check comes before the access check. A mismatch throws an exception instead of
        // returning a response, so no review runs and no access response is built.
        CheckModelPatientIDMatchesEntityPatientId(medModel.PatientId, medEntity.PatientId);

        // Access is checked against the entity's patient ID. The line before has already tied that
        // ID to the one in the model.
        if (!restrictedAccessCache.CurrentUserCanAccess2(loadResult.Entity.PatientId))
        {
            return responseMaker.CreateRestrictedAccessResponse(Request);
        }

        // Active and StopDate are taken from the request model, not the loaded entity, so the
        // review uses the values the caller sent. Nothing in this action saves the entity.
        medEntity.Active = medModel.Active;
        medEntity.StopDate = medModel.StopDate;

        var durRunnerResult = durRunner.GetDURResultsFromPatientOutsideMedication(medEntity);
        return GetResult(durRunnerResult);
    }

    [Route("api/DUR/GetFromPatient/{patientId:int}")]
    [HttpGet]
    public HttpResponseMessage GetFromPatient(int patientId)
    {
        // SafeLoad gives null for an unknown ID, which becomes a 404 before the access check runs.
        var patientEntity = entityFinder.SafeLoad<PatientBLL>(patientId);

        if (patientEntity == null)
            return responseMaker.CreateNotFoundResponse<PatientBLL>(Request, patientId);

        if (!restrictedAccessCache.CurrentUserCanAccess2(patientId))
        {
            return responseMaker.CreateRestrictedAccessResponse(Request);
        }

        var durRunnerResult = durRunner.GetDURResultsFromPatient(patientEntity);
        return GetResult(durRunnerResult);
    }

    [Route("api/DUR/GetFromMedicationModel")]
    [HttpGet]
    public HttpResponseMessage GetFromMedicationModel([FromUri] MedicationModel medModel)
    {
        var loadResult = finderHelper.LoadOrMap<SelveMex.Common.BLL.Medication.MedicationBLL>(Request, medModel);
        if (loadResult.ResponseMessage != null)
            return loadResult.ResponseMessage;

        var medEntity = loadResult.Entity;

        CheckModelPatientIDMatchesEntityPatientId(medModel.PatientId, medEntity.PatientId);

        if (!restrictedAccessCache.CurrentUserCanAccess2(loadResult.Entity.PatientId))
        {
            return responseMaker.CreateRestrictedAccessResponse(Request);
        }

        // Unlike the outside-medication and allergy actions, no model fields are copied onto the
        // entity here. The review runs on the entity exactly as loaded or mapped.
        var durRunnerResult = durRunner.GetDURResultsFromMedication(medEntity);
        return GetResult(durRunnerResult);
    }

    [Route("api/DUR/GetFromAllergyModel")]
    [HttpGet]
    public HttpResponseMessage GetFromAllergyModel([FromUri] PatientAllergyModel allergyModel)
    {
        var loadResult = finderHelper.LoadOrMap<SelveMex.Common.BLL.Patient.PatientAllergyBLL>(Request, allergyModel);
        if (loadResult.ResponseMessage != null)
            return loadResult.ResponseMessage;

        var allergyEntity = loadResult.Entity;
        
        CheckModelPatientIDMatchesEntityPatientId(allergyModel.PatientId, allergyEntity.PatientId);

        if (!restrictedAccessCache.CurrentUserCanAccess2(loadResult.Entity.PatientId))
        {
            return responseMaker.CreateRestrictedAccessResponse(Request);
        }
        
        // Only Active is copied from the model before the allergy review runs.
        allergyEntity.Active = allergyModel.Active;

        var durRunnerResult = durRunner.GetDURResultsFromAllergy(allergyEntity);
        return GetResult(durRunnerResult);
    }

    /// <summary>
    /// NonAction keeps this public helper from being routed as an API action.
    /// </summary>
    [NonAction]
    public HttpResponseMessage GetResult(DURRunnerResult durRunnerResult)
    {
        // Only the Failure result type becomes a 400 carrying the runner's error message. Every
        // other result type falls through to 200.
        if (durRunnerResult.ResultType == DURRunnerResultType.Failure)
        {
            return responseMaker.CreateBadRequestResponse(Request, durRunnerResult.ErrorMessage);
        }
        // The review, the three not-screened lists, the patient, and the current medication and
        // allergy are passed into the response model together with prefMgr.
        return responseMaker.CreateOkResponse(Request, new DrugUtilizationReviewModel(durRunnerResult.Review, durRunnerResult.AllergiesNotScreened, durRunnerResult.MedsNotScreened, durRunnerResult.ProblemsNotScreened, durRunnerResult.Patient, durRunnerResult.CurrentMed, durRunnerResult.CurrentAllergy, prefMgr));
    }

    /// <summary>
    /// The parameters are nullable ints. Two nulls count as a match, while a null paired with a
    /// value does not and throws.
    /// </summary>
    [NonAction]
    public void CheckModelPatientIDMatchesEntityPatientId(int? modelId, int? entityId)
    {
        // DUR's API requires a Patient ID so it is very unwise to allow a malicious user to send different Patient ID's in the model and entity
        if (modelId != entityId)
        {
            throw new SelveMex.Common.Shared.Exceptions.DravivelException("Suspicious Model Arguments");
        }
    }
}
