// Stand-in for the framework's one-time sign-in nonces (NONCE) that the P5 interop hands to the Web API.
using System;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.PAInterop
{
    [ClassDescription(TableName = "NONCE", FriendlyName = "Nonce", DataAudited = false)]
    public class NonceBLL : EntityBase
    {
        [PropertyDescription(FieldName = "NONCE_ID")] public int? NonceId { get; set; }
        [PropertyDescription(FieldName = "NONCE_VALUE", Required = true, MaxLength = 200)] public string NonceValue { get; set; }
        [PropertyDescription(FieldName = "USER_NAME", Required = true, MaxLength = 60)] public string UserName { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE")] public DateTime? ExpirationDate { get; set; }
    }

    public interface INonceHelper
    {
        /// <summary>Null when the nonce is the user's and unexpired (it is used up then), else why not.</summary>
        LogonResult? ValidateNonce(string nonce, string userName);
    }

    public class NonceHelper : INonceHelper
    {
        private readonly IEntityFinder finder;
        private readonly ITimeSvc timeSvc;

        public NonceHelper(IEntityFinder finder, ITimeSvc timeSvc)
        {
            this.finder = finder;
            this.timeSvc = timeSvc;
        }

        public LogonResult? ValidateNonce(string nonce, string userName)
        {
            if (string.IsNullOrEmpty(nonce))
                return LogonResult.MissingNonce;
            NonceBLL found = finder.Search<NonceBLL>("", new Predicate("NONCE_VALUE", Operator.Equal, nonce))
                .FirstOrDefault(n => string.Equals(n.UserName, userName, StringComparison.OrdinalIgnoreCase));
            if (found == null)
                return LogonResult.InvalidNonce;
            found.Delete();
            if (found.ExpirationDate.HasValue && found.ExpirationDate.Value < timeSvc.Now)
                return LogonResult.InvalidNonce;
            return null;
        }
    }
}
