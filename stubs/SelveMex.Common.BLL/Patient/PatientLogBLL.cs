// Stand-in for the framework's patient log record (PATIENT_LOG).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_LOG", FriendlyName = "Patient Log")]
    public class PatientLogBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_LOG_ID", Label = "Patient Log Id")] public int? PatientLogId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "LOG_TYPE", Required = true, Label = "Log Type")] public PatientLogType? LogType { get; set; }
        [PropertyDescription(FieldName = "LOG", Required = true, Label = "Log")] public string Log { get; set; }
        [PropertyDescription(FieldName = "PATIENT_LOG_TAG_ID", Label = "Patient Log Tag Id")] public int? PatientLogTagId { get; set; }
    }
}
