// Stand-in for the framework's lock service: takes the logical lock of a record named by its lock type and id.
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared.DI;

namespace SelveMex.Common.BLL.Locking
{
    public interface ILogicalLockService
    {
        /// <summary>Takes the lock of the record for the current user, or reports who holds it.</summary>
        LockResult LockAndReport(LockType lockType, int id);
    }

    public class LogicalLockService : ILogicalLockService
    {
        private readonly string connectionString;

        public LogicalLockService([ConnectionString] string connectionString)
        {
            this.connectionString = connectionString;
        }

        public LockResult LockAndReport(LockType lockType, int id)
        {
            EntityBase record = EntityBase.New(LockTypes.EntityType(lockType), connectionString);
            record.UniqueNumber = id;
            record.AcceptChanges();
            return record.LockAndReport();
        }
    }

    public partial class LogicalLockBLL
    {
        /// <summary>Gives the lock up (deletes its row).</summary>
        public void Release()
        {
            Delete();
        }
    }
}
