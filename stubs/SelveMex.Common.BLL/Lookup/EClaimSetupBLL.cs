// Stand-in for the framework's e claim setup record (ECLAIM_SETUP).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "ECLAIM_SETUP", FriendlyName = "E Claim Setup")]
    public class EClaimSetupBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ECLAIM_SETUP_ID", Label = "EClaim Setup ID")] public int? EclaimSetupId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 40, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "SCRIPT", Required = true, Label = "Script")] public string Script { get; set; }
        [PropertyDescription(FieldName = "PROVIDER_GROUPING", Required = true, Label = "Provider Grouping")] public EClaimProviderGrouping? ProviderGrouping { get; set; }
    }
}
