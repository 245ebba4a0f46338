// Stand-in for the framework's patient sport record (PATIENT_SPORT).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_SPORT", FriendlyName = "Patient Sport")]
    public class PatientSportBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_SPORT_ID", Label = "Patient Sport Id")] public int? PatientSportId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "SPORT_ID", Required = true, Label = "Sport")] public int? SportId { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "PRACTICE_STATUS_ID", Label = "Practice Status")] public int? PracticeStatusId { get; set; }
        [PropertyDescription(FieldName = "GAME_STATUS_ID", Label = "Game Status")] public int? GameStatusId { get; set; }
        [PropertyDescription(FieldName = "DRANELIX_OPT_OUT", Required = true, Label = "Dranelix Opt Out")] public bool? DranelixOptOut { get; set; }

        /// <summary>The columns of the properties the callers name.</summary>
        public static class PropName
        {
            public const string PatientId = "PATIENT_ID";
            public const string Active = "ACTIVE";
        }
    }
}
