/*
 * Serves the encounter HTTP API. Each action either validates its input model or loads an
 * encounter through the entity finder. It then works through the encounter service or a helper and
 * turns the outcome into an HTTP reply with the response maker. Actions that read a single
 * encounter follow one order: load it, answer not-found on null, then run CheckEntityAccess before
 * building anything, so a missing encounter yields not-found rather than forbidden. Write actions
 * check both ModelState and the model's own Validate before the service is called, and pass the
 * injected current user along with the arguments.
 */
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.Charting.HTMLRenderer;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Web.Models.Encounter;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Util.ResponseError;

namespace TorsaNia.Web.Controllers.Api.Encounter;

[PrefObjectAccess(typeof(EncounterBLL))]
public class EncounterController : ApiController
{
    #region Instances
    /// <summary>
    /// These dependencies are set once in the constructor and never reassigned. currentUser is the
    /// DravivelUserBLL injected under the CurrentUser attribute, and it feeds the access checks and
    /// the service calls.
    /// </summary>
    private readonly IEntityFinder finder;
    private readonly DravivelUserBLL currentUser;
    private readonly IHTTPResponseMaker responseMaker;
    private readonly IEncounterService encounterService;
    private readonly EncounterResponseHelper encResponseHelper;
    private readonly IAccessCheck accessCheck;
    private readonly RequiredFieldsChecker requiredFieldsChecker;
    private readonly ITimeSvc timeSvc;
    #endregion
    public EncounterController(IEntityFinder finder, [CurrentUser] DravivelUserBLL currentUser
        , IHTTPResponseMaker responseMaker, IEncounterService encounterService
        , EncounterResponseHelper encResponseHelper,IAccessCheck accessCheck
        , RequiredFieldsChecker requiredFieldsChecker,ITimeSvc timeSvc)
    {
        this.requiredFieldsChecker = requiredFieldsChecker;
        this.timeSvc = timeSvc;
        this.finder = finder;
        this.currentUser = currentUser;
        this.responseMaker = responseMaker;
        this.encounterService = encounterService;
        this.encResponseHelper = encResponseHelper;
        this.accessCheck = accessCheck;
    }
    #region Methods
    
    [HttpGet,Route("api/Encounter/LatestEncounterId/{appointmentId:int}")]
    [PrefAccess(PrefName.EncounterRead)]
    public HttpResponseMessage GetLatestEncounterId(int appointmentId)
    {
        // The search uses an empty first argument and a single equality predicate on
        // APPOINTMENT_ID. The result is counted and indexed below.
        var encounterList = finder.Search<EncounterBLL>("", new Predicate("APPOINTMENT_ID", Operator.Equal, appointmentId));
        // An appointment with no encounters is reported as a bad request, not as not-found.
        if (!encounterList.Any())
        {
            return responseMaker.CreateBadRequestResponse(Request, "No encounter found for this appointment");
        }
        // With exactly one match, its id is returned directly and the sort is skipped.
        if (encounterList.Count == 1)
        {
            return responseMaker.CreateOkResponse(Request, encounterList[0].EncounterId!.Value);
        }
        // With several matches, the highest EncounterId is taken as the latest; for example, ids
        // 7, 12 and 9 return 12.
        return responseMaker.CreateOkResponse(Request, encounterList.OrderByDescending(e => e.EncounterId).First().EncounterId!.Value);
    }

    [HttpGet,Route("api/Encounter/EnsureLatestEncounterNote/{encounterId:int}/{encounterNoteRowVersion}")]
    [PrefAccess(PrefName.EncounterRead)]
    public HttpResponseMessage EnsureLatestEncounterNote(int encounterId,string encounterNoteRowVersion)
    {
        var encounter = finder.SafeLoad<EncounterBLL>(encounterId);
        if (encounter == null)
        {
            return responseMaker.CreateNotFoundResponse<EncounterBLL>(Request, encounterId);
        }
        if (!CheckEntityAccess(encounter, out var accessResponse))
            return accessResponse!;
        // The row version arrives from the route as a string and is compared by plain string
        // equality against every note in AllNotes.
        var note = encounter.AllNotes.FirstOrDefault(n => n.RowVersion == encounterNoteRowVersion);
        if (note == null)
        {
            // No match means the caller holds an outdated note, so the reply carries the current
            // encounter model with IsLatest false. A match returns only IsLatest true.
            return responseMaker.CreateOkResponse(Request, new EnsureLatestResult
            {
                IsLatest = false,
                Encounter = encResponseHelper.NewModel(encounter, Request)
            });
        } 
        //it does exist
        return responseMaker.CreateOkResponse(Request, new EnsureLatestResult
        {
            IsLatest = true
        });
    }
    
    [HttpGet, Route("api/Encounter/DefaultFinalize/{encounterId:int}")]
    [PrefAccess(PrefName.EncounterRead)]
    public HttpResponseMessage DefaultFinalize(int encounterId)
    {
        var encounter = finder.SafeLoad<EncounterBLL>(encounterId);
        if (encounter == null)
        {
            return responseMaker.CreateNotFoundResponse<EncounterBLL>(Request, encounterId);
        }

        if (!CheckEntityAccess(encounter, out var accessResponse))
            return accessResponse!;

        // Access is verified before DefaultFinalizeForCurrentUser runs, so a forbidden user never
        // reaches it. Whatever it returns becomes the OK body.
        var result = encounter.DefaultFinalizeForCurrentUser(currentUser);
        return responseMaker.CreateOkResponse(Request,result );
    }

    [HttpGet]
    [Route("api/Encounter/NewEncounter/{patientId:int}")]
    [PrefAccess(PrefName.EncounterWrite)]
    public HttpResponseMessage GetNewEncounter(int patientId, [FromUri] bool telephoneEncounter = false)
    {
        // telephoneEncounter defaults to false when the query string omits it. GetResponse builds
        // the HTTP reply from the service result.
        return encResponseHelper.GetResponse(encounterService.GetNewEncounter(patientId, telephoneEncounter,currentUser), Request);
    }
    
    [HttpGet]
    [Route("api/Encounter/{id:int}")]
    [PrefAccess(PrefName.EncounterRead)]
    public HttpResponseMessage Get(int id)
    {
        var entity = finder.SafeLoad<EncounterBLL>(id);
        if (entity == null)
        {
            return responseMaker.CreateNotFoundResponse<EncounterBLL>(Request, id);
        }    
        // The out response is set only when access is denied; the null-forgiving return relies on
        // that.
        if(!CheckEntityAccess(entity, out var response))
            return response!; 
        return responseMaker.CreateOkResponse(Request,encResponseHelper.NewModel(entity,Request)); 
    }
    
    [HttpPost]
    [Route("api/Encounter")]
    [PrefAccess(PrefName.EncounterWrite)]
    public HttpResponseMessage Post(AddEncounterModel model)
    {
        // Both model binding and the model's own Validate must pass. On failure, bad request
        // returns the model and ModelState before the service is touched.
        if (!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }
        
        return encResponseHelper.GetResponse(encounterService.NewEncounter(model, currentUser), Request);
    }


    [HttpPut]
    [Route("api/Encounter")]
    [PrefAccess(PrefName.EncounterWrite)]
    public HttpResponseMessage Put(UpdateEncounterModel model)
    {

        if (!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }
        return encResponseHelper.GetResponse(encounterService.UpdateEncounter(model, currentUser), Request);
    }

    [HttpPut]
    [Route("api/Encounter/UpdateChartNoteNote")]

    public HttpResponseMessage UpdateChartNoteNote(UpdateChartNoteNoteModel model)
    {
        if (!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }

        // ToUpdateArg converts the web model into the service argument, and the service result is
        // wrapped by GetResponse like the other writes.
        return encResponseHelper.GetResponse(encounterService.UpdateChartNoteNote(model.ToUpdateArg(), currentUser), Request);
    }
    
    [HttpPut]
    [Route("api/Encounter/AddendChartNoteNote")]
    public HttpResponseMessage AddendChartNoteNote(AddendChartNoteNoteModel model)
    {
        if (!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }
        return  encResponseHelper.GetResponse(encounterService.AddendChartNoteNote(model.ToUpdateArg(), currentUser),Request);
    }


    [HttpPost]
    [Route("api/Encounter/Addend")]
    public HttpResponseMessage Addend(AddendumModel model)
    {
        if(!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }

        return  encResponseHelper.GetResponse(encounterService.Addend(model.ToAddendumArg(),currentUser),Request);
    }

    [HttpPost]
    [Route("api/Encounter/Addend/Inline")]
    public HttpResponseMessage InlineAddendum(MakeInlineAddendumModel model)
    {
        if (!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }

        // The addendum markup is built from the old HTML, the replacement text, the user's display
        // name and the time service's clock. The result is returned as the body with no service
        // call.
        var html = AddendumHelper.BuildInLineAddendum(model.OldHtml, model.ReplacementText, currentUser.DisplayName,
            timeSvc.Now);



        return responseMaker.CreateOkResponse(Request, html);
    }
    
    [HttpPut]
    [Route("api/Encounter/LockChartNoteNote")]
    public HttpResponseMessage LockChartNoteNote(LockChartNoteNoteModel model)
    {
        if (!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }
        return encResponseHelper.GetResponse(encounterService.LockChartNoteNote(model.ToUpdateArg(), currentUser), Request);
    }

    [HttpDelete]
    [PrefAccess(PrefName.EncounterDelete)]
    [Route("api/Encounter/{id:int}")]
    public HttpResponseMessage Delete(int id)
    {
        // GetResponseNoModel builds the reply from the delete result alone, since there is no
        // encounter model to return.
        return encResponseHelper.GetResponseNoModel(encounterService.DeleteEncounter(id,currentUser),Request);
    }

    [HttpPut]
    [PrefAccess(PrefName.AllowLockingEncounters)]
    [Route("api/Encounter/Lock/")]
    public HttpResponseMessage Locked(LockEncounterModel model)
    {
        if (!ModelState.IsValid || !model.Validate())
        {
            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }
        // ToLockArg converts the model for the service; this route is gated by
        // AllowLockingEncounters rather than the encounter write preference.
        return  encResponseHelper.GetResponse(encounterService.LockEncounter(model.ToLockArg(), currentUser), Request);
    }

    [HttpGet]
    [Route("api/Encounter/{id:int}/RequiredFields")]
    [PrefAccess(PrefName.EncounterRead)]
    public HttpResponseMessage RequiredFields(int id)
    {
        var entity = finder.SafeLoad<EncounterBLL>(id);
        if (entity == null)
        {
            return responseMaker.CreateNotFoundResponse<EncounterBLL>(Request, id);
        }

        if (!CheckEntityAccess(entity, out var response))
            return response!;
        // The checker's result for the loaded encounter is sent as the body.
        return responseMaker.CreateOkResponse(Request,requiredFieldsChecker.Check(entity));
    }
    
    /// <summary>
    /// Returns true with res null when RestrictedAndDivCheck passes for the encounter's patient,
    /// the current user and the encounter's division. Otherwise res holds a forbidden response
    /// naming the encounter id, and the method returns false. NonAction keeps this public helper
    /// from being routed. Each null-forgiving read throws InvalidOperationException if that id is
    /// null.
    /// </summary>
    [NonAction]
    public bool CheckEntityAccess(EncounterBLL entity, out HttpResponseMessage? res)
    {
        res = null;
        var hasAccess =
            accessCheck.RestrictedAndDivCheck(entity.PatientId!.Value, currentUser.DravivelUserId!.Value,
                entity.DivisionId!.Value);
        if(!hasAccess)
            res = responseMaker.CreateForbiddenResponse<EncounterBLL>(Request, entity.EncounterId!.Value);
        // Deriving the result from res keeps the two outputs in step.
        return res == null;
    }
    #endregion
}
