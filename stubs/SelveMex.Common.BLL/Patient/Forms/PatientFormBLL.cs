// Stand-in for the framework's patient form record (PATIENT_FORM).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient.Forms
{
    [ClassDescription(TableName = "PATIENT_FORM", FriendlyName = "Patient Form")]
    public partial class PatientFormBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_FORM_ID")] public int? PatientFormId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ID")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "FRM_ID")] public int? FrmId { get; set; }
        [PropertyDescription(FieldName = "NAME")] public string Name { get; set; }
        [PropertyDescription(FieldName = "NOTE")] public string Note { get; set; }
        [PropertyDescription(FieldName = "PUBLISHED_TO_PORTAL")] public bool? PublishedToPortal { get; set; }
        [PropertyDescription(FieldName = "SUBMITTED_BY_PATIENT")] public bool? SubmittedByPatient { get; set; }
        [PropertyDescription(FieldName = "LAST_SUBMITTED_DATE")] public DateTime? LastSubmittedDate { get; set; }
    }
}
