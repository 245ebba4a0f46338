// Stand-in for the framework's body area record (BODY_AREA).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "BODY_AREA", FriendlyName = "Body Area")]
    public class BodyAreaBLL : EntityBase
    {
        [PropertyDescription(FieldName = "BODY_AREA_ID", Label = "Body Area ID")] public int? BodyAreaId { get; set; }
        public string FullDranelixCode => DranelixCode == null ? null : EnumDescConverter.GetEnumDescription(DranelixCode.Value);
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DRANELIX_CODE", Label = "Dranelix Code")] public DranelixInjuryGateCode? DranelixCode { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
