/*
 * Web API controller for patient injury events. It extends ApiEntityControllerBase, which supplies
 * the finder, factory, save helper and response maker, and adds GET endpoints gated by the
 * InjuryDraneLixDemo preference. Each endpoint loads entities through finder.SafeLoad or gets
 * lists from helperSvc, and returns results through responseMaker. Checks against the patient's
 * restricted access use restrictedAccessCache, both in GetNewFromPatientId and in the
 * CheckEntityAccess override. Sport-dependent lookup lists are turned into LookupItem or
 * ActiveEnumModel and sorted by their display text.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Util;
using TorsaNia.Web.Models;
using TorsaNia.Web.Models.Lookup;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Linq;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    /// <summary>
    /// Object-level preference access is keyed to PatientInjuryBLL, not to PatientInjuryEventBLL,
    /// the entity type this controller serves.
    /// </summary>
    [PrefObjectAccess(typeof(PatientInjuryBLL))]
    public class PatientInjuryEventController : ApiEntityControllerBase<PatientInjuryEventBLL, PatientInjuryEventModel>
    {
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly PatientInjuryEventHelperSvc helperSvc;
        /// <summary>
        /// Injected through the CurrentUser attribute; GetNewFromPatientId reads it with a
        /// null-conditional, so it allows for a null value.
        /// </summary>
        private readonly DravivelUserBLL currUser;
        /// <summary>
        /// Clock used to set the default injury date on new models.
        /// </summary>
        private readonly ITimeSvc timeSvc;

        public PatientInjuryEventController(IEntityFinder finder, IEntityFactory factory, WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker, IRestrictedAccessCache restrictedAccessCache, PatientInjuryEventHelperSvc helperSvc, [CurrentUser] DravivelUserBLL currUser, ITimeSvc timeSvc) : base(finder, factory, saveHelper, responseMaker)
        {
            this.restrictedAccessCache = restrictedAccessCache;
            this.helperSvc = helperSvc;
            this.currUser = currUser;
            this.timeSvc = timeSvc;
        }

        [HttpGet]
        [Route("api/PatientInjuryEvent/IsDranelix/{injuryEventId:int}")]
        [PrefAccess(PrefName.InjuryDraneLixDemo)]
        public System.Net.Http.HttpResponseMessage IsDranelix(int injuryEventId)
        {
            // A missing event gives a 404 naming the event id instead of an exception.
            var evn=finder.SafeLoad<PatientInjuryEventBLL>(injuryEventId);
            if (evn==null)
            {
                return responseMaker.CreateNotFoundResponse<PatientInjuryEventBLL>(Request,injuryEventId);
            }

            // The answer comes from the event's sport, not from the event, so the sport is loaded
            // as well and gets its own 404.
            var sport = finder.SafeLoad<SportBLL>(evn.SportId.Value);
            if (sport == null)
            {
                return responseMaker.CreateNotFoundResponse<SportBLL>(Request,evn.SportId.Value);
            }
            // A null DranelixFlag on the sport reads as false.
            return responseMaker.CreateOkResponse(Request, sport.DranelixFlag.GetValueOrDefault());
        }

        [HttpGet]
        [Route("api/PatientInjuryEvent/GetNew/{patientId:int}")]
        [PrefAccess(PrefName.InjuryDraneLixDemo)]
        public System.Net.Http.HttpResponseMessage GetNewFromPatientId(int patientId)
        {
            // The patient access check runs before any data is loaded or built, so a refused
            // caller gets the restricted response and no model.
            if (!this.restrictedAccessCache.CurrentUserCanAccess2(patientId))
            {
                return responseMaker.CreateRestrictedAccessResponse(Request, null);
            }

            // Builds a new, unsaved model with defaults for the client form; nothing is written
            // here.
            var newModel = new PatientInjuryEventModel();
            newModel.PatientId = patientId;
            newModel.InjuryDate = timeSvc.Now;
            // Comparing to true covers both a null user and a null or false IsProvider; only
            // providers are prefilled as the trainer.
            if (currUser?.IsProvider==true)
            {
                newModel.TrainerId = currUser.DravivelUserId;
            }

            // Only sports with Active == true count, and the sport is prefilled only when exactly
            // one remains. With two active sports, or none, SportId stays unset.
            var sports=finder.SafeLoad<PatientBLL>(patientId).AllPatientSports.Where(a => a.Active == true)
                .ToArray();
            if (sports.Length==1)
            {
                newModel.SportId= sports.First().SportId;
            }
            return responseMaker.CreateOkResponse(Request, newModel);
        }

        [HttpGet]
        [Route("api/PatientInjuryEvent/SportChangeLookups")]
        [PrefAccess(PrefName.InjuryDraneLixDemo)]
        public System.Net.Http.HttpResponseMessage GetDraneLixBodyAreas([FromUri] InjuryEventSportChangeArgs args)
        {
            // Every list below depends on this sport, so an unknown SportId ends the request with
            // a 404.
            var sport = finder.SafeLoad<SportBLL>(args.SportId);
            if (sport == null)
            {
                return responseMaker.CreateNotFoundResponse<SportBLL>(Request,args.SportId);
            }

            // Each list is built by helperSvc from the sport and the caller's current selection
            // for that field. The null-conditional means a helper that returns null gives a null
            // property, not an empty list. Enum lists are ordered by their enum description text,
            // and entity lists by Name, which becomes LookupItem.Description.
            return responseMaker.CreateOkResponse(Request, new InjuryEventSportChangeResult
            {
                Segments= helperSvc.GetListEnumBySport<DranelixInjurySegEventCode>(sport,args.CurrentSegment)?.Select(x=> new ActiveEnumModel(x.Enum ,x.Active,x.DescriptionOverride))
                    .OrderBy(i=> EnumDescConverter.GetEnumDescription((DranelixInjurySegEventCode)i.Enum)).ToList(),
                SportLocations = helperSvc.GetListGenBySport<SportLocationBLL, DranelixSportLocationCode>(args.CurrentSportLocationId, sport)
                    ?.Select(x => ToLookupItem(x.Active, x.Name, x.UniqueNumber, x.RowVersion))
                    .OrderBy(i=> i.Description)
                    .ToList(),
                SportPositions=helperSvc.GetPositionList(args.CurrentSportPositionId,sport)?.Select(x => ToLookupItem(x.Active, x.Name, x.UniqueNumber, x.RowVersion))
                    .OrderBy(i=> i.Description)
                    .ToList(),
                SportActivities=helperSvc.GetListGenBySport<SportActivityBLL, DranelixSportActivityCode>(args.CurrentSportActivityId, sport)?.Select(x=> ToLookupItem(x.Active, x.Name, x.UniqueNumber, x.RowVersion))
                    .OrderBy(i=> i.Description)
                    .ToList(),
                BasicMechanisms=helperSvc.GetListGen<MechanismBLL>(sport,args.CurrentBasicMechanismId)?.Select(x => ToLookupItem(x.Active, x.Name, x.UniqueNumber, x.RowVersion))
                    .OrderBy(i=> i.Description)
                    .ToList(),
                SpecificMechanisms=helperSvc.GetSpecificMechanismList(args.CurrentBasicMechanismId,sport,args.CurrentSpecificMechanism)?.Select(x=> new ActiveEnumModel(x.Enum,x.Active,x.DescriptionOverride))
                    .OrderBy(i=> EnumDescConverter.GetEnumDescription((DranelixInjuryMechSpecificCode)i.Enum))
                    .ToList(),
                SportSeasons=helperSvc.GetListGen<SportSeasonBLL>(sport,args.CurrentSportSeasonId)?.Select(x => ToLookupItem(x.Active, x.Name, x.UniqueNumber, x.RowVersion))
                    .OrderBy(i=> i.Description)
                    .ToList(),
                SportSurfaces=helperSvc.GetSurfaceCode(args.CurrentSportSurfaceId,sport)?.Select(x => ToLookupItem(x.Active, x.Name, x.UniqueNumber, x.RowVersion))
                    .OrderBy(i=> i.Description)
                    .ToList()
            });
        }

        [HttpGet]
        [Route("api/PatientInjuryEvent/outcomes/{currentOutcome:int?}")]
        [PrefAccess(PrefName.InjuryDraneLixDemo)]
        public System.Net.Http.HttpResponseMessage GetOutcomes([FromUri]int? currentOutcome=null)
        {
            // Unlike the sport lookups, outcomes are not re-sorted and keep helperSvc's order; a
            // null list from the helper is returned as null.
            return responseMaker.CreateOkResponse(Request, helperSvc.GetOutcomes(currentOutcome)?.Select(x=> new ActiveEnumModel(x.Enum ,x.Active,x.DescriptionOverride)).ToList());
        }

        protected override System.Net.Http.HttpResponseMessage CheckEntityAccess(PatientInjuryEventBLL entity)
        {
            // Access is judged by the event's patient, using the same rule as GetNewFromPatientId.
            if (!this.restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
            {
                return responseMaker.CreateRestrictedAccessResponse(Request, null);
            }
            // Null means access is allowed; a non-null response is the refusal.
            return null;
        }

        protected override PatientInjuryEventModel NewModel(PatientInjuryEventBLL entity)
        {
            PatientInjuryEventModel model = new PatientInjuryEventModel();
            // Copies the entity's values into the empty model in the ToModel direction.
            Mapper.MapAll(model, entity, MapDirection.ToModel);
            return model;
        }

        /// <summary>
        /// Shared projection for the entity-based lookup lists; a null active flag becomes false,
        /// while a null id stays null.
        /// </summary>
        private LookupItem ToLookupItem(bool? active, string desc, int? id, string rowVersion)
        {
            return new LookupItem
            {
                Active = active.GetValueOrDefault(),
                Description = desc,
                Id = id,
                RowVersion = rowVersion
            };
        }

    }
}
