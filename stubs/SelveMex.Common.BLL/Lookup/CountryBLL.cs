// Stand-in for the framework's country record (COUNTRY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "COUNTRY", FriendlyName = "Country")]
    public class CountryBLL : EntityBase
    {
        [PropertyDescription(FieldName = "COUNTRY_ID", Label = "Country ID")] public int? CountryId { get; set; }
        [PropertyDescription(FieldName = "COUNTRY_NAME", Required = true, MaxLength = 100, Label = "Name")] public string CountryName { get; set; }
        [PropertyDescription(FieldName = "SHORT_NAME", MaxLength = 3, Label = "Short Name")] public string ShortName { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
