// Stand-in for the framework's patient log tag record (PATIENT_LOG_TAG).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_LOG_TAG", FriendlyName = "Patient Log Tag")]
    public class PatientLogTagBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_LOG_TAG_ID", Label = "Patient Log Tag ID")] public int? PatientLogTagId { get; set; }
        [PropertyDescription(FieldName = "TAG", Required = true, MaxLength = 50, Label = "Tag")] public string Tag { get; set; }
        [PropertyDescription(FieldName = "LOG_TYPE", Required = true, Label = "Log Type")] public PatientLogType? LogType { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_LOG_TAG_TEXT", Label = "Default Log Tag Text")] public string DefaultLogTagText { get; set; }
    }
}
