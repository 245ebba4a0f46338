/*
 * Action filter that allows a request only when the named preference is true for the current
 * preference manager. Otherwise it answers forbidden with a message naming the preference's
 * display label. Several of these can stack on one target, and each checks its own preference.
 */
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared.DI;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace TorsaNia.Web.Util
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class PrefAccessAttribute : ActionFilterAttribute
    {
        public PrefAccessAttribute(PrefName prefName)
        {
            Pref = prefName;
        }

        [Injectable()]
        public IPrefMgrFactory PrefMgrFactory { get; set; }

        [Injectable()]
        public IHTTPResponseMakerFactory ResponseMakerFactory { get; set; }

        public PrefName Pref { get; }

        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            // A null or non-boolean value also fails the check.
            var hasPref = PrefMgrFactory.CreatePrefMgr().FetchPrefValue(Pref) as bool?;
            if (hasPref == true)
                return;

            var defaultMsg = "You do not have the privileges to perform the requested action.";
            var prefDisplays = (PrefDisplayAttribute[])typeof(PrefName).GetField(Pref.ToString()).GetCustomAttributes(typeof(PrefDisplayAttribute), false);
            // The label comes from the enum member's PrefDisplayAttribute and falls back to the
            // member name; only a null attribute label keeps the generic message.
            var label = prefDisplays.Length != 0 ? prefDisplays[0].Label : Pref.ToString();
            if (label != null)
                defaultMsg = "You do not have the privilege to perform the requested action.  Privilege: " + label;
            actionContext.Response = ResponseMakerFactory.CreateResponseMaker().CreateForbiddenResponse(actionContext.Request, defaultMsg);
        }
    }
}
