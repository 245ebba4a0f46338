// Stand-in for the framework's injury side record (INJURY_SIDE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "INJURY_SIDE", FriendlyName = "Injury Side")]
    public class InjurySideBLL : EntityBase
    {
        [PropertyDescription(FieldName = "INJURY_SIDE_ID", Label = "Injury Side ID")] public int? InjurySideId { get; set; }
        public string FullDranelixInjurySideCode => DranelixCode == null ? null : EnumDescConverter.GetEnumDescription(DranelixCode.Value);
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DRANELIX_CODE", Label = "Dranelix Code")] public DranelixInjurySideCode? DranelixCode { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
