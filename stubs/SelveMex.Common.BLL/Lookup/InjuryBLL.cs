// Stand-in for the framework's injury record (INJURY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "INJURY", FriendlyName = "Injury")]
    public class InjuryBLL : EntityBase
    {
        [PropertyDescription(FieldName = "INJURY_ID", Label = "Injury ID")] public int? InjuryId { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSTIC_CODE_DESCRIPTION", Label = "Diagnostic Code")] public string DiagnosticCodeDescription { get; set; }
        public string FullDranelixCode => DranelixCode == null ? null : EnumDescConverter.GetEnumDescription(DranelixCode.Value);
        [PropertyDescription(FieldName = "BODY_PART_ID", Required = true, Label = "Body Part")] public int? BodyPartId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DRANELIX_CODE", Label = "Dranelix Code")] public DranelixInjuryCode? DranelixCode { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSTIC_CODE_ID", Label = "Diagnostic Code ID")] public int? DiagnosticCodeId { get; set; }
    }
}
