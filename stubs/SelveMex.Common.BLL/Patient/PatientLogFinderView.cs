// Stand-in for the framework's patient log finder view (the PATIENT_LOG_FINDER_VIEW view of db/schema.sql).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_LOG_FINDER_VIEW", KeyField = "PATIENT_LOG_ID", FriendlyName = "Patient Log Finder View", DataAudited = false)]
    public class PatientLogFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_LOG_ID", Label = "Patient Log ID")] public int? PatientLogId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "LOG_TYPE", Label = "Log Type")] public PatientLogType LogType { get; set; }
        [PropertyDescription(FieldName = "LOG", Label = "Log")] public string Log { get; set; }
        [PropertyDescription(FieldName = "PATIENT_LOG_TAG_ID", Label = "Patient Log Tag")] public int? PatientLogTagId { get; set; }
        [PropertyDescription(FieldName = "TAG", Label = "Tag")] public string Tag { get; set; }
    }
}
