// Stand-in for the framework's sport record (SPORT).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "SPORT", FriendlyName = "Sport")]
    public class SportBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SPORT_ID", Label = "Sport ID")] public int? SportId { get; set; }
        [PropertyDescription(FieldName = "DRANELIX_FLAG", Label = "Dranelix Flag")] public bool? DranelixFlag { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DRANELIX_CODE", Label = "Dranelix Code")] public DranelixSportCode? DranelixCode { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }

        /// <summary>The columns of the properties the callers name.</summary>
        public static class PropName
        {
            public const string SportId = "SPORT_ID";
        }
    }
}
