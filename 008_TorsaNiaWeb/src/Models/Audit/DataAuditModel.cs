/*
 * Turns a DataAuditBLL record of one field change into a display model. It copies who made the
 * change, when, which table, field and record, and renders the old and new values as text. Binary
 * old values are not rendered. AuditTypeName builds a readable label from DBAuditType each time it
 * is read.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Audit
{
    [TypeScriptCodeGen]
    public class DataAuditModel
    {
        public DataAuditModel(DataAuditBLL audit)
        {
            DBAuditType = audit.DBAuditType;
            AuditUser = audit.AuditUser;
            AuditDate = audit.AuditDate;
            TableName = audit.TableName;
            FieldName = audit.FieldName;
            RecordId = audit.RecordId;
            PatientId = audit.PatientId;
            ChangeSetId = audit.ChangeSetId;

            // When the old value is a byte array the constructor stops here, so OldValue and
            // NewValue both stay null instead of being shown as text; the new value is skipped
            // too, even if it is not binary.
            if (audit.OldValue is byte[]) return;

            // A null value becomes an empty string, so a field changed from null to 5 gives
            // OldValue "" and NewValue "5"; any other object is shown through its own ToString.
            OldValue = audit.OldValue != null ? audit.OldValue.ToString() : "";
            NewValue = audit.NewValue != null ? audit.NewValue.ToString() : "";
        }

        [PropertyDescription(Label = "Audit Type", Description = "The action the user performed.")]
        public DataAuditType? DBAuditType { get; set; }

        [PropertyDescription(Label = "Audit User", Description = "The user who performed the action.")]
        public string AuditUser { get; set; }

        [PropertyDescription(Label = "Audit Date", Description = "The date the action was performed.")]
        public DateTime? AuditDate { get; set; }

        [PropertyDescription(Label = "Table Name", Description = "The table on which the action was performed.")]
        public string TableName { get; set; }

        [PropertyDescription(Label = "Field Name", Description = "The field on which the action was performed.")]
        public string FieldName { get; set; }

        [PropertyDescription(Label = "Record ID", Description = "The Dravivel ID of the record on which the action was performed.")]
        public int? RecordId { get; set; }

        [PropertyDescription(Label = "Patient ID", Description = "The Id of the Patient that this record ultimately belongs too.  Will be null if not associated with a patient.")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Patient", Description = "The name of the Patient that this record ultimately belongs too.  Will be null if not associated with a patient.")]
        public string PatientName { get; set; }

        [PropertyDescription(Label = "Change Set ID", Description = "The Id of the Change Set that this record ultimately belongs too.  Will be null if not associated with a Change Set.")]
        public int? ChangeSetId { get; set; }

        [PropertyDescription(Label = "Audit Type")]
        public string AuditTypeName
        {
            get
            {
                // DBAuditType is nullable, so reading this label while it is null makes .Value
                // throw InvalidOperationException; the type must be set before the label is read.
                return EnumDescConverter.GetEnumDescription(DBAuditType.Value);
            }
        }

        [PropertyDescription(Label = "Old Value", Description = "The previous value of the field.")]
        public string OldValue { get; set; }

        [PropertyDescription(Label = "New Value", Description = "The new value of the field.")]
        public string NewValue { get; set; }
    }
}
