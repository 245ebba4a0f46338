/*
 * Builds the error for a save that lost a concurrency check, naming the entity type and its
 * UpdateUser; ResponseErrorHelper refreshes the entity first, so that user reflects the newer row.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;

namespace TorsaNia.Common.BLL.ResponseError
{
    public class EditConflictConcurrency : ResponseErrorBase
    {
        public EditConflictConcurrency(EntityBase entity)
        {
            Message = "Cannot save.  " + entity.ObjectTypeFriendlyName + " was updated by " + entity.UpdateUser + " prior to your save.";
            EntityName = EntityNameHelper.GetAPIName(entity);
        }

        public string Message { get; }
        public string EntityName { get; }
    }
}
