// Stand-in for the framework's application audit view (APP_AUDIT_VIEW of db/schema.sql): audit rows with the patient's name, found by the record they name.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.AuditTrail
{
    [ClassDescription(TableName = "APP_AUDIT_VIEW", KeyField = "APP_AUDIT_ID", FriendlyName = "App Audit View", DataAudited = false)]
    public class AppAuditView : EntityBase
    {
        [PropertyDescription(FieldName = "APP_AUDIT_ID")] public int? AppAuditId { get; set; }
        [PropertyDescription(FieldName = "APP_AUDIT_EVENT")] public AppAuditEvent? AppAuditEvent { get; set; }
        [PropertyDescription(FieldName = "ADDITIONAL_INFO")] public string AdditionalInfo { get; set; }
        [PropertyDescription(FieldName = "PATIENT_NAME")] public string PatientName { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ID")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_NOTE_ID")] public int? EncounterNoteId { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_ID")] public int? MedicationId { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSIS_ID")] public int? DiagnosisId { get; set; }
        [PropertyDescription(FieldName = "LAB_ID")] public int? LabId { get; set; }
        [PropertyDescription(FieldName = "RADIOLOGY_ID")] public int? RadiologyId { get; set; }
        [PropertyDescription(FieldName = "IMMUNIZATION_ID")] public int? ImmunizationId { get; set; }
        [PropertyDescription(FieldName = "PROCEDURE_ID")] public int? ProcedureId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_PATIENT_HEALTH_ID")] public int? HealthResourceId { get; set; }
        [PropertyDescription(FieldName = "REPORT_ID")] public int? ReportId { get; set; }
    }

    /// <summary>The tables whose records APP_AUDIT names, and the column that holds a record's id.</summary>
    public static class AppAuditTables
    {
        public static readonly Dictionary<string, string> Columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "PATIENT", "PATIENT_ID" },
            { "APPOINTMENT", "APPOINTMENT_ID" },
            { "ENCOUNTER", "ENCOUNTER_ID" },
            { "ENCOUNTER_NOTE", "ENCOUNTER_NOTE_ID" },
            { "MEDICATION", "MEDICATION_ID" },
            { "DIAGNOSIS", "DIAGNOSIS_ID" },
            { "LAB", "LAB_ID" },
            { "RADIOLOGY", "RADIOLOGY_ID" },
            { "IMMUNIZATION", "IMMUNIZATION_ID" },
            { "PROCEDURE", "PROCEDURE_ID" },
            { "ENCOUNTER_PATIENT_HEALTH", "ENCOUNTER_PATIENT_HEALTH_ID" },
            { "REPORT", "REPORT_ID" },
        };

        public static ICollection<string> Tables => Columns.Keys;
    }

    /// <summary>The audit events the audit screen of a kind of record lists.</summary>
    public static class AppAuditViewContextRegistry
    {
        /// <summary>Every event: a record's screen lists all that name it.</summary>
        public static IEnumerable<AppAuditEvent> GetEventFilter(Type entityType) =>
            Enum.GetValues(typeof(AppAuditEvent)).Cast<AppAuditEvent>().Distinct();
    }

    public class AppAuditViewSvc
    {
        /// <summary>The audit rows naming the record, of the events asked for, oldest first.</summary>
        public List<AppAuditView> Search(TransBLL trans, AppAuditSearchArgs args)
        {
            var preds = new List<Predicate>();
            if (args.TableName != null)
            {
                if (!AppAuditTables.Columns.TryGetValue(args.TableName, out string column))
                    return new List<AppAuditView>();
                if (args.RecordId.HasValue)
                    preds.Add(new Predicate(column, Operator.Equal, args.RecordId));
            }
            if (args.AppAuditEvents != null)
                preds.Add(new Predicate("APP_AUDIT_EVENT", Operator.In, args.AppAuditEvents.Cast<object>().ToArray()));
            return EntityBase.Search<AppAuditView>(trans, "APP_AUDIT_ID", preds.ToArray());
        }
    }
}
