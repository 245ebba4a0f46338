/*
 * Serves patient injury records through the shared entity controller base and adds read-only
 * lookup routes for the injury picker. These cover body areas, parts within an area, injuries
 * within a part, injury sites by part or by injury, and injury sides. Each lookup fetches its
 * rows, mostly through PatientInjuryHelperSvc, turns them into LookupItem through ToLookupItem and
 * sorts them by description. Two POST routes pass encounter association and removal to
 * IInjuryService along with the current user, and EncounterResponseHelper builds their replies.
 * Access to a single entity is gated per patient through the restricted access cache.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Encounter.Injury;
using TorsaNia.Web.Models.Encounter.Injury;
using TorsaNia.Web.Models.Lookup;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    [PrefObjectAccess(typeof(PatientInjuryBLL))]
    public class PatientInjuryController : ApiEntityControllerBase<PatientInjuryBLL, PatientInjuryModel>
    {
        private readonly IRestrictedAccessCache restrictedAccessCache;
        /// <summary>
        /// Supplies every lookup list except the non-dranelix injury list, which is searched
        /// directly through the inherited finder.
        /// </summary>
        private readonly PatientInjuryHelperSvc helperSvc;
        /// <summary>
        /// Bound through the CurrentUser attribute and passed as the acting user to both encounter
        /// service calls.
        /// </summary>
        private readonly DravivelUserBLL currUser;
        private readonly IInjuryService injuryService;
        private readonly EncounterResponseHelper encounterResponseHelper;

        public PatientInjuryController(
            [CurrentUser] DravivelUserBLL currUser
            , IEntityFinder finder
            , IEntityFactory factory
            , WebApiSaveHelper saveHelper
            , IHTTPResponseMaker responseMaker
            , IRestrictedAccessCache restrictedAccessCache
            , PatientInjuryHelperSvc helperSvc
            , IInjuryService injuryService
            , EncounterResponseHelper encounterResponseHelper
            ) : base(finder, factory, saveHelper, responseMaker) {
            this.restrictedAccessCache = restrictedAccessCache;
            this.helperSvc = helperSvc;
            this.currUser = currUser;
            this.injuryService = injuryService;
            this.encounterResponseHelper = encounterResponseHelper;
        }

        /// <summary>
        /// idToInclude is an optional trailing route segment, so when it is omitted it binds to
        /// null. It is forwarded unchanged to the helper, as on the other lookup routes.
        /// </summary>
        [HttpGet]
        [Route("api/PatientInjury/BodyAreaLookups/{isDranelix:bool}/{idToInclude:int?}")]
        [PrefAccess(PrefName.FrmEncPatient)]
        public HttpResponseMessage GetDraneLixBodyAreas(bool isDranelix, int? idToInclude = null) {
            var bodyAreas = helperSvc.GetDraneLixBodyAreas(isDranelix, idToInclude);

            // OrderBy is stable, so items with equal descriptions keep the order the helper
            // returned them in.
            return this.responseMaker.CreateOkResponse(Request, bodyAreas
                .Select(x => ToLookupItem(x.Active, x.Name, x.BodyAreaId, x.RowVersion))
                .OrderBy(i => i.Description)
            );
        }

        /// <summary>
        /// bodyAreaId is a required segment here; only idToInclude may be left off the URL.
        /// </summary>
        [HttpGet]
        [Route("api/PatientInjury/BodyPartLookups/{isDranelix:bool}/{bodyAreaId:int}/{idToInclude:int?}")]
        [PrefAccess(PrefName.FrmEncPatient)]
        public HttpResponseMessage GetDraneLixBodyParts(bool isDranelix, int bodyAreaId, int? idToInclude = null) {
            var bodyParts = helperSvc.GetDraneLixBodyParts(isDranelix, bodyAreaId, idToInclude);

            return this.responseMaker.CreateOkResponse(Request, bodyParts
                .Select(x => ToLookupItem(x.Active, x.Name, x.BodyPartId, x.RowVersion))
                .OrderBy(i => i.Description)
            );
        }

        [HttpGet]
        [Route("api/PatientInjury/InjuryLookups/{isDranelix:bool}/{bodyPartId:int}/{idToInclude:int?}")]
        [PrefAccess(PrefName.FrmEncPatient)]
        public HttpResponseMessage GetDraneLixInjuries(bool isDranelix, int bodyPartId, int? idToInclude = null) {
            // When not dranelix, every injury under the body part is a candidate. Inactive ones are
            // dropped unless their id equals idToInclude, so a record that still points at a
            // retired injury can show its current value.
            if (!isDranelix) {
                //non dranelix, so load all injuries that match the bodyPart
                var cond = new Predicate("BODY_PART_ID", Operator.EqualTo, bodyPartId);
                // One equality predicate on BODY_PART_ID with an empty first argument; the result
                // is a list, so RemoveAll can filter it in place.
                var list = this.finder.Search<InjuryBLL>("", cond);
                // Example with idToInclude = 5: an inactive injury 5 stays, an inactive injury 7
                // is dropped, and all active ones stay. Active == null counts as inactive. When
                // idToInclude is null, every inactive row with an id is dropped.
                list.RemoveAll(x => x.InjuryId != idToInclude && x.Active != true); // re-include the one passed from frontend

                return this.responseMaker.CreateOkResponse(Request, list
                    .Select(i => this.ToLookupItem(i.Active, i.Name, i.InjuryId, i.RowVersion))
                    .OrderBy(i => i.Description)
                );
            }

            //dranelix
            var bodyPart = finder.SafeLoad<BodyPartBLL>(bodyPartId);//get body part
            // The dranelix path needs the body part's dranelix code, so a part without one gets a
            // 400 rather than an empty list.
            if (!bodyPart.DranelixCode.HasValue) {
                return this.responseMaker.CreateBadRequestResponse(Request, "The bodyPart dranelix code is null");
            }

            // The helper receives the loaded part rather than its id, after the check above has
            // made sure it has a dranelix code.
            var injuries = helperSvc.GetDraneLixInjuries(bodyPart, idToInclude);

            return this.responseMaker.CreateOkResponse(Request, injuries
                .Select(i => this.ToLookupItem(i.Active, i.Name, i.InjuryId, i.RowVersion))
                .OrderBy(i => i.Description)
            );
        }

        [HttpGet]
        [Route("api/PatientInjury/InjurySiteLookups/forBodyPart/{bodyPartId:int}/{idToInclude:int?}")]
        [PrefAccess(PrefName.FrmEncPatient)]
        public HttpResponseMessage GetDraneLixInjurySitesForBodyPart(int bodyPartId, int? idToInclude = null) {
            // Both site routes share this helper call and differ only in which of its first two
            // arguments is null; this one passes null for the injury id.
            var sites = helperSvc.GetDraneLixInjurySites(bodyPartId, null, idToInclude);

            return this.responseMaker.CreateOkResponse(Request, sites
                .Select(x => ToLookupItem(x.Active, x.Name, x.InjurySiteId, x.RowVersion))
                .OrderBy(i => i.Description)
            );
        }

        [HttpGet]
        [Route("api/PatientInjury/InjurySiteLookups/forInjury/{injuryId:int}/{idToInclude:int?}")]
        [PrefAccess(PrefName.FrmEncPatient)]
        public HttpResponseMessage GetDraneLixInjurySitesForInjury(int injuryId, int? idToInclude = null) {
            // Mirrors the body-part route, with the body part argument null and the injury id set.
            var sites = helperSvc.GetDraneLixInjurySites(null, injuryId, idToInclude);

            return this.responseMaker.CreateOkResponse(Request, sites
                .Select(x => ToLookupItem(x.Active, x.Name, x.InjurySiteId, x.RowVersion))
                .OrderBy(i => i.Description)
            );
        }

        [HttpGet]
        [Route("api/PatientInjury/InjurySideLookups/{isDranelix:bool}/{idToInclude:int?}")]
        [PrefAccess(PrefName.FrmEncPatient)]
        public HttpResponseMessage GetDraneLixInjurySides(bool isDranelix, int? idToInclude = null) {
            // Sides have no parent in this lookup chain, so only the flag and idToInclude are
            // passed.
            var sides = helperSvc.GetDraneLixInjurySides(isDranelix, idToInclude);

            return this.responseMaker.CreateOkResponse(Request, sides
                .Select(x => ToLookupItem(x.Active, x.Name, x.InjurySideId, x.RowVersion))
                .OrderBy(i => i.Description)
            );
        }

        [HttpPost]
        [Route("api/PatientInjury/AssociateWithEncounter")]
        [PrefAccess(PrefName.FrmEncPatient)]
        public HttpResponseMessage AssociateWithEncounter(AssociateInjuryModel model) {
            // model.ToArg() converts the posted body into the service argument, and
            // EncounterResponseHelper turns the service result into the HTTP reply.
            return this.encounterResponseHelper.GetResponse(
                this.injuryService.Associate(model.ToArg(), this.currUser),
                this.Request
            );
        }

        [HttpPost]
        [Route("api/PatientInjury/RemoveFromEncounter")]
        [PrefAccess(PrefName.FrmEncPatient)]
        public HttpResponseMessage RemoveFromEncounter(RemoveInjuryModel model) {
            // Same flow as association, using the remove argument and the remove service call.
            return this.encounterResponseHelper.GetResponse(
                this.injuryService.Remove(model.ToArg(), this.currUser),
                this.Request
            );
        }

        /// <summary>
        /// Returns null when access is allowed and the restricted-access response otherwise. The
        /// check uses the injury's PatientId, so access follows the patient rather than the injury.
        /// </summary>
        protected override HttpResponseMessage CheckEntityAccess(PatientInjuryBLL entity) {
            bool canAccess = this.restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId);
            if (!canAccess) {
                return this.responseMaker.CreateRestrictedAccessResponse(Request);
            }

            return null;
        }

        protected override PatientInjuryModel NewModel(PatientInjuryBLL entity) {
            var mod = new PatientInjuryModel();
            // Copies entity values onto the new model in the ToModel direction.
            Mapper.MapAll(mod, entity, MapDirection.ToModel);

            return mod;
        }

        /// <summary>
        /// active == true turns null into false, so a row whose Active is unknown shows as
        /// inactive.
        /// </summary>
        private LookupItem ToLookupItem(bool? active, string desc, int? id, string rowVersion) {
            return new LookupItem() {
                Active = active == true,
                Description = desc,
                Id = id,
                RowVersion = rowVersion
            };
        }
    }
}
