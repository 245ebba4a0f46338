// Stand-in for the framework's patient alert finder view (the PATIENT_ALERT_FINDER_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_ALERT_FINDER_VIEW", KeyField = "PATIENT_ALERT_ID", FriendlyName = "Patient Alert Finder View", DataAudited = false)]
    public class PatientAlertFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_ALERT_ID", Label = "Patient Alert ID")] public int? PatientAlertId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_PHONE", Label = "Phone")] public string PatientPhone { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ALERT_TYPE", Label = "Alert Type")] public PatientAlertType? AlertType { get; set; }
        [PropertyDescription(FieldName = "ALERT", Label = "Alert")] public string Alert { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ALERT_TAG_ID", Label = "Alert Tag")] public int? PatientAlertTagId { get; set; }
        [PropertyDescription(FieldName = "START_DATE", Label = "Start Date")] public DateTime? StartDate { get; set; }
        [PropertyDescription(FieldName = "END_DATE", Label = "Stop Date")] public DateTime? EndDate { get; set; }
        [PropertyDescription(FieldName = "CRITICALITY", Label = "Criticality")] public PatientAlertCriticality? Criticality { get; set; }
        [PropertyDescription(FieldName = "IS_CALCULATED", Label = "IsCalculated")] public bool? IsCalculated { get; set; }
        [PropertyDescription(FieldName = "TAG", Label = "Tag")] public string Tag { get; set; }
        [PropertyDescription(FieldName = "EMAIL_ADDRESS", Label = "Email")] public string EmailAddress { get; set; }
    }
}
