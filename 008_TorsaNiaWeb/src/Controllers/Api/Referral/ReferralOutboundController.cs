/*
 * Exposes outbound referrals over HTTP: read, create, update and delete, plus two endpoints that
 * build a prefilled referral, either from an encounter or as a copy of an existing one. Endpoints
 * that start from an existing referral follow the same order: load, 404 when null,
 * CheckEntityAccess on patient and division, then model validation. Changes are handed to
 * ReferralOutboundService, and ResponseErrorAdapter turns the service result into either an error
 * response or the mapped model. Creation is gated by encounter access instead, because there is no
 * referral to check yet. The two builder endpoints apply division default prefs, stamp both dates
 * with timeSvc.Now and call no service to store the result.
 */
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Referral;
using TorsaNia.Web.Models.Referral;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Referral
{
  public class ReferralOutboundController : ApiController
  {
    private readonly IEntityFinder finder;
    private readonly IEntityFactory entityFactory;
    private readonly IHTTPResponseMaker responseMaker;
    private readonly IAccessCheck accessCheck;
    private readonly DravivelUserBLL currentUser;
    /// <summary>
    /// Performs add, update and delete. The controller only checks access and validates before
    /// calling it.
    /// </summary>
    private readonly ReferralOutboundService referralSvc;
    private readonly ResponseErrorAdapter responseErrorAdapter;
    /// <summary>
    /// Supplies the workplace pref that decides the default referring provider for new referrals.
    /// </summary>
    private readonly IPrefMgr prefMgr;
    /// <summary>
    /// Clock used for DateIssued and ValidStartDate on newly built or copied referrals.
    /// </summary>
    private readonly ITimeSvc timeSvc;

    public ReferralOutboundController(
      IEntityFinder finder,
      IEntityFactory entityFactory,
      IHTTPResponseMaker responseMaker,
      IAccessCheck accessCheck,
      [CurrentUser]DravivelUserBLL currentUser,
      ITimeSvc timeSvc,
      ReferralOutboundService referralSvc,
      ResponseErrorAdapter responseErrorAdapter,
      IPrefMgr prefMgr)
    {
      this.finder = finder;
      this.entityFactory = entityFactory;
      this.responseMaker = responseMaker;
      this.accessCheck = accessCheck;
      this.currentUser = currentUser;
      this.timeSvc = timeSvc;
      this.referralSvc = referralSvc;
      this.responseErrorAdapter = responseErrorAdapter;
      this.prefMgr = prefMgr;
    }
    
    [PrefAccess(PrefName.patAction_ReferralOut)]
    public HttpResponseMessage Get(int id)
    {
      var entity = finder.SafeLoad<ReferralOutboundBLL>(id);
      // The null check comes before the access check, so an unknown id gives not-found rather than
      // forbidden.
      if (entity == null)
      {
        return responseMaker.CreateNotFoundResponse<ReferralOutboundBLL>(Request, id);
      }
      
      var accessResponse = CheckEntityAccess(entity);
      if (accessResponse != null)
      {
        return accessResponse;
      }
      
      return responseMaker.CreateOkResponse(Request, NewModel(entity));
    }

    [PrefAccess(PrefName.patAction_ReferralOutCreate)]
    public HttpResponseMessage Post(AddReferralOutboundModel model)
    {
      // The encounter check runs ahead of ModelState and Validate, so the caller must send
      // EncounterId; .Value on an empty nullable throws.
      if (!accessCheck.Encounter(model.EncounterId.Value, currentUser.DravivelUserId.Value, true, true)) 
      {
        return responseMaker.CreateForbiddenResponse<EncounterBLL>(Request, model.EncounterId.Value);
      }
      
      // Both the binder's ModelState and the model's own Validate must pass, and either failure
      // returns one bad-request response built from the model and ModelState.
      if (!ModelState.IsValid || !model.Validate())
      {
        return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
      }

      // NewModel is passed as a lambda, so the saved referral is mapped only if the adapter
      // invokes it.
      var res = referralSvc.AddReferral(model.ToUpdateArg(), currentUser);
      return responseErrorAdapter.ToResponseMessage(Request, res, () => NewModel(res.Referral));
    }

    [PrefAccess(PrefName.patAction_ReferralOutEdit)]
    public HttpResponseMessage Put(UpdateReferralOutboundModel model)
    {
      // The id comes from the body. Access is judged against the stored referral's current patient
      // and division, not against the incoming values.
      var entity = finder.SafeLoad<ReferralOutboundBLL>(model.ReferralOutboundId.Value);
      if (entity == null)
      {
        return responseMaker.CreateNotFoundResponse<ReferralOutboundBLL>(Request, model.ReferralOutboundId.Value);
      }
      
      var accessResponse = CheckEntityAccess(entity);
      if (accessResponse != null)
      {
        return accessResponse;
      }
      
      if (!ModelState.IsValid || !model.Validate())
      {
        return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
      }

      // Validation has already passed here, so the service receives only arguments that Validate
      // accepted.
      var res = referralSvc.UpdateReferral(model.ToUpdateArg(), currentUser);
      return responseErrorAdapter.ToResponseMessage(Request, res, () => NewModel(res.Referral));
    }

    [HttpGet]
    [PrefAccess(PrefName.patAction_ReferralOutCreate)]
    [Route("api/ReferralOutbound/newFromEncounter/{encounterId:int}")]
    public HttpResponseMessage GetNewFromEncounter([FromUri] int encounterId)
    {
      // Unlike Post, this endpoint loads the encounter first, so a missing encounter gives
      // not-found before any access check.
      var encounter = finder.SafeLoad<EncounterBLL>(encounterId);
      if (encounter == null)
      {
        return responseMaker.CreateNotFoundResponse<EncounterBLL>(Request, encounterId);
      }
      if (!accessCheck.Encounter(encounter.EncounterId.Value, currentUser.DravivelUserId.Value, true, true)) 
      {
        return responseMaker.CreateForbiddenResponse<EncounterBLL>(Request, encounter.EncounterId.Value);
      }

      var entity = entityFactory.Create<ReferralOutboundBLL>();
      // The pref decides whether the current user becomes the default referring provider on the
      // new referral.
      entity.InitRefOut(encounter, prefMgr.PatientWorkPlace.DefaultReferredByProviderToCurrentUser, currentUser, entityFactory);
      // Runs after InitRefOut, which receives the encounter, because the division is read through
      // entity.Encounter.
      entity.SetDefaultPrefs(entity.Encounter.DivisionId.Value);
      // Both dates start at the service clock's current time instead of any value taken from the
      // encounter.
      entity.DateIssued = timeSvc.Now;
      entity.ValidStartDate = timeSvc.Now;
      
      return responseMaker.CreateOkResponse(Request, NewModel(entity));
    }

    [HttpGet]
    [PrefAccess(PrefName.patAction_ReferralOutCreate)]
    [Route("api/ReferralOutbound/copy/{refOutboundId:int}")]
    public HttpResponseMessage Copy(int refOutboundId)
    {
      var entity = finder.SafeLoad<ReferralOutboundBLL>(refOutboundId);
      if (entity == null)
      {
        return responseMaker.CreateNotFoundResponse<ReferralOutboundBLL>(Request, refOutboundId);
      }
      var accessResponse = CheckEntityAccess(entity);
      if (accessResponse != null)
      {
        return accessResponse;
      }
      
      // CopyTo builds the copy through the factory. The lines after it re-apply division prefs and
      // reset both dates, so the copy does not keep the source's issue and start dates.
      var copy = ReferralOutboundBLL.CopyTo(entity, entityFactory);
      copy.SetDefaultPrefs(copy.Encounter.DivisionId.Value);
      copy.DateIssued = timeSvc.Now;
      copy.ValidStartDate = timeSvc.Now;
      
      return responseMaker.CreateOkResponse(Request, NewModel(copy));
    }

    [HttpDelete]
    [PrefAccess(PrefName.patAction_ReferralOutDel)]
    public HttpResponseMessage Delete([FromUri]DeleteReferralOutboundModel model)
    {
      // Same order as Put: load, 404 when null, access check, then validation.
      var lab = finder.SafeLoad<ReferralOutboundBLL>(model.ReferralOutboundId.Value);
      if (lab == null)
      {
        return responseMaker.CreateNotFoundResponse<ReferralOutboundBLL>(Request, model.ReferralOutboundId.Value);
      }
      
      var accessResponse = CheckEntityAccess(lab);
      if (accessResponse != null)
      {
        return accessResponse;
      }
      
      if (!ModelState.IsValid || !model.Validate())
      {
        return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
      }
      
      // Only an error is mapped through the adapter here, and no model is built on success.
      var res = referralSvc.DeleteLab(model.ToDeleteLabArg(), currentUser);

      if (res.HasError)
      {
        return responseErrorAdapter.ToResponseMessage(Request, res.Error);
      }
       
      // The null is cast to object so the generic OK call has a type to bind, giving a 200 with an
      // empty body.
      return responseMaker.CreateOkResponse(Request, (object)null);
    }

    /// <summary>
    /// Returns null when the current user may reach the referral's patient in the encounter's
    /// division, otherwise a forbidden response naming the referral.
    /// </summary>
    protected HttpResponseMessage CheckEntityAccess(ReferralOutboundBLL entity)
    {
      if (!accessCheck.RestrictedAndDivCheck(entity.PatientId.Value, currentUser.DravivelUserId.Value,
                                             entity.Encounter.DivisionId.Value))
      {
        return responseMaker.CreateForbiddenResponse<ReferralOutboundBLL>(Request, entity.ReferralOutboundId.Value);
      }
      return null;
    }

    /// <summary>
    /// Plain mapping with no extra lookups, unlike the contact controller's NewModel.
    /// </summary>
    private ReferralOutboundModel NewModel(ReferralOutboundBLL entity)
    {
      return new ReferralOutboundModel(entity);
    }
  }
}
