// Stand-in for the framework's patient outside medication record (PATIENT_OUTSIDE_MEDICATION).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Medication
{
    [ClassDescription(TableName = "PATIENT_OUTSIDE_MEDICATION", FriendlyName = "Patient Outside Medication")]
    public partial class PatientOutsideMedicationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_OUTSIDE_MEDICATION_ID", Label = "Patient Outside Medication ID")] public int? PatientOutsideMedicationId { get; set; }
        [PropertyDescription(FieldName = "PRESCRIBING_PROVIDER", Label = "Prescribing Provider")] public string PrescribingProvider { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_MEDICATION_TYPE", Required = true, Label = "Outside Medication Type")] public OutsideMedicationType? OutsideMedicationType { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "MNID", Label = "MNID")] public int? Mnid { get; set; }
        [PropertyDescription(FieldName = "RDFMID", Label = "RDFMID")] public int? Rdfmid { get; set; }
        [PropertyDescription(FieldName = "MEDID", Label = "MEDID")] public int? Medid { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 200, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_PROVIDER_ID", Label = "Outside Provider")] public int? OutsideProviderId { get; set; }
        [PropertyDescription(FieldName = "PRESCRIBING_PROVIDER_ID", Label = "Prescribing Provider")] public int? PrescribingProviderId { get; set; }
        [PropertyDescription(FieldName = "SIG", Label = "Sig")] public string Sig { get; set; }
        [PropertyDescription(FieldName = "START_DATE", Label = "Start Date")] public DateTime? StartDate { get; set; }
        [PropertyDescription(FieldName = "STOP_DATE", Label = "Stop Date")] public DateTime? StopDate { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
        [PropertyDescription(FieldName = "ASSOCIATED_DIAGNOSES", MaxLength = 2000, Label = "Associated Diagnoses")] public string AssociatedDiagnoses { get; set; }
        [PropertyDescription(FieldName = "INACTIVE_REASON", MaxLength = 100, Label = "Inactive Reason")] public string InactiveReason { get; set; }
    }
}
