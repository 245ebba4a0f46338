// Stand-in for the framework's sport activity record (SPORT_ACTIVITY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL
{
    /// <summary>The columns of SportActivityBLL.</summary>
    public abstract class SportActivityBLLBase : EntityBase
    {
        [PropertyDescription(FieldName = "SPORT_ACTIVITY_ID", Label = "Sport Activity ID")] public int? SportActivityId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DRANELIX_CODE", Label = "Dranelix Code")] public DranelixSportActivityCode? DranelixCode { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "SPORT_ACTIVITY", FriendlyName = "Sport Activity")]
    public class SportActivityBLL : SportActivityBLLBase
    {
        public string FullDranelixSportActivityCode => DranelixCode == null ? null : EnumDescConverter.GetEnumDescription(DranelixCode.Value);
    }
}
