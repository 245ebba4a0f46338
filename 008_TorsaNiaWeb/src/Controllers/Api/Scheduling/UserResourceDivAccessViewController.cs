/*
 * Returns division access entries for resource users. The list endpoint asks the service for the
 * current user's active entries and wraps each in a view model. The second endpoint takes a user
 * id and a division id from the route, returns the service result as-is, and answers 404 only when
 * that result is null. It does not check the ids against the current user.
 */
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.User;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Scheduling
{
  public class UserResourceDivAccessViewController : ApiController
  {
    private readonly IHTTPResponseMaker responseMaker;
    private readonly DravivelUserBLL currentUser;
    private readonly UserResourceDivAccessViewSvc userResourceDivAccessViewSvc;

    public UserResourceDivAccessViewController(
      [CurrentUser] DravivelUserBLL currentUser,
      IHTTPResponseMaker responseMaker,
      UserResourceDivAccessViewSvc userResourceDivAccessViewSvc)
    {
      this.responseMaker = responseMaker;
      this.currentUser = currentUser;
      this.userResourceDivAccessViewSvc = userResourceDivAccessViewSvc;
    }

    [HttpGet]
    [Route("api/UserResourceDivAccess")]
    public HttpResponseMessage GetList()
    {
      // Scoped to the signed-in user. The service receives the whole user object, not just its id.
      var userResourceDivAccessViews = userResourceDivAccessViewSvc.GetActiveUserResourceViews(currentUser)
                                                                   .Select(x => new UserResourceDivAccessViewModel(x));
      return responseMaker.CreateOkResponse(Request, userResourceDivAccessViews);
    }
    
    [HttpGet]
    [Route("api/UserResourceDivAccess/{dravivelUserId:int}/{divisionId:int}")]
    public HttpResponseMessage GetForUser(int dravivelUserId, int divisionId)
    {
      // Unlike GetList, the result is not mapped to UserResourceDivAccessViewModel before being
      // returned.
      var userResourceDivAccessViews = userResourceDivAccessViewSvc.GetByUser(dravivelUserId, divisionId);
      if (userResourceDivAccessViews == null)
      {
        // Both ids go into the message, so user 12 and division 3 give "No Division Access found
        // for user: 12 division: 3."
        return responseMaker.CreateNotFoundResponse(Request, $"No Division Access found for user: {dravivelUserId} division: {divisionId}.");
      }
      
      return responseMaker.CreateOkResponse(Request, userResourceDivAccessViews);
    }
    
  } 
}
