/*
 * Loads the stored data-audit history for one database row, identified by entity type and id. The
 * entity type is instantiated only to learn its table name. That name and the id go into a
 * placeholder entity, which DataAuditSvc reads inside a transaction opened for the call and
 * disposed once the list is returned. The nested placeholder meets the full IEntityBase contract
 * with members that do nothing or report success.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using System;
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.Audit
{
    public class DataAuditData
    {
        private readonly Func<DataAuditBLL> dataAuditFactory;
        private readonly ITransFactory transFactory;
        private readonly DataAuditSvc dataAuditSvc;

        public DataAuditData(
            Func<DataAuditBLL> dataAuditFactory,
            ITransFactory transFactory,
            DataAuditSvc dataAuditSvc)
        {
            this.dataAuditFactory = dataAuditFactory;
            this.transFactory = transFactory;
            this.dataAuditSvc = dataAuditSvc;
        }

        /// <summary>
        /// entityType must have a public parameterless constructor and implement IEntityBase,
        /// otherwise CreateInstance or the cast throws. AuditSvc passes the type it got from
        /// AuditInfoRegistry.
        /// </summary>
        public List<DataAuditBLL> FetchForEntity(Type entityType, int id)
        {
            var entity = (IEntityBase)Activator.CreateInstance(entityType);
            // Only UniqueNumber and TableName are filled in, so the audit lookup identifies the
            // row without loading the real entity.
            var stubEntityBase = new StubEntityBase
            {
                UniqueNumber = id,
                TableName = entity.TableName
            };

            using (var trans = transFactory.CreateTrans())
            {
                // The list is built before the using block ends, so the transaction is disposed
                // only after GetAllObjectActivity has returned. Each call passes a new empty
                // string list.
                return dataAuditSvc.GetAllObjectActivity(trans, stubEntityBase, new List<string>(), dataAuditFactory);
            }
        }

        /// <summary>
        /// Stands in for a real entity wherever an IEntityBase is required. State properties are
        /// plain settable fields, and validation and every locking call succeed. IsModified is
        /// false, the indexer returns null and ignores writes, and the remaining methods do
        /// nothing.
        /// </summary>
        [CoverageExcludeAttribute]
        internal class StubEntityBase : IEntityBase
        {
            public StubEntityBase()
            {
            }
            public event SaveNotifyHandler SaveNotify;
            public void AcceptChanges()
            {
            }

            public void RejectChanges()
            {
            }

            public bool Dirty { get; set; }

            public bool Validate()
            {   
                return true;
            }

            public IList<BaseValidationError> ValidationErrors { get; set; }

            public bool Lock()
            {
                return true;
            }

            public LockResult LockAndReport()
            {
                return new LockResult(true, "", new LogicalLockBLL());
            }

            public void ReleaseLock()
            {
            }

            public LogicalLockBLL CurrentLock { get; set; }

            public bool DBLock(TransBLL trans)
            {
                return true;
            }

            public void Refresh(bool refreshChildCollections)
            {
            }

            public void Refresh(TransBLL trans, bool refreshChildCollections)
            {
            }

            /// <summary>
            /// Unlike the other Save overloads, this one raises SaveNotify if any handler is
            /// attached, passing null arguments and a default SaveNotifyInfo.
            /// </summary>
            public void Save()
            {
                SaveNotify?.Invoke(null, default(SaveNotifyInfo), null);
            }

            public void Save(bool releaseLock)
            {
            }

            public void Save(TransBLL trans)
            {
            }

            public void AcceptChanges(bool releaseLock)
            {
            }

            public void MarkForDeletion()
            {
            }

            public void MarkModified()
            {
            }

            public void MarkModified(string propertyName, object originalValue)
            {
            }

            public bool IsModified(string propertyName)
            {
                return false;
            }

            /// <summary>
            /// Returns a fresh instance of K rather than a stored value, so K needs a parameterless
            /// constructor.
            /// </summary>
            public K GetOriginalValue<K>(string propertyName)
            {
                return Activator.CreateInstance<K>();
            }

            public void RejectChange(string propertyName)
            {
            }

            public void RejectChanges(bool releaseLocks)
            {
            }

            public void Delete()
            {
            }

            public void Delete(TransBLL trans)
            {
            }

            public void LockAndThrow(string message)
            {
            }

            public void SetRowVersion(string version)
            {
            }

            public void ReloadAllChildCollections()
            {
            }

            public int? UniqueNumber { get; set; }

            public ObjectState ObjectState { get; set; }

            public UpdateMode UpdateMode { get; set; }

            public string CreateUser { get; set; }

            public DateTime? CreateDate { get; set; }

            public string UpdateUser { get; set; }

            public DateTime? UpdateDate { get; set; }

            public string DeleteUser { get; set; }

            public DateTime? DeleteDate { get; set; }

            public string RowVersion { get; set; }

            public object this[string propertyName] { get => null; set { } }

            public string TableName { get; set; }

            public string ObjectTypeFriendlyName { get; set; }

            public DataAuditBLL[] DataAudits { get; set; }

            public bool IsNew { get; set; }
        }
    }
}
