/*
 * Applies a scenario to an encounter through ScenarioService for the current user. The outcome
 * comes back as a deferred-action response with notifications attached.
 */
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Encounter.Scenario;
using TorsaNia.Web.Models.Encounter.Scenario;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.NotificationMessages;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Encounter.Scenario {
	public class EncounterScenarioController : ApiController {
		private readonly DravivelUserBLL currentUser;
		private readonly IHTTPResponseMaker responseMaker;
		private readonly EncounterResponseHelper encounterResponseHelper;
		private readonly ScenarioService scenarioService;

		public EncounterScenarioController([CurrentUser] DravivelUserBLL currentUser, IHTTPResponseMaker responseMaker,
				EncounterResponseHelper encounterResponseHelper, ScenarioService scenarioService) {
			this.currentUser = currentUser;
			this.responseMaker = responseMaker;
			this.encounterResponseHelper = encounterResponseHelper;
			this.scenarioService = scenarioService;
		}

		[HttpPut]
		[PrefAccess(PrefName.SCENARIO_VIEW)]
		[Route("api/EncounterScenario/Apply")]
		public HttpResponseMessage Apply(ApplyScenarioModel model) {
			// Both ModelState and the model's own Validate must pass before the model is converted
			// to an ApplyScenarioArg.
			if (!ModelState.IsValid || !model.Validate()) {
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}
			ApplyScenarioResponse res = scenarioService.Apply(model.ToApplyScenarioArg(), currentUser);
			// The same ApplyScenarioResponse feeds both calls. It drives the deferred-action
			// response and then supplies the notifications added to that response message.
			return encounterResponseHelper.GetDeferredActionResponse(res, Request).AddNotifications(res);
		}
	}
}
