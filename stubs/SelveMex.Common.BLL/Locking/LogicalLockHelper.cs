// Stand-in for the framework's locks of things other than one record (all of a patient's allergies, say): a LOGICAL_LOCK row named by the lock type and a key.
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared.DI;

namespace SelveMex.Common.BLL.Locking
{
    /// <summary>Something whose lock a transaction can hold and give up.</summary>
    public interface ILockable
    {
        void ReleaseLock();
    }

    public class LogicalLockHelper
    {
        private readonly string connectionString;

        public LogicalLockHelper([ConnectionString] string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>Takes the lock of (lockType, key) for the current user, or reports who holds it.</summary>
        public LockResult LockAndReport(LockType lockType, int key) =>
            EntityBase.LockRow(connectionString, new CommonFieldsSetter(), lockType.ToString(), key);
    }

    /// <summary>A child collection that is locked as a whole (by its lock type and its owner's key).</summary>
    public abstract class LockedCollection<T> : BindingListCachedDelete<T>, ILockable where T : EntityBase
    {
        private readonly EntityBase owner;
        private LogicalLockBLL currentLock;

        protected LockedCollection(IEnumerable<T> items, EntityBase owner, string foreignKeyField) : base(items, owner, foreignKeyField)
        {
            this.owner = owner;
        }

        protected abstract LockType LockType { get; }

        public LockResult LockAndReport(LogicalLockHelper helper)
        {
            LockResult result = helper.LockAndReport(LockType, owner.UniqueNumber.Value);
            if (result.AcquiredLock)
                currentLock = result.LogicalLock;
            return result;
        }

        public void ReleaseLock()
        {
            currentLock?.Release();
            currentLock = null;
        }
    }
}
