/*
 * Repository for outbound referrals on the "ReferralOutbound" endpoint. Get, Add, Update and
 * Delete each send a different HTTP verb to that endpoint. Two further GET calls ask the server to
 * build a new referral from an encounter or to copy an existing one. It derives from RepoBase and
 * keeps its own RepoUtil for these calls.
 */
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data.Referral
{
  public class ReferralOutboundRepo : RepoBase, IReferralOutboundRepo
  {
    private readonly RepoUtil repoUtil;

    public ReferralOutboundRepo(RepoUtil repoUtil)
    {
      this.repoUtil = repoUtil;
      ServiceEndpoint = "ReferralOutbound";
    }
    public Task<RepoServiceResult<ReferralOutboundModel>> Get(int id)
    {
      // The id is added as a path segment, so id 7 gives "ReferralOutbound/7".
      return repoUtil.Get<ReferralOutboundModel>(($"{ServiceEndpoint}/{id}"));
    }

    /// <summary>
    /// Posts the add model to the bare endpoint and returns the referral the server creates.
    /// </summary>
    public Task<RepoServiceResult<ReferralOutboundModel>> Add(AddReferralOutboundModel model)
    {
      return repoUtil.Post<ReferralOutboundModel,AddReferralOutboundModel>(model, ServiceEndpoint);
    }

    /// <summary>
    /// Sends a PUT to the bare endpoint with the update model and returns the saved referral.
    /// </summary>
    public Task<RepoServiceResult<ReferralOutboundModel>> Update(UpdateReferralOutboundModel model)
    {
      return repoUtil.Put<ReferralOutboundModel, UpdateReferralOutboundModel>(model, ServiceEndpoint);
    }

    public Task<RepoServiceResult<NoValueResponse>> Delete(DeleteReferralOutboundModel model)
    {
      // This Delete overload takes the URL first and the model second. A null endpoint becomes an
      // empty string.
      return repoUtil.Delete<NoValueResponse, DeleteReferralOutboundModel>(ServiceEndpoint??"", model);
    }

    /// <summary>
    /// Returns a referral that the server builds from the encounter.
    /// </summary>
    public Task<RepoServiceResult<ReferralOutboundModel>> GetNewFromEncounter(int encId)
    {
      var url = $"{ServiceEndpoint}/newFromEncounter/{encId}";
      return repoUtil.Get<ReferralOutboundModel>(url);
    }

    /// <summary>
    /// Returns the copy as the server's reply to a GET on "copy/{id}".
    /// </summary>
    public Task<RepoServiceResult<ReferralOutboundModel>> Copy(int refOutboundId)
    {
      var url = $"{ServiceEndpoint}/copy/{refOutboundId}";
      return repoUtil.Get<ReferralOutboundModel>(url);
    }
  }
}
