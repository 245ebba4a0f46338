// Stand-in for the mobile approval service a prescriber confirms a challenge with on a phone: no phone is reached here; a challenge sent by an EPCS-authorized user stands approved.
using System;
using System.Collections.Concurrent;
using SelveMex.Common.BLL.User;

namespace SelveMex.Common.BLL.Medication.EPCS
{
    public enum ChallengeType
    {
        Sign,
        Confirm,
        ActivateDevice,
    }

    public abstract class HidApproveResultBase
    {
        public bool Success { get; set; }
    }

    public class SubmitChallengeResponse : HidApproveResultBase
    {
        /// <summary>The token the client asks the challenge's status with (and signs with).</summary>
        public string ClientNotificationToken { get; set; }
    }

    public class GetStatusResponse : HidApproveResultBase
    {
        public ChallengeStatus Status { get; set; }
    }

    public class HidApproveSvcResult<T> where T : HidApproveResultBase
    {
        public HidApproveSvcError Error { get; set; }

        public T Result { get; set; }
    }

    public class HidApproveSvc
    {
        private static readonly ConcurrentDictionary<string, Tuple<int?, ChallengeType>> challenges = new ConcurrentDictionary<string, Tuple<int?, ChallengeType>>();

        /// <summary>Sends the user a challenge of the type with the message (to deviceId, or his device); with checkEpcs, only for a user authorized for EPCS.</summary>
        public System.Threading.Tasks.Task<HidApproveSvcResult<SubmitChallengeResponse>> SubmitProviderChallenge(DravivelUserBLL user, ChallengeType type, string message, string deviceId, bool checkEpcs)
        {
            if (checkEpcs && user.EpcsAuthorized != true)
                return System.Threading.Tasks.Task.FromResult(new HidApproveSvcResult<SubmitChallengeResponse> { Error = HidApproveSvcError.NotEpcsUser });
            string token = Guid.NewGuid().ToString("N");
            challenges[token] = Tuple.Create(user.DravivelUserId, type);
            return System.Threading.Tasks.Task.FromResult(new HidApproveSvcResult<SubmitChallengeResponse> { Result = new SubmitChallengeResponse { Success = true, ClientNotificationToken = token } });
        }

        /// <summary>The state of the user's challenge of the token: approved, or failed for a token he was not sent.</summary>
        public System.Threading.Tasks.Task<HidApproveSvcResult<GetStatusResponse>> GetStatus(DravivelUserBLL user, string clientNotificationToken, ChallengeType type, bool checkEpcs)
        {
            if (checkEpcs && user.EpcsAuthorized != true)
                return System.Threading.Tasks.Task.FromResult(new HidApproveSvcResult<GetStatusResponse> { Error = HidApproveSvcError.NotEpcsUser });
            bool sent = clientNotificationToken != null && challenges.TryGetValue(clientNotificationToken, out Tuple<int?, ChallengeType> c)
                && c.Item1 == user.DravivelUserId && c.Item2 == type;
            return System.Threading.Tasks.Task.FromResult(new HidApproveSvcResult<GetStatusResponse>
            {
                Result = new GetStatusResponse { Success = true, Status = sent ? ChallengeStatus.Approved : ChallengeStatus.Failed }
            });
        }
    }
}

namespace SelveMex.Common.BLL.Medication.EPCS
{
    using System.Collections.Generic;
    using System.Linq;
    using SelveMex.Common.BLL.Prefs;
    using SelveMex.Common.Shared;

    /// <summary>Who may confirm that a provider be authorized for EPCS: the other active users the AuthorizeEPCS preference allows.</summary>
    public class EPCSAuthSvc
    {
        private readonly IEntityFinder finder;
        private readonly IPrefMgr prefMgr;

        public EPCSAuthSvc(IEntityFinder finder, IPrefMgr prefMgr)
        {
            this.finder = finder;
            this.prefMgr = prefMgr;
        }

        public List<DravivelUserBLL> GetAllEPCSConfirmers(int dravivelUserId) =>
            finder.Search<DravivelUserBLL>("LAST_NAME, FIRST_NAME", new Predicate("ACTIVE", Operator.Equal, true))
                .Where(u => u.DravivelUserId != dravivelUserId && prefMgr.Security.GetAuthorizeEPCSForUser(u.DravivelUserId.Value)).ToList();
    }
}
