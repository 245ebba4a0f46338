/*
 * Class-level filter that maps the action's name to a preference check on the configured object
 * type. When that check fails, it answers forbidden with a message naming the action and the
 * type's friendly name.
 */
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace TorsaNia.Web.Util
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PrefObjectAccessAttribute : ActionFilterAttribute
    {
        public PrefObjectAccessAttribute(Type objectType)
        {
            ObjectType = objectType;
        }

        [Injectable()]
        public IPrefMgrFactory PrefMgrFactory { get; set; }

        [Injectable()]
        public IHTTPResponseMakerFactory ResponseMakerFactory { get; set; }

        public Type ObjectType { get; }


        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            bool accessAllowed = true;
            // This stays empty for unmatched action names, but those never reach the message
            // because access stays allowed.
            string actionMsg = "";

            var mgr = PrefMgrFactory.CreatePrefMgr();
            // Matching ignores case, so an action named Get or get uses CanViewObject; any other
            // name matches no case and leaves access allowed.
            switch (actionContext.ActionDescriptor.ActionName.ToUpperInvariant())
            {
                case "GET":
                    accessAllowed = mgr.CanViewObject(ObjectType);
                    actionMsg = "View";
                    break;
                case "POST":
                    accessAllowed = mgr.CanAdd(ObjectType);
                    actionMsg = "Add";
                    break;
                case "PUT":
                    accessAllowed = mgr.CanEdit(ObjectType);
                    actionMsg = "Edit";
                    break;
                case "DELETE":
                    accessAllowed = mgr.CanDelete(ObjectType);
                    actionMsg = "Delete";
                    break;
                case "AUDIT":
                    accessAllowed = mgr.CanAudit(ObjectType);
                    actionMsg = "Audit";
                    break;
            }
            if (accessAllowed)
                return;

            var defaultMsg = "You do not have the privileges to perform the requested action.";
            var classDescAttrib = ClassDescriptionAttribute.GetClassDescriptionAttribute(ObjectType);
            if (classDescAttrib != null)
                defaultMsg = "You do not have the privileges to " + actionMsg + " the " + classDescAttrib.FriendlyName + ".";
            actionContext.Response = ResponseMakerFactory.CreateResponseMaker().CreateForbiddenResponse(actionContext.Request, defaultMsg);
        }
    }
}
