// Stand-in for the framework's dental claim setup record (DENTAL_CLAIM_SETUP).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "DENTAL_CLAIM_SETUP", FriendlyName = "Dental Claim Setup")]
    public class DentalClaimSetupBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DENTAL_CLAIM_SETUP_ID", Label = "Dental Claim Setup ID")] public int? DentalClaimSetupId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DENTAL_CLAIM_CONTENTS", Required = true, Label = "Dental Claim Contents")] public byte[] DentalClaimContents { get; set; }
    }
}
