// Stand-in for the framework's patient sport finder view (the PATIENT_SPORT_FINDER_VIEW view of db/schema.sql).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_SPORT_FINDER_VIEW", KeyField = "PATIENT_SPORT_ID", FriendlyName = "Patient Sport Finder View", DataAudited = false)]
    public partial class PatientSportFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_SPORT_ID", Label = "Patient Sport ID")] public int? PatientSportId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "SPORT_ID", Label = "Sport ID")] public int? SportId { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "FIRST_NAME", Label = "First Name")] public string FirstName { get; set; }
        [PropertyDescription(FieldName = "LAST_NAME", Label = "Last Name")] public string LastName { get; set; }
        [PropertyDescription(FieldName = "DISPLAY_NAME")] public string DisplayName { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "SPORT_NAME", Label = "Sport")] public string SportName { get; set; }
        [PropertyDescription(FieldName = "PRACTICE_STATUS", Label = "Practice Status")] public string PracticeStatus { get; set; }
        [PropertyDescription(FieldName = "GAME_STATUS_ID", Label = "Sport ID")] public int? GameStatusId { get; set; }
        [PropertyDescription(FieldName = "PRACTICE_STATUS_ID", Label = "Sport ID")] public int? PracticeStatusId { get; set; }
        [PropertyDescription(FieldName = "GAME_STATUS", Label = "Game Status")] public string GameStatus { get; set; }
        [PropertyDescription(FieldName = "INSTITUTIONID", Label = "Institution ID")] public string InstitutionId { get; set; }
    }
}
