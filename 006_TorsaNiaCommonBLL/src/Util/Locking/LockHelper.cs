/*
 * Takes a logical lock on an entity id, then loads the entity and attaches the lock to it. Callers
 * get back either the loaded entity holding the lock, or an error with the lock released.
 * LockLoadAndVersionCheck also rejects an entity whose row version differs from the caller's.
 * LockHelperResult carries either the entity or the error.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.ORMapping;
using TorsaNia.Common.BLL.ResponseError;
using System;

namespace TorsaNia.Common.BLL.Util.Locking
{
    public class LockHelper : ILockHelper
    {
        readonly IEntityFinder finder;
        readonly ILogicalLockService lockService;
        readonly IEntityFactory entityFactory;

        public LockHelper(IEntityFinder finder,
                          ILogicalLockService lockService,
                          IEntityFactory entityFactory)
        {
            this.finder = finder;
            this.lockService = lockService;
            this.entityFactory = entityFactory;
        }

        /// <summary>
        /// Returns an error result for a held lock, a missing entity or a row version other than
        /// rowVersion; only a success keeps the lock.
        /// </summary>
        public LockHelperResult<T> LockLoadAndVersionCheck<T>(Int32 id, string rowVersion)
            where T : EntityBase
        {
            var retVal = new LockHelperResult<T>();
            LockResult lockResult = null;

            try
            {
                // A fresh instance is created only to read its friendly name and default lock type
                // before anything is loaded; DefaultLockType must have a value or .Value throws.
                var entity = entityFactory.Create<T>();
                var entityName = entity.ObjectTypeFriendlyName;

                // The lock is taken before the load, so the row-version comparison happens while
                // this caller already holds it.
                lockResult = lockService.LockAndReport(entity.DefaultLockType.Value, id);
                if (!lockResult.AcquiredLock)
                {
                    return retVal.SetError(new EditConflictLock(entity, lockResult));
                }

                entity = finder.SafeLoad<T>(id);
                if (entity == null)
                {
                    return retVal.SetError(new NotFoundError($"Unable to find {entityName} Id: {id}."));
                }

                // Attaching the lock makes the returned entity its owner; the caller must release
                // it.
                entity.CurrentLock = lockResult.LogicalLock;

                // An exact string comparison; any difference, including null against a value,
                // gives EditConflictConcurrency.
                if (entity.RowVersion != rowVersion)
                {
                    return retVal.SetError(new EditConflictConcurrency(entity));
                }

                return retVal.SetEntity(entity);
            }
            catch (Exception)
            {
                // On an exception the lock, if any was obtained, is released before rethrowing;
                // Error is still null then, so the finally block does not release it again.
                lockResult?.LogicalLock?.Release();
                throw;
            }
            finally
            {
                // Runs after each return; because every failure path goes through SetError, each
                // error result releases the lock.
                if (retVal.Error != null)
                {
                    lockResult?.LogicalLock?.Release();
                }
            }
        }

        /// <summary>
        /// Same as LockLoadAndVersionCheck without the row-version comparison.
        /// </summary>
        public LockHelperResult<T> LockAndLoad<T>(Int32 id) where T : EntityBase
        {
            var retVal = new LockHelperResult<T>();
            LockResult lockResult = null;

            try
            {
                var entity = entityFactory.Create<T>();
                var entityName = entity.ObjectTypeFriendlyName;

                lockResult = lockService.LockAndReport(entity.DefaultLockType.Value, id);
                if (!lockResult.AcquiredLock)
                {
                    return retVal.SetError(new EditConflictLock(entity, lockResult));
                }

                entity = finder.SafeLoad<T>(id);
                if (entity == null)
                {
                    return retVal.SetError(new NotFoundError($"Unable to find {entityName} Id: {id}."));
                }

                entity.CurrentLock = lockResult.LogicalLock;

                return retVal.SetEntity(entity);
            }
            catch (Exception)
            {
                lockResult?.LogicalLock?.Release();
                throw;
            }
            finally
            {
                if (retVal.Error != null)
                {
                    lockResult?.LogicalLock?.Release();
                }
            }
        }
    }

    /// <summary>
    /// Result of a lock helper call: Entity is set on success, and Error, which drives HasError, is
    /// set on failure.
    /// </summary>
    public class LockHelperResult<T> where T : EntityBase
    {
        public T Entity { get; private set; }
        public ResponseErrorBase Error { get; private set; }

        public bool HasError => Error != null;

        /// <summary>
        /// Both setters return the same instance so a method can set the result and return it in
        /// one statement.
        /// </summary>
        public LockHelperResult<T> SetEntity(T entity)
        {
            this.Entity = entity;
            return this;
        }

        public LockHelperResult<T> SetError(ResponseErrorBase error)
        {
            this.Error = error;
            return this;
        }
    }
}
