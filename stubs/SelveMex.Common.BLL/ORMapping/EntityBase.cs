// Stand-in for the framework's entity base: an entity loads, searches, saves and deletes its row in MariaDB.
//
// How an entity is declared (little more than its properties):
//
//     [ClassDescription(TableName = "MACHINE", FriendlyName = "Machine")]
//     public class MachineBLL : EntityBase
//     {
//         [PropertyDescription(FieldName = "MACHINE_ID")] public int? MachineId { get; set; }
//         [PropertyDescription(FieldName = "NAME", MaxLength = 100)] public string Name { get; set; }
//         public BindingListCachedDelete<ChildBLL> Children => Children<ChildBLL>("MACHINE_ID");   // rows of CHILD with this MACHINE_ID
//     }
//
// - Each property with a PropertyDescription FieldName is a column of the table; its Required and
//   MaxLength are checked before a save. Enums are stored as numbers, bools as 0/1.
// - The key column is TableName + "_ID" (or ClassDescription.KeyField); MariaDB generates it on insert.
// - CREATE_USER, CREATE_DATE, UPDATE_USER, UPDATE_DATE, DELETE_USER, DELETE_DATE are declared here:
//   every table has them. A save sets the create fields on insert and the update fields on every
//   save, from CommonFieldsSetter.UserName; an update or delete whose UPDATE_DATE changed since the
//   load throws DBConcurrencyException (so UPDATE_DATE is a DATETIME(6): the times keep microseconds).
// - Saves of a DataAudited entity write the changed columns to DATA_AUDIT (one change set a save).
// - The classes of a hierarchy share one table with a TYPE_DISCRIM column: each subclass names its
//   value (ClassDescription.TypeDiscrim, its class name); a search of a subclass gives its rows only,
//   a search of the base class gives each row as the class its TYPE_DISCRIM names.
// - Entities come from IEntityFactory.Create<T>() (new) or IEntityFinder (loaded), which give them
//   their connection; Save(TransBLL)/Delete(TransBLL) run in the caller's transaction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.DAL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.ORMapping
{
    public interface IEntityBase
    {
        int? UniqueNumber { get; }

        string TableName { get; }
    }

    public enum ObjectState
    {
        Unchanged,
        New,
        Modified,
        Deleted,
    }

    public enum UpdateMode
    {
        Normal,
    }

    public struct SaveNotifyInfo
    {
    }

    public delegate void SaveNotifyHandler(object sender, SaveNotifyInfo info, object data);

    public abstract partial class EntityBase : BaseSimple, IEntityBase, Lookup.ILookup, Active.IActive
    {
        [ThreadStatic]
        private static bool creating;

        private Dictionary<string, object> original;
        private readonly Dictionary<string, ChildList> children = new Dictionary<string, ChildList>();
        private TransBLL loadingTrans;

        private class ChildList
        {
            public string ForeignKeyField;
            public IList Items;
        }

        protected EntityBase()
        {
            if (DB.ThrowExceptionOnLegacyCtor && !creating)
                throw new DravivelException(GetType().Name + ": create entities through IEntityFactory or IEntityFinder.");
        }

        internal static T New<T>(string connectionString) where T : EntityBase => (T)New(typeof(T), connectionString);

        internal static EntityBase New(Type type, string connectionString)
        {
            creating = true;
            try
            {
                var entity = (EntityBase)Activator.CreateInstance(type);
                entity.ConnectionString = connectionString;
                return entity;
            }
            finally
            {
                creating = false;
            }
        }

        internal EntityMap Map => EntityMap.For(GetType());

        /// <summary>The connection a save or refresh without a transaction uses.</summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string ConnectionString { get; set; }

        [System.Runtime.Serialization.IgnoreDataMember]
        public CommonFieldsSetter CommonFieldsSetter { get; set; } = new CommonFieldsSetter();

        [PropertyDescription(FieldName = "CREATE_USER", MaxLength = 60)]
        public string CreateUser { get; set; }

        [PropertyDescription(FieldName = "CREATE_DATE")]
        public DateTime? CreateDate { get; set; }

        [PropertyDescription(FieldName = "UPDATE_USER", MaxLength = 60)]
        public string UpdateUser { get; set; }

        [PropertyDescription(FieldName = "UPDATE_DATE")]
        public DateTime? UpdateDate { get; set; }

        [PropertyDescription(FieldName = "DELETE_USER", MaxLength = 60)]
        public string DeleteUser { get; set; }

        [PropertyDescription(FieldName = "DELETE_DATE")]
        public DateTime? DeleteDate { get; set; }

        public string TableName => Map.TableName;

        public int? UniqueNumber
        {
            get => (int?)Map.Key.Get(this);
            set => Map.Key.Property.SetValue(this, value);
        }

        public bool IsNew => original == null;

        /// <summary>Two loads of the same record are equal (same class, same key); a new entity is only itself.</summary>
        public override bool Equals(object obj) =>
            ReferenceEquals(this, obj) || obj is EntityBase other && other.GetType() == GetType() && UniqueNumber != null && UniqueNumber == other.UniqueNumber;

        public override int GetHashCode() => UniqueNumber == null ? RuntimeHelpers.GetHashCode(this) : GetType().GetHashCode() ^ UniqueNumber.Value;

        public override bool Dirty => IsNew || IsMarkedModified || Map.Fields.Any(f => IsModified(f));

        /// <summary>The version of the record as loaded (its UPDATE_DATE); null for a new entity.</summary>
        public string RowVersion => original?["UPDATE_DATE"] is DateTime d ? d.Ticks.ToString() : null;

        /// <summary>
        /// Takes the version a client loaded the record at: a save or delete then fails with
        /// DBConcurrencyException when the record has changed since.
        /// </summary>
        public void SetRowVersion(string rowVersion)
        {
            if (original != null && !string.IsNullOrEmpty(rowVersion))
                original["UPDATE_DATE"] = new DateTime(long.Parse(rowVersion));
        }

        /// <summary>Set by MarkForDeletion before a delete is validated.</summary>
        public bool IsMarkedForDeletion { get; private set; }

        public void MarkForDeletion()
        {
            IsMarkedForDeletion = true;
        }

        public string ObjectTypeFriendlyName => Map.FriendlyName ?? GetEntityName();

        public string GetEntityName() => ORHelper.GetEntityName(GetType());

        public LogicalLockBLL CurrentLock { get; set; }

        /// <summary>The names of the properties changed since the load.</summary>
        public List<string> ModifiedProperties => Map.Fields.Where(IsModified).Select(f => f.Property.Name).ToList();

        public bool IsModified(string propertyName)
        {
            EntityField f = Map.FieldOfProperty(propertyName);
            return f != null && IsModified(f);
        }

        private bool IsModified(EntityField f) => original != null && !Equals(f.Get(this), original[f.FieldName]);

        public K GetOriginalValue<K>(string propertyName)
        {
            EntityField f = Map.FieldOfProperty(propertyName);
            return original == null ? default(K) : (K)original[f.FieldName];
        }

        /// <summary>Takes the current values as the loaded ones: the entity is no longer dirty.</summary>
        public override void AcceptChanges()
        {
            original = Map.Fields.ToDictionary(f => f.FieldName, f => f.Get(this));
            IsMarkedModified = false;
        }

        #region Load and search

        /// <summary>
        /// The entities matching every predicate in sort order; with paging only the page asked for,
        /// the rows that sort alike ordered by the paging's unique field.
        /// </summary>
        internal static List<T> Search<T>(TransBLL trans, string sortExpression, Predicate[] predicates, PagingArg paging = null)
            where T : EntityBase
        {
            EntityMap map = EntityMap.For(typeof(T));
            var dal = new BaseDAL();
            var preds = predicates ?? new Predicate[0];
            if (map.TypeDiscrim != null)
                preds = preds.Concat(new[] { new Predicate(EntityMap.TypeDiscrimField, Operator.Equal, map.TypeDiscrim) }).ToArray();
            var values = new SearchHelper();
            preds.ToList().ForEach(values.AddPredicate);
            List<object> parameters = values.PredicateValues;
            string sql = "SELECT " + string.Join(", ", map.SelectFields(typeof(T)).Select(BaseDAL.SqlName)) + " FROM " + map.SqlTableName
                         + dal.BuildWhereClause(preds);
            if (paging == null)
                sql += OrderBy(map, sortExpression);
            else
            {
                if (paging.Page < 1 || paging.PageSize < 1)
                    throw new ArgumentException("A page counts from 1 and holds at least one row.");
                string unique = paging.UniqueField ?? map.KeyField;
                bool sortsByUnique = (sortExpression ?? "").Split(',')
                    .Any(s => string.Equals(s.Trim().Split(' ')[0], unique, StringComparison.OrdinalIgnoreCase));
                sql += OrderBy(map, string.IsNullOrWhiteSpace(sortExpression) ? unique : sortsByUnique ? sortExpression : sortExpression + ", " + unique)
                       + " LIMIT @p" + parameters.Count + " OFFSET @p" + (parameters.Count + 1);
                parameters.Add(paging.PageSize);
                parameters.Add((paging.Page - 1) * paging.PageSize);
            }
            DataTable table = dal.AdHocSelect(trans.TransDAL, sql, map.TableName, parameters).Tables[0];
            var list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                T entity = map.IsHierarchy
                    ? (T)New(map.TypeOfRow(typeof(T), row[EntityMap.TypeDiscrimField]), trans.ConnectionString)
                    : New<T>(trans.ConnectionString);
                entity.Fill(row);
                list.Add(entity);
            }
            return list;
        }

        /// <summary>" ORDER BY ..." for "COL [ASC|DESC], ..."; each column must be one of the entity's.</summary>
        private static string OrderBy(EntityMap map, string sortExpression)
        {
            if (string.IsNullOrWhiteSpace(sortExpression))
                return "";
            var parts = new List<string>();
            foreach (string item in sortExpression.Split(','))
            {
                string[] words = item.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                EntityField f = words.Length > 0 ? map.Field(words[0]) : null;
                string dir = words.Length > 1 ? words[1].ToUpperInvariant() : "ASC";
                if (f == null || words.Length > 2 || (dir != "ASC" && dir != "DESC"))
                    throw new ArgumentException("Cannot sort " + map.TableName + " by '" + item.Trim() + "'.");
                parts.Add(BaseDAL.SqlName(f.FieldName) + " " + dir);
            }
            return " ORDER BY " + string.Join(", ", parts);
        }

        /// <summary>Makes target a loaded copy of source (same type).</summary>
        internal static void Copy(EntityBase source, EntityBase target)
        {
            source.Map.Fields.ForEach(f => f.Property.SetValue(target, f.Get(source)));
            target.ConnectionString = source.ConnectionString;
            target.AcceptChanges();
        }

        private void Fill(DataRow row)
        {
            foreach (EntityField f in Map.Fields)
                f.SetFromDb(this, row[f.FieldName]);
            AcceptChanges();
        }

        public void Refresh(bool refreshChildCollections)
        {
            using (TransBLL trans = OwnTrans())
            {
                Refresh(trans, refreshChildCollections);
                trans.Commit();
            }
        }

        public void Refresh(TransBLL trans, bool refreshChildCollections)
        {
            var dal = new BaseDAL();
            string sql = "SELECT " + string.Join(", ", Map.Fields.Select(f => BaseDAL.SqlName(f.FieldName))) + " FROM " + Map.SqlTableName
                         + dal.BuildWhereClause(new[] { new Predicate(Map.KeyField, Operator.Equal, UniqueNumber) });
            DataTable table = dal.AdHocSelect(trans.TransDAL, sql, TableName, new object[] { UniqueNumber }).Tables[0];
            if (table.Rows.Count == 0)
                throw new DBConcurrencyException(ObjectTypeFriendlyName + " " + UniqueNumber + " no longer exists.");
            Fill(table.Rows[0]);
            if (refreshChildCollections)
                ReloadAllChildCollections();
        }

        #endregion

        #region Child collections

        /// <summary>
        /// The entities of T whose foreignKeyField holds this entity's key, loaded on first use; a save
        /// of this entity saves the new and changed ones.
        /// </summary>
        protected BindingListCachedDelete<T> Children<T>(string foreignKeyField, [CallerMemberName] string collection = null)
            where T : EntityBase, new()
        {
            return Children<T, BindingListCachedDelete<T>>(foreignKeyField, collection);
        }

        /// <summary>As Children, in a collection class of its own (a BindingListCachedDelete).</summary>
        protected TList Children<T, TList>(string foreignKeyField, [CallerMemberName] string collection = null)
            where T : EntityBase, new()
            where TList : BindingListCachedDelete<T>
        {
            if (!children.TryGetValue(collection, out ChildList list))
            {
                List<T> items;
                if (IsNew)
                    items = new List<T>();
                else if (loadingTrans != null)
                    items = Search<T>(loadingTrans, "", new[] { new Predicate(foreignKeyField, Operator.Equal, UniqueNumber) });
                else
                    using (TransBLL trans = OwnTrans())
                    {
                        items = Search<T>(trans, "", new[] { new Predicate(foreignKeyField, Operator.Equal, UniqueNumber) });
                        trans.Commit();
                    }
                var bindingList = (TList)Activator.CreateInstance(typeof(TList), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new object[] { items, this, foreignKeyField }, null);
                list = new ChildList { ForeignKeyField = foreignKeyField, Items = bindingList };
                children[collection] = list;
            }
            return (TList)list.Items;
        }

        internal void LoadAllChildCollections(TransBLL trans)
        {
            loadingTrans = trans;
            try
            {
                Map.ChildCollections.ForEach(p => p.GetValue(this));
            }
            finally
            {
                loadingTrans = null;
            }
        }

        /// <summary>Drops the loaded child collections; the next use loads them again.</summary>
        public void ReloadAllChildCollections()
        {
            children.Clear();
        }

        #endregion

        #region Save and delete

        public void Save()
        {
            using (TransBLL trans = OwnTrans())
            {
                Save(trans);
                trans.Commit();
            }
        }

        public void Save(TransBLL trans)
        {
            OnSaving(trans);
            if (!Validate())
                throw ValidationErrors[0];
            string user = CommonFieldsSetter?.UserName;
            DateTime now = DateTime.Now;
            now = now.AddTicks(-(now.Ticks % 10));
            var dal = new BaseDAL();
            if (IsNew)
            {
                if (Map.TypeDiscrim != null)
                    Map.Field(EntityMap.TypeDiscrimField).Property.SetValue(this, Map.TypeDiscrim);
                CreateUser = user;
                CreateDate = now;
                UpdateUser = user;
                UpdateDate = now;
                List<EntityField> fields = Map.Fields.Where(f => f != Map.Key || UniqueNumber != null).ToList();
                string sql = "INSERT INTO " + Map.SqlTableName + " (" + string.Join(", ", fields.Select(f => BaseDAL.SqlName(f.FieldName)))
                             + ") VALUES (" + string.Join(", ", fields.Select((f, i) => "@p" + i)) + ")";
                long id = dal.Insert(trans.TransDAL, sql, fields.Select(f => f.Get(this)).ToList());
                if (UniqueNumber == null)
                    UniqueNumber = (int)id;
                WriteDataAudit(trans, DataAuditType.Insert, Map.Fields.Where(f => f.Get(this) != null && !IsCommonField(f)));
            }
            else if (Dirty)
            {
                DateTime? loadedUpdateDate = UpdateDate;
                UpdateUser = user;
                UpdateDate = now;
                List<EntityField> fields = Map.Fields.Where(IsModified).ToList();
                var where = new[] { new Predicate(Map.KeyField, Operator.Equal, UniqueNumber), UpdateDatePredicate() };
                string sql = "UPDATE " + Map.SqlTableName + " SET " + string.Join(", ", fields.Select((f, i) => BaseDAL.SqlName(f.FieldName) + " = @p" + i))
                             + dal.BuildWhereClause(where, fields.Count);
                var values = fields.Select(f => f.Get(this)).ToList();
                values.Add(UniqueNumber);
                if (original["UPDATE_DATE"] != null)
                    values.Add(original["UPDATE_DATE"]);
                if (dal.Execute(trans.TransDAL, sql, values) == 0)
                {
                    UpdateDate = loadedUpdateDate;
                    throw new DBConcurrencyException("Concurrency violation: the UpdateCommand affected 0 of the expected 1 records.");
                }
                WriteDataAudit(trans, DataAuditType.Update, fields.Where(f => !IsCommonField(f)));
            }
            AcceptChanges();
            SaveChildren(trans);
            OnSaved(trans);
        }

        /// <summary>Saves the loaded child collections (of a record saved, or of one unchanged whose children changed).</summary>
        internal void SaveChildren(TransBLL trans)
        {
            foreach (ChildList list in children.Values)
                ((IChildCollection)list.Items).Save(trans);
        }

        public void Delete()
        {
            using (TransBLL trans = OwnTrans())
            {
                Delete(trans);
                trans.Commit();
            }
        }

        /// <summary>Deletes the record; an entity never saved has none.</summary>
        public void Delete(TransBLL trans)
        {
            if (IsNew)
                return;
            var dal = new BaseDAL();
            var where = new[] { new Predicate(Map.KeyField, Operator.Equal, UniqueNumber), UpdateDatePredicate() };
            var values = new List<object> { UniqueNumber };
            if (original["UPDATE_DATE"] != null)
                values.Add(original["UPDATE_DATE"]);
            if (dal.Execute(trans.TransDAL, "DELETE FROM " + Map.SqlTableName + dal.BuildWhereClause(where), values) == 0)
                throw new DBConcurrencyException("Concurrency violation: the DeleteCommand affected 0 of the expected 1 records.");
            WriteDataAudit(trans, DataAuditType.Delete, new EntityField[0]);
        }

        /// <summary>The create/update/delete user and date, which each audit row records itself.</summary>
        private static bool IsCommonField(EntityField f) => f.Property.DeclaringType == typeof(EntityBase);

        private Predicate UpdateDatePredicate() =>
            original["UPDATE_DATE"] == null
                ? new Predicate("UPDATE_DATE", Operator.IsNull)
                : new Predicate("UPDATE_DATE", Operator.Equal, original["UPDATE_DATE"]);

        private void WriteDataAudit(TransBLL trans, DataAuditType type, IEnumerable<EntityField> fields)
        {
            if (!Map.DataAudited)
                return;
            var changeSetId = Convert.ToInt32(new BaseDAL().ExecuteScalar(trans.TransDAL, "select change_set_seq.nextval from dual"));
            int? patientId = Map.FieldOfProperty("PatientId")?.Get(this) as int?;
            var rows = type == DataAuditType.Delete ? new EntityField[] { null } : fields.ToArray();
            foreach (EntityField f in rows)
            {
                DataAuditBLL audit = New<DataAuditBLL>(ConnectionString);
                audit.DBAuditType = type;
                audit.AuditUser = CommonFieldsSetter?.UserName;
                audit.AuditDate = UpdateDate ?? DateTime.Now;
                audit.TableName = TableName;
                audit.FieldName = f?.FieldName;
                audit.RecordId = UniqueNumber;
                audit.PatientId = patientId;
                audit.ChangeSetId = changeSetId;
                audit.OldValue = type == DataAuditType.Update ? Text(original[f.FieldName]) : null;
                audit.NewValue = f == null ? null : Text(f.Get(this));
                audit.CommonFieldsSetter = CommonFieldsSetter;
                audit.Save(trans);
            }
        }

        private static string Text(object value) =>
            value is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss") : value is Enum e ? e.ToString() : value?.ToString();

        private TransBLL OwnTrans()
        {
            if (ConnectionString == null)
                throw new DravivelException(GetType().Name + " has no connection: create it through IEntityFactory or IEntityFinder.");
            return new TransBLL(ConnectionString);
        }

        #endregion

        #region Logical locks

        /// <summary>
        /// Takes the LOGICAL_LOCK row of this record for the current user, or reports who holds it;
        /// a new entity has no record to lock, so it is always the current user's.
        /// </summary>
        public LockResult LockAndReport()
        {
            if (IsNew)
                return new LockResult(true, CommonFieldsSetter?.UserName, null);
            LockResult result = LockRow(ConnectionString, CommonFieldsSetter, TableName, UniqueNumber);
            if (result.AcquiredLock)
                CurrentLock = result.LogicalLock;
            return result;
        }

        /// <summary>Takes the LOGICAL_LOCK row of (tableName, recordId) for the user of fieldsSetter, or reports who holds it.</summary>
        internal static LockResult LockRow(string connectionString, CommonFieldsSetter fieldsSetter, string tableName, int? recordId)
        {
            string user = fieldsSetter?.UserName;
            using (var trans = new TransBLL(connectionString))
            {
                var preds = new[] { new Predicate("TABLE_NAME", Operator.Equal, tableName), new Predicate("RECORD_ID", Operator.Equal, recordId) };
                LogicalLockBLL held = Search<LogicalLockBLL>(trans, "", preds).FirstOrDefault();
                if (held == null)
                {
                    held = New<LogicalLockBLL>(connectionString);
                    held.TableName = tableName;
                    held.RecordId = recordId;
                    held.LockUser = user;
                    held.LockDate = DateTime.Now;
                    held.CommonFieldsSetter = fieldsSetter;
                    try
                    {
                        held.Save(trans);
                    }
                    catch (UniqueConstraintException)
                    {
                        trans.Rollback();
                        return LockRow(connectionString, fieldsSetter, tableName, recordId);
                    }
                }
                trans.Commit();
                bool mine = string.Equals(held.LockUser, user, StringComparison.OrdinalIgnoreCase);
                // Another user's lock is theirs to release: the result carries a lock only when it is ours.
                return new LockResult(mine, held.LockUser, mine ? held : null);
            }
        }

        public bool Lock() => LockAndReport().AcquiredLock;

        public void LockAndThrow(string message)
        {
            LockResult result = LockAndReport();
            if (!result.AcquiredLock)
                throw new LockException(message, result.LockingUserName);
        }

        public void ReleaseLock()
        {
            if (CurrentLock == null)
                return;
            CurrentLock.Delete();
            CurrentLock = null;
        }

        #endregion

        #region Lookups

        /// <summary>The value of the entity's property of that name.</summary>
        object Lookup.ILookup.this[string propertyName] => GetType().GetProperty(propertyName)?.GetValue(this);

        /// <summary>The property a lookup list shows: the first of Name, Description, CountryName, Tag, Code, DisplayName the entity has.</summary>
        string Lookup.ILookup.DisplayProperty =>
            new[] { "Name", "Description", "CountryName", "Tag", "Code", "DisplayName" }.FirstOrDefault(n => GetType().GetProperty(n) != null);

        /// <summary>The entity's ACTIVE column; null for an entity without one.</summary>
        bool? Active.IActive.Active => Map.Field("ACTIVE")?.Get(this) as bool?;

        #endregion
    }
}

namespace SelveMex.Common.BLL
{
    using System.Collections.Generic;
    using SelveMex.Common.BLL.ORMapping;

    public static class ChildCollectionExtensions
    {
        /// <summary>Marks every entity of a child collection for deletion; the parent's save deletes them.</summary>
        public static void RemoveAll<T>(this List<T> children) where T : EntityBase
        {
            children.ForEach(c => c.MarkForDeletion());
        }
    }
}
