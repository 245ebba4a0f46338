// Stand-in for the framework's body part record (BODY_PART).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "BODY_PART", FriendlyName = "Body Part")]
    public class BodyPartBLL : EntityBase
    {
        [PropertyDescription(FieldName = "BODY_PART_ID", Label = "Body Part ID")] public int? BodyPartId { get; set; }
        public string FullDranelixCode => DranelixCode == null ? null : EnumDescConverter.GetEnumDescription(DranelixCode.Value);
        [PropertyDescription(FieldName = "BODY_AREA_ID", Required = true, Label = "Body Area ID")] public int? BodyAreaId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DRANELIX_CODE", Label = "Dranelix Code")] public DranelixInjuryBodyPartCode? DranelixCode { get; set; }
        [PropertyDescription(FieldName = "PREVENTIVE", Required = true, Label = "Preventive")] public bool? Preventive { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
