/*
 * Action filter that lets a request through only when the current user is an administrator.
 * Otherwise it sets a forbidden response built by the response-maker factory, which stops the
 * action from running.
 */
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace TorsaNia.Web.Util
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class AdminOnlyAttribute : ActionFilterAttribute
    {
        [Injectable(), CurrentUser()]
        public ICurrentUserWrapperFactory CurrentUserWrapperFactory { get; set; }

        [Injectable()]
        public IHTTPResponseMakerFactory ResponseMakerFactory { get; set; }

        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            var user = CurrentUserWrapperFactory.CreateCurrentUserWrapper()?.CurrentUser;
            // A missing wrapper, a missing user and IsAdministrator being false all count as not
            // an administrator.
            if (user?.IsAdministrator == true)
                return;

            actionContext.Response = ResponseMakerFactory.CreateResponseMaker().CreateForbiddenResponse(actionContext.Request, "You do not have the privileges to perform the requested action.");
        }
    }
}
