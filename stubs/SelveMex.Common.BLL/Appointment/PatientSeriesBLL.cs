// Stand-in for the framework's patient series record (PATIENT_SERIES).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "PATIENT_SERIES", FriendlyName = "Patient Series")]
    public class PatientSeriesBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_SERIES_ID", Label = "Patient Series Id")] public int? PatientSeriesId { get; set; }
        [PropertyDescription(FieldName = "FULL_NAME", Label = "Name")] public string FullName { get; set; }
        [PropertyDescription(FieldName = "INSTITUION_ID", Label = "Instituion Id")] public string InstituionId { get; set; }
        [PropertyDescription(FieldName = "PHONE1", Label = "Primary Phone")] public string Phone1 { get; set; }
        [PropertyDescription(FieldName = "EMAIL", Label = "Email")] public string Email { get; set; }
        [PropertyDescription(FieldName = "PATIENT_RESTRICTED", Label = "PatientRestricted")] public bool? PatientRestricted { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_SERIES_ID", Required = true, Label = "Appointment Series Id")] public int? AppointmentSeriesId { get; set; }
    }
}
