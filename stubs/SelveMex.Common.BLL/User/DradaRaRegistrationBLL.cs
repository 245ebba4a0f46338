// Stand-in for the framework's drada ra registration record (DRADARA_REGISTRATION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.User
{
    [ClassDescription(TableName = "DRADARA_REGISTRATION", FriendlyName = "Drada Ra Registration")]
    public class DradaRaRegistrationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DRADARA_REGISTRATION_ID")] public int? DradaraRegistrationId { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID")] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "SPI")] public string Spi { get; set; }
        [PropertyDescription(FieldName = "DEA")] public string Dea { get; set; }
        [PropertyDescription(FieldName = "ADDRESS1")] public string Address1 { get; set; }
        [PropertyDescription(FieldName = "HAS_ANY_SERVICE_LEVEL")] public bool HasAnyServiceLevel { get; set; }
    }
}
