/*
 * Error for an entity locked by another user. The entity constructors build a message from the
 * entity's friendly type name and the locking user, and they store the entity's API name in
 * EntityId. The lock exception and lock result overloads only supply that user name. The
 * message-only constructor leaves EntityId null.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared.Exceptions;

namespace TorsaNia.Common.BLL.ResponseError
{
    public class EditConflictLock : ResponseErrorBase
    {
        public EditConflictLock(string message)
        {
            Message = message;
        }
        public EditConflictLock(EntityBase entity, string lockingUserName)
        {
            // A null locking user is shown as "Unknown", giving a message such as "<type>
            // currently in use by Unknown."
            lockingUserName = lockingUserName ?? "Unknown";
            Message = entity.ObjectTypeFriendlyName + " currently in use by " + lockingUserName + ".";
            EntityId = EntityNameHelper.GetAPIName(entity);
        }

        public EditConflictLock(EntityBase entity, LockException le) : this(entity, le.LockingUser)
        {

        }

        public EditConflictLock(EntityBase entity, LockResult lockResult) : this(entity, lockResult.LockingUserName)
        {

        }

        public string Message { get; }
        public string EntityId { get; }
    }
}
