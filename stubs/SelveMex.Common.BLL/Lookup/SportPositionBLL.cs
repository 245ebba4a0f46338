// Stand-in for the framework's sport position record (SPORT_POSITION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "SPORT_POSITION", FriendlyName = "Sport Position")]
    public class SportPositionBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SPORT_POSITION_ID", Label = "Sport Position ID")] public int? SportPositionId { get; set; }
        public string FullDranelixSportPositionCode => DranelixCode == null ? null : EnumDescConverter.GetEnumDescription(DranelixCode.Value);
        [PropertyDescription(FieldName = "SPORT_ID", Required = true, Label = "Sport ID")] public int? SportId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DRANELIX_CODE", Label = "Dranelix Code")] public DranelixSportPositionCode? DranelixCode { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
