// Stand-in for the framework's sport surface record (SPORT_SURFACE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL
{
    /// <summary>The columns of SportSurfaceBLL.</summary>
    public abstract class SportSurfaceBLLBase : EntityBase
    {
        [PropertyDescription(FieldName = "SPORT_SURFACE_ID", Label = "Sport Surface ID")] public int? SportSurfaceId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DRANELIX_CODE", Label = "Dranelix Code")] public DranelixSportSurfaceCode? DranelixCode { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "SPORT_SURFACE", FriendlyName = "Sport Surface")]
    public class SportSurfaceBLL : SportSurfaceBLLBase
    {
        public string FullDranelixSportSurfaceCode => DranelixCode == null ? null : EnumDescConverter.GetEnumDescription(DranelixCode.Value);
    }
}
