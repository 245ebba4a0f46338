// Stand-in for the framework's mechanism record (MECHANISM).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "MECHANISM", FriendlyName = "Mechanism")]
    public class MechanismBLL : EntityBase
    {
        [PropertyDescription(FieldName = "MECHANISM_ID", Label = "Mechanism ID")] public int? MechanismId { get; set; }
        public string FullDranelixBasicMechanismCode => DranelixCode == null ? null : EnumDescConverter.GetEnumDescription(DranelixCode.Value);
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DRANELIX_CODE", Label = "Dranelix Code")] public DranelixInjuryMechBasicCode? DranelixCode { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
    }
}
