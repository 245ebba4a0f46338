/*
 * Returns the scenarios visible to the current user as view models. Users with the ScenarioAdmin
 * clinical pref get the lookup-admin set from ScenarioViewSvc, and everyone else gets the regular
 * set. Both calls are keyed by the current user's id.
 */
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using SelveMex.Common.BLL.Encounter.Scenario;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Scenario;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Scenario
{
  public class ScenarioViewController : ApiController
  {
    private readonly ScenarioViewSvc scenarioViewSvc;
    private readonly IPrefMgr prefMgr;
    private readonly IHTTPResponseMaker responseMaker;
    private readonly DravivelUserBLL currentUser;

    public ScenarioViewController(
      ScenarioViewSvc scenarioViewSvc,
      IPrefMgr prefMgr,
      IHTTPResponseMaker responseMaker,
      [CurrentUser] DravivelUserBLL currentUser)
    {
      this.scenarioViewSvc = scenarioViewSvc;
      this.prefMgr = prefMgr;
      this.responseMaker = responseMaker;
      this.currentUser = currentUser;
    }

    
    [HttpGet]
    [Route("api/ScenarioView")]
    public HttpResponseMessage Get()
    {
      var dravivelUserId = currentUser.DravivelUserId.Value;
      // Which set is returned depends only on the pref. No request parameter can select the admin
      // set.
      var scenarios = prefMgr.Clinical.ScenarioAdmin
                      ? scenarioViewSvc.GetScenariosForLookupAdmin(dravivelUserId)
                      : scenarioViewSvc.GetScenarios(dravivelUserId);

      // Each scenario becomes one ScenarioViewModel, and no filtering happens in the controller.
      return responseMaker.CreateOkResponse(Request, scenarios.Select(d => new ScenarioViewModel(d)));
    }
  }
}
