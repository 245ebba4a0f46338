// Stand-in for the framework's provider record (DRAVIVEL_USER rows of TYPE_DISCRIM ProviderBLL).
using System;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.User
{
    [ClassDescription(TableName = "DRAVIVEL_USER", FriendlyName = "Provider", TypeDiscrim = "ProviderBLL")]
    public class ProviderBLL : DravivelUserBLL
    {
        [PropertyDescription(FieldName = "SUPERVISING_PROVIDER_ID")] public int? SupervisingProviderId { get; set; }
        [PropertyDescription(FieldName = "DEA_EXPIRATION")] public DateTime? DeaExpiration { get; set; }

        /// <summary>The provider of record of his own work is the provider himself.</summary>
        public int? ProviderOfRecordId => DravivelUserId;
    }
}
