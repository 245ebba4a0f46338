// Stand-in for the framework's sport location record (SPORT_LOCATION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL
{
    /// <summary>The columns of SportLocationBLL.</summary>
    public abstract class SportLocationBLLBase : EntityBase
    {
        [PropertyDescription(FieldName = "SPORT_LOCATION_ID", Label = "Sport Location ID")] public int? SportLocationId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DRANELIX_CODE", Label = "Dranelix Code")] public DranelixSportLocationCode? DranelixCode { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "SPORT_LOCATION", FriendlyName = "Sport Location")]
    public class SportLocationBLL : SportLocationBLLBase
    {
        public string FullDranelixSportLocationCode => DranelixCode == null ? null : EnumDescConverter.GetEnumDescription(DranelixCode.Value);
    }
}
