// Stand-in for the framework's BLL core: transactions, the entity factory and finder, common fields.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.DAL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;

namespace SelveMex.Common.BLL
{
    public static class DB
    {
        internal static bool ThrowExceptionOnLegacyCtor { get; private set; } = true;

        /// <summary>
        /// On (the default), an entity made with its parameterless constructor outside IEntityFactory
        /// and IEntityFinder throws, since it has no connection to save with.
        /// </summary>
        public static void ToggleThrowExceptionOnLegacyCtor(bool on)
        {
            ThrowExceptionOnLegacyCtor = on;
        }
    }

    /// <summary>A business transaction over one database transaction.</summary>
    public class TransBLL : IDisposable
    {
        public TransBLL(string connectionString)
        {
            ConnectionString = connectionString;
            TransDAL = new TransDAL(new DALConfig(connectionString));
        }

        public string ConnectionString { get; }

        public TransDAL TransDAL { get; }

        /// <summary>Whether the transaction is still open (neither committed nor rolled back).</summary>
        public bool InTransaction => TransDAL.IsOpen;

        /// <summary>Entities (and collections) whose logical locks the transaction holds: they are released when it ends.</summary>
        public List<Locking.ILockable> LockedObjects { get; } = new List<Locking.ILockable>();

        public void Commit()
        {
            TransDAL.Commit();
        }

        public void Rollback()
        {
            TransDAL.Rollback();
        }

        public void Dispose()
        {
            try
            {
                TransDAL.Dispose();
            }
            finally
            {
                LockedObjects.ForEach(e => e.ReleaseLock());
                LockedObjects.Clear();
            }
        }
    }

    public interface ITransFactory
    {
        TransBLL CreateTrans();
    }

    public class TransFactory : ITransFactory
    {
        private readonly string connectionString;

        public TransFactory([ConnectionString] string connectionString)
        {
            this.connectionString = connectionString;
        }

        public TransBLL CreateTrans()
        {
            return new TransBLL(connectionString);
        }
    }

    public interface IEntityFactory
    {
        T Create<T>() where T : EntityBase;
    }

    public class EntityFactory : IEntityFactory
    {
        private readonly string connectionString;

        public EntityFactory([ConnectionString] string connectionString)
        {
            this.connectionString = connectionString;
        }

        public T Create<T>() where T : EntityBase
        {
            return EntityBase.New<T>(connectionString);
        }
    }

    public interface IEntityFinder
    {
        /// <summary>Throws when there is no entity with the id.</summary>
        T Load<T>(int id) where T : EntityBase;

        /// <summary>Null when there is no entity with the id.</summary>
        T SafeLoad<T>(int id) where T : EntityBase;

        List<T> LoadAll<T>() where T : EntityBase;

        List<T> LoadAll<T>(bool loadChildCollections) where T : EntityBase;

        /// <summary>The entities matching every predicate, ordered by sortExpression ("COL [DESC], ...").</summary>
        List<T> Search<T>(string sortExpression, params Predicate[] predicates) where T : EntityBase;

        List<T> Search<T>(string sortExpression, bool loadChildCollections, params Predicate[] predicates)
            where T : EntityBase;

        /// <summary>The same search in the caller's transaction.</summary>
        List<T> Search<T>(TransBLL trans, string sortExpression, bool loadChildCollections, params Predicate[] predicates)
            where T : EntityBase;

        /// <summary>One page of the entities matching every predicate, ordered by sortExpression.</summary>
        List<T> PagedSearch<T>(string sortExpression, PagingArg pagingArg, params Predicate[] predicates)
            where T : EntityBase;

        /// <summary>As Search, leaving out the rows marked deleted (DELETE_DATE set) unless includeDeleted.</summary>
        List<T> SoftDeleteSearch<T>(string sortExpression, bool includeDeleted, params Predicate[] predicates)
            where T : EntityBase;

        /// <summary>
        /// As Search, in the form that names its arguments: fieldCsv names the columns the caller needs and
        /// mergePatientNameField whether a patient's name is merged into the rows (here every column is read).
        /// </summary>
        List<T> Search<T>(string sortExpression = "", string fieldCsv = null, bool mergePatientNameField = false,
            params Predicate[] predicates) where T : EntityBase;
    }

    public class EntityFinder : IEntityFinder
    {
        private readonly string connectionString;

        public EntityFinder([ConnectionString] string connectionString)
        {
            this.connectionString = connectionString;
        }

        public T Load<T>(int id) where T : EntityBase
        {
            T entity = SafeLoad<T>(id);
            if (entity == null)
                throw new Shared.Exceptions.DravivelException(
                    $"Unable to find {ORHelper.GetEntityName(typeof(T))} with id: {id}.");
            return entity;
        }

        public T SafeLoad<T>(int id) where T : EntityBase
        {
            var map = EntityMap.For(typeof(T));
            List<T> found = Search<T>("", new Predicate(map.KeyField, Operator.Equal, id));
            return found.Count == 0 ? null : found[0];
        }

        public List<T> LoadAll<T>() where T : EntityBase
        {
            return Search<T>("");
        }

        public List<T> LoadAll<T>(bool loadChildCollections) where T : EntityBase
        {
            return Search<T>("", loadChildCollections);
        }

        public List<T> Search<T>(string sortExpression, params Predicate[] predicates) where T : EntityBase
        {
            return Search<T>(sortExpression, false, predicates);
        }

        public List<T> Search<T>(string sortExpression, bool loadChildCollections, params Predicate[] predicates)
            where T : EntityBase
        {
            using (var trans = new TransBLL(connectionString))
            {
                List<T> list = EntityBase.Search<T>(trans, sortExpression, predicates);
                if (loadChildCollections)
                    list.ForEach(e => e.LoadAllChildCollections(trans));
                trans.Commit();
                return list;
            }
        }

        public List<T> Search<T>(TransBLL trans, string sortExpression, bool loadChildCollections, params Predicate[] predicates)
            where T : EntityBase
        {
            List<T> list = EntityBase.Search<T>(trans, sortExpression, predicates);
            if (loadChildCollections)
                list.ForEach(e => e.LoadAllChildCollections(trans));
            return list;
        }

        public List<T> SoftDeleteSearch<T>(string sortExpression, bool includeDeleted, params Predicate[] predicates)
            where T : EntityBase
        {
            return includeDeleted
                ? Search<T>(sortExpression, predicates)
                : Search<T>(sortExpression, predicates.Concat(new[] { new Predicate("DELETE_DATE", Operator.IsNull) }).ToArray());
        }

        public List<T> Search<T>(string sortExpression = "", string fieldCsv = null, bool mergePatientNameField = false,
            params Predicate[] predicates) where T : EntityBase
        {
            return Search<T>(sortExpression, false, predicates ?? new Predicate[0]);
        }

        public List<T> PagedSearch<T>(string sortExpression, PagingArg pagingArg, params Predicate[] predicates)
            where T : EntityBase
        {
            using (var trans = new TransBLL(connectionString))
            {
                List<T> list = EntityBase.Search<T>(trans, sortExpression, predicates, pagingArg);
                trans.Commit();
                return list;
            }
        }
    }

    /// <summary>Gives the user name that the common create/update fields and locks record.</summary>
    public class CommonFieldsSetter
    {
        private readonly IPrincipal principal;
        private string userName;

        /// <summary>Takes the user of the current thread (the request's principal in the Web API).</summary>
        public CommonFieldsSetter()
        {
        }

        public CommonFieldsSetter(IPrincipal principal)
        {
            this.principal = principal;
        }

        public string UserName
        {
            get => userName ?? (principal ?? Thread.CurrentPrincipal)?.Identity?.Name;
            set => userName = value;
        }
    }

    /// <summary>The factory of services that 008 binds with ToFactory.</summary>
    public interface IServiceFactory
    {
    }
}
