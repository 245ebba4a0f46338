// Stand-in for the framework's patient alert tag record (PATIENT_ALERT_TAG).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_ALERT_TAG", FriendlyName = "Patient Alert Tag")]
    public class PatientAlertTagBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_ALERT_TAG_ID", Label = "Patient Alert Tag ID")] public int? PatientAlertTagId { get; set; }
        [PropertyDescription(FieldName = "TAG", Required = true, MaxLength = 50, Label = "Tag")] public string Tag { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "ALERT_TYPE", Required = true, Label = "Alert Type")] public PatientAlertType? AlertType { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_CRITICALITY", Required = true, Label = "Default Criticality")] public PatientAlertCriticality? DefaultCriticality { get; set; }

        /// <summary>The columns of the properties the callers name.</summary>
        public static class PropName
        {
            public const string Tag = "TAG";
            public const string AlertType = "ALERT_TYPE";
        }
    }
}
