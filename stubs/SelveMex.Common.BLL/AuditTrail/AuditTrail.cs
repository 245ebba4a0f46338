// Stand-in for the framework's audit trail: change history rows (DATA_AUDIT) and the app audit helper.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.AuditTrail
{
    /// <summary>One changed column of one save (a change set groups the columns of a save).</summary>
    [ClassDescription(TableName = "DATA_AUDIT", FriendlyName = "Data Audit", DataAudited = false)]
    public class DataAuditBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DATA_AUDIT_ID")] public int? DataAuditId { get; set; }
        [PropertyDescription(FieldName = "DB_AUDIT_TYPE")] public DataAuditType? DBAuditType { get; set; }
        [PropertyDescription(FieldName = "AUDIT_USER")] public string AuditUser { get; set; }
        [PropertyDescription(FieldName = "AUDIT_DATE")] public DateTime? AuditDate { get; set; }
        /// <summary>The audited record's table.</summary>
        [PropertyDescription(FieldName = "TABLE_NAME")] public new string TableName { get; set; }
        [PropertyDescription(FieldName = "FIELD_NAME")] public string FieldName { get; set; }
        [PropertyDescription(FieldName = "RECORD_ID")] public int? RecordId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "CHANGE_SET_ID")] public int? ChangeSetId { get; set; }
        [PropertyDescription(FieldName = "OLD_VALUE")] public string OldValue { get; set; }
        [PropertyDescription(FieldName = "NEW_VALUE")] public string NewValue { get; set; }
    }

    public interface IAppAuditHelper
    {
        void LogEvent(TransBLL trans, AppAuditEvent appAuditEvent, string additionalInfo);

        void LogPatientEvent(AppAuditEvent appAuditEvent, int patientId, string additionalInfo);

        void LogMedicationEvent(TransBLL trans, AppAuditEvent appAuditEvent, int medicationId, string additionalInfo);
    }

    /// <summary>Writes APP_AUDIT rows for the current user.</summary>
    public class AppAuditHelper : IAppAuditHelper
    {
        private readonly IEntityFactory entityFactory;
        private readonly ITransFactory transFactory;

        public AppAuditHelper(IEntityFactory entityFactory, ITransFactory transFactory)
        {
            this.entityFactory = entityFactory;
            this.transFactory = transFactory;
        }

        public void LogEvent(TransBLL trans, AppAuditEvent appAuditEvent, string additionalInfo)
        {
            Create(appAuditEvent, additionalInfo).Save(trans);
        }

        public void LogPatientEvent(AppAuditEvent appAuditEvent, int patientId, string additionalInfo)
        {
            AppAuditBLL audit = Create(appAuditEvent, additionalInfo);
            audit.PatientId = patientId;
            audit.Save();
        }

        /// <summary>An event on a logical lock (one taken away), in the transaction.</summary>
        public void LogLogicalLockEvent(TransBLL trans, AppAuditEvent appAuditEvent, string additionalInfo)
        {
            LogEvent(trans, appAuditEvent, additionalInfo);
        }

        public void LogMedicationEvent(TransBLL trans, AppAuditEvent appAuditEvent, int medicationId, string additionalInfo)
        {
            AppAuditBLL audit = Create(appAuditEvent, additionalInfo);
            audit.MedicationId = medicationId;
            audit.Save(trans);
        }

        private AppAuditBLL Create(AppAuditEvent appAuditEvent, string additionalInfo)
        {
            AppAuditBLL audit = entityFactory.Create<AppAuditBLL>();
            audit.AppAuditEvent = appAuditEvent;
            audit.AdditionalInfo = additionalInfo;
            return audit;
        }
    }

    /// <summary>Reads the change history that saves write.</summary>
    public class DataAuditSvc
    {
        private readonly string connectionString;

        public DataAuditSvc()
        {
        }

        public DataAuditSvc([SelveMex.Common.Shared.DI.ConnectionString] string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>The ids of the table's records deleted since the time (their DATA_AUDIT delete rows).</summary>
        public IEnumerable<int> GetDeletedKeys(DateTime since, string tableName)
        {
            using (var trans = new TransBLL(connectionString))
            {
                List<DataAuditBLL> rows = EntityBase.Search<DataAuditBLL>(trans, "DATA_AUDIT_ID", new[]
                {
                    new Predicate("TABLE_NAME", Operator.Equal, tableName),
                    new Predicate("DB_AUDIT_TYPE", Operator.Equal, (int)DataAuditType.Delete),
                    new Predicate("AUDIT_DATE", Operator.GreaterThanEqual, since)
                });
                trans.Commit();
                return rows.Where(r => r.RecordId.HasValue).Select(r => r.RecordId.Value).Distinct().ToList();
            }
        }

        /// <summary>
        /// The DATA_AUDIT rows of the entity's record, and of the records of the other tables named
        /// that share its id, in the order they were written; rows come from dataAuditFactory.
        /// </summary>
        public List<DataAuditBLL> GetAllObjectActivity(TransBLL trans, IEntityBase entity, List<string> otherTableNames,
            Func<DataAuditBLL> dataAuditFactory)
        {
            var result = new List<DataAuditBLL>();
            foreach (string table in new[] { entity.TableName }.Concat(otherTableNames))
            {
                List<DataAuditBLL> rows = EntityBase.Search<DataAuditBLL>(trans, "DATA_AUDIT_ID",
                    new[] { new Predicate("TABLE_NAME", Operator.Equal, table), new Predicate("RECORD_ID", Operator.Equal, entity.UniqueNumber) });
                foreach (DataAuditBLL row in rows)
                {
                    DataAuditBLL item = dataAuditFactory();
                    EntityBase.Copy(row, item);
                    result.Add(item);
                }
            }
            return result;
        }
    }
}
