/*
 * Serves the contacts attached to an outbound referral, through the base entity controller's
 * standard operations plus one list endpoint keyed by referral id. A contact has no access rule of
 * its own: both the list endpoint and CheckEntityAccess load the parent outbound referral. They
 * pass its patient, the current user and the referral encounter's division to
 * RestrictedAndDivCheck, and refuse with a forbidden response that names the referral. Every model
 * leaving this controller goes through NewModel, which fills in the contact type's name.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Referral;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Referral
{
  [PrefObjectAccess(typeof(ReferralContactBLL))]
  public class ReferralContactController : ApiEntityControllerBase<ReferralContactBLL, ReferralContactModel>
  {
    private readonly IAccessCheck accessCheck;
    /// <summary>
    /// The signed-in user injected through the CurrentUser attribute; only its id is used, as the
    /// user in each access check.
    /// </summary>
    private readonly DravivelUserBLL currentUser;

    public ReferralContactController(IEntityFinder finder, 
                                     IEntityFactory entityFactory, 
                                     WebApiSaveHelper saveHelper, 
                                     IHTTPResponseMaker responseMaker,
                                     IAccessCheck accessCheck,
                                     [CurrentUser]DravivelUserBLL currentUser) :
      base (finder, entityFactory, saveHelper, responseMaker)
    {
      this.accessCheck = accessCheck;
      this.currentUser = currentUser;
    }
    
    [HttpGet]
    [Route("api/ReferralContact/ListByOutRefId/{outboundReferralId:int}")]
    [PrefAccess(PrefName.patAction_ReferralContact)]
    public HttpResponseMessage ListByOutRefId([FromUri]int outboundReferralId)
    {
      // The parent referral is loaded first so access can be judged against its patient and
      // division before any contacts are read.
      var outboundReferral = finder.SafeLoad<ReferralOutboundBLL>(outboundReferralId);

      if(!accessCheck.RestrictedAndDivCheck(outboundReferral.PatientId.Value, currentUser.DravivelUserId.Value, outboundReferral.Encounter.DivisionId.Value))
      {
        return responseMaker.CreateForbiddenResponse<ReferralOutboundBLL>(Request, outboundReferralId);
      }

      // Only contacts whose REFERRAL_OUTBOUND_ID equals the route id are returned, each mapped
      // through NewModel so it carries its type name.
      var entities = finder.Search<ReferralContactBLL>(string.Empty, false, new Predicate("REFERRAL_OUTBOUND_ID", Operator.Equal, outboundReferralId));
      return responseMaker.CreateOkResponse(Request, entities.Select(x => NewModel(x)));
    }

    /// <summary>
    /// Returning null lets the base controller proceed. A non-null response is the refusal, in the
    /// same pattern ReferralOutboundController uses explicitly.
    /// </summary>
    protected override HttpResponseMessage CheckEntityAccess(ReferralContactBLL entity)
    {
      var outbound = finder.SafeLoad<ReferralOutboundBLL>(entity.ReferralOutboundId.Value);

      if(!accessCheck.RestrictedAndDivCheck(outbound.PatientId.Value, currentUser.DravivelUserId.Value, outbound.Encounter.DivisionId.Value))
      {
        // The forbidden response names the parent referral's id, not the contact's.
        return responseMaker.CreateForbiddenResponse<ReferralOutboundBLL>(Request, entity.ReferralOutboundId.Value);
      }

      return null;
    }
    
    protected override ReferralContactModel NewModel(ReferralContactBLL entity)
    {
      var model = new ReferralContactModel(entity);
      // The type name is looked up only when a type id is set. Each call makes one load, so
      // listing 5 typed contacts means 5 contact-type loads.
      if (model.ReferralContactTypeId != null)
      {
        var contactType = finder.SafeLoad<ReferralContactTypeBLL>(model.ReferralContactTypeId.Value);
        model.ReferralContactTypeName = contactType.Name;
      }
      
      return model;
    }
  }
}
