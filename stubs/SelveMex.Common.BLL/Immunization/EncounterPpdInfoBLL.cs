// Stand-in for the framework's encounter ppd info record (ENCOUNTER_PPD_INFO).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "ENCOUNTER_PPD_INFO", FriendlyName = "Encounter Ppd Info")]
    public partial class EncounterPpdInfoBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ENCOUNTER_PPD_INFO_ID")] public int? EncounterPpdInfoId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "IMM_TB_INFO_ID")] public int? ImmTbInfoId { get; set; }
    }
}
