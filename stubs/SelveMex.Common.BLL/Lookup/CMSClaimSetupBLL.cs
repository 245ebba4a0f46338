// Stand-in for the framework's cms claim setup record (CMS_CLAIM_SETUP).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CMS_CLAIM_SETUP", FriendlyName = "CMS Claim Setup")]
    public class CMSClaimSetupBLL : EntityBase
    {
        [PropertyDescription(FieldName = "CMS_CLAIM_SETUP_ID", Label = "CMS Claim Setup ID")] public int? CmsClaimSetupId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "CLAIM_CONTENTS", Required = true, Label = "Contents")] public byte[] ClaimContents { get; set; }
    }
}
