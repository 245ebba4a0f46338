// Stand-in for the framework's sport season record (SPORT_SEASON).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "SPORT_SEASON", FriendlyName = "Sport Season")]
    public class SportSeasonBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SPORT_SEASON_ID", Label = "Sport Season ID")] public int? SportSeasonId { get; set; }
        public string FullDranelixSportSeasonCode => DranelixCode == null ? null : EnumDescConverter.GetEnumDescription(DranelixCode.Value);
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DRANELIX_CODE", Label = "Dranelix Code")] public DranelixSportSeasonCode? DranelixCode { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
