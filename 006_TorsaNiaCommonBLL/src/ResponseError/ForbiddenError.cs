/*
 * Error for denied access, built either from a given message or from an entity and id.
 */
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace TorsaNia.Common.BLL.ResponseError
{
    public class ForbiddenError : ResponseErrorBase
    {
        public ForbiddenError(string message)
        {
            Message = message;
        }

        public ForbiddenError(EntityBase e, int id)
        {
            ClassDescriptionAttribute attr = ClassDescriptionAttribute.GetClassDescriptionAttribute(e.GetType());
            // The class description's friendly name is preferred, and without that attribute the
            // entity name is used; with id 7 this gives "You do not have access to <name> with id:
            // 7."
            string entityFriendlyName = attr?.FriendlyName ?? e.GetEntityName();

            Message = string.Format("You do not have access to {0} with id: {1}.", entityFriendlyName, id);
        }

        public string Message { get; }
    }
}
