// Stand-in for the framework's site record (SITE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Organization
{
    [ClassDescription(TableName = "SITE", FriendlyName = "Site")]
    public class SiteBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SITE_ID", Label = "Site ID")] public int? SiteId { get; set; }
        [PropertyDescription(FieldName = "INST_ID", Required = true, Label = "Institution Id")] public int? InstId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 200, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "WEB_ADDRESS", MaxLength = 200, Label = "Web Address")] public string WebAddress { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "SITE_NPI", MaxLength = 40, Label = "NPI")] public string SiteNpi { get; set; }
        [PropertyDescription(FieldName = "TAX_ID_NUMBER", MaxLength = 20, Label = "Tax Identification Number")] public string TaxIdNumber { get; set; }
        [PropertyDescription(FieldName = "WEB_PORTAL_DISPLAY_NAME", MaxLength = 60, Label = "Web Portal Display Name")] public string WebPortalDisplayName { get; set; }
    }
}
