// Stand-in for the framework's patient alert record (PATIENT_ALERT).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_ALERT", FriendlyName = "Patient Alert")]
    public partial class PatientAlertBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_ALERT_ID", Label = "Patient Alert ID")] public int? PatientAlertId { get; set; }
        [PropertyDescription(FieldName = "ALERT_TYPE", Required = true, Label = "Alert Type")] public PatientAlertType? AlertType { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ALERT_TAG_ID", Label = "Alert Tag")] public int? PatientAlertTagId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ALERT", Label = "Alert")] public string Alert { get; set; }
        [PropertyDescription(FieldName = "START_DATE", Label = "Start Date")] public DateTime? StartDate { get; set; }
        [PropertyDescription(FieldName = "END_DATE", Label = "Stop Date")] public DateTime? EndDate { get; set; }
        [PropertyDescription(FieldName = "CRITICALITY", Required = true, Label = "Criticality")] public PatientAlertCriticality? Criticality { get; set; }

        /// <summary>The columns of the properties the callers name.</summary>
        public static class PropName
        {
            public const string PatientId = "PATIENT_ID";
        }
    }
}
