/*
 * Client for the encounter service. Each method builds a path under the encounter endpoint and
 * passes it, with any body, to RepoUtil, returning the task without awaiting it. Reads, including
 * DefaultFinalize, use GET. Adding an encounter, addenda and inline addenda use POST; updates and
 * locks use PUT; Delete uses DELETE. No method checks its arguments or inspects the
 * RepoServiceResult it returns.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Encounter;

public class EncounterRepo : RepoBase, IEncounterRepo
{
    private readonly RepoUtil repoUtil;

    public EncounterRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;

        ServiceEndpoint = "encounter";
    }

    /// <summary>
    /// For example, id 42 gives the path encounter/42.
    /// </summary>
    public Task<RepoServiceResult<EncounterModel>> Get(int id)
    {
        string url = $"{ServiceEndpoint}/{id}";

        return repoUtil.Get<EncounterModel>(url);
    }

    /// <summary>
    /// A null row version makes Uri.EscapeDataString throw ArgumentNullException before any request
    /// is sent.
    /// </summary>
    public Task<RepoServiceResult<EnsureLatestResultModel>> EnsureLatestEncounterNote(int encounterId,
                                                                                      string encounterNoteRowVersion)
    {
        // The row version is escaped for the path, so characters such as a slash or a plus
        // sign in it do not change the url.
        string url = $"{ServiceEndpoint}/EnsureLatestEncounterNote/{encounterId}/{Uri.EscapeDataString(encounterNoteRowVersion)}";

        return repoUtil.Get<EnsureLatestResultModel>(url);
    }

    public Task<RepoServiceResult<SingleValueResponse<int?>>> GetLatestEncounterId(int appointmentId)
    {
        string url = $"{ServiceEndpoint}/LatestEncounterId/{appointmentId}";

        return repoUtil.Get<SingleValueResponse<int?>>(url);
    }

    /// <summary>
    /// The bool is written into the query as True or False; patient 5 by phone gives
    /// encounter/NewEncounter/5?telephoneEncounter=True.
    /// </summary>
    public Task<RepoServiceResult<EncounterModel>> GetNewEncounter(int patientId, bool telephoneEncounter = false)
    {
        string url = $"{ServiceEndpoint}/NewEncounter/{patientId}?telephoneEncounter={telephoneEncounter}";

        return repoUtil.Get<EncounterModel>(url);
    }

    public Task<RepoServiceResult<EncounterModel>> AddEncounter(AddEncounterModel addEncounterModel)
    {
        // Creating an encounter posts to the bare endpoint path.
        string url = ServiceEndpoint ?? "";

        return repoUtil.Post<EncounterModel, AddEncounterModel>(addEncounterModel, url);
    }

    /// <summary>
    /// Uses the same bare path as AddEncounter; only PUT instead of POST tells them apart.
    /// </summary>
    public Task<RepoServiceResult<EncounterModel>> UpdateEncounter(UpdateEncounterModel updateEncounterModel)
    {
        string url = ServiceEndpoint ?? "";

        return repoUtil.Put<EncounterModel, UpdateEncounterModel>(updateEncounterModel, url);
    }

    /// <summary>
    /// This is the only method in this repo that forwards RepoOptions to RepoUtil.
    /// </summary>
    public Task<RepoServiceResult<EncounterModel>> UpdateChartNoteNote(
        UpdateChartNoteNoteModel updateChartNoteNoteModel, RepoOptions options)
    {
        string url = ServiceEndpoint + "/UpdateChartNoteNote";

        return repoUtil.Put<EncounterModel, UpdateChartNoteNoteModel>(updateChartNoteNoteModel, url, options);
    }

    public Task<RepoServiceResult<EncounterModel>> AddendChartNoteNote(AddendChartNoteNoteModel addendChartNoteNoteModel)
    {
        string url = ServiceEndpoint + "/AddendChartNoteNote";

        return repoUtil.Put<EncounterModel, AddendChartNoteNoteModel>(addendChartNoteNoteModel, url);
    }

    public Task<RepoServiceResult<EncounterModel>> LockChartNoteNote(LockChartNoteNoteModel lockChartNoteNoteModel)
    {
        string url = ServiceEndpoint + "/LockChartNoteNote";

        return repoUtil.Put<EncounterModel, LockChartNoteNoteModel>(lockChartNoteNoteModel, url);
    }

    /// <summary>
    /// Returns the whole encounter, while MakeInlineAddendum below posts to Addend/Inline and
    /// returns a single string value.
    /// </summary>
    public Task<RepoServiceResult<EncounterModel>> Addend(AddendumModel addendModel)
    {
        string url = ServiceEndpoint + "/Addend";

        return repoUtil.Post<EncounterModel, AddendumModel>(addendModel, url);
    }

    public Task<RepoServiceResult<SingleValueResponse<string>>> MakeInlineAddendum(
        MakeInlineAddendumModel makeInlineAddendumModel)
    {
        string url = ServiceEndpoint + "/Addend/Inline";

        return repoUtil.Post<SingleValueResponse<string>, MakeInlineAddendumModel>(makeInlineAddendumModel, url);
    }

    /// <summary>
    /// Shares the encounter/{id} path with Get; only the HTTP verb differs.
    /// </summary>
    public Task<RepoServiceResult<NoValueResponse>> Delete(int id)
    {
        string url = $"{ServiceEndpoint}/{id}";

        return repoUtil.Delete<NoValueResponse>(url);
    }

    public Task<RepoServiceResult<EncounterModel>> LockEncounter(LockEncounterModel lockModel)
    {
        string url = ServiceEndpoint + "/Lock";
        return repoUtil.Put<EncounterModel, LockEncounterModel>(lockModel, url);
    }

    /// <summary>
    /// Sent as a GET, with the answer wrapped in a single bool value.
    /// </summary>
    public Task<RepoServiceResult<SingleValueResponse<bool>>> DefaultFinalize(int encounterId)
    {
        string url = $"{ServiceEndpoint}/DefaultFinalize/{encounterId}";

        return repoUtil.Get<SingleValueResponse<bool>>(url);
    }

    /// <summary>
    /// Unlike the other paths, the id comes before the action here (encounter/7/RequiredFields);
    /// the result is a list of strings.
    /// </summary>
    public Task<RepoServiceResult<List<string>>> CheckRequiredFields(int encounterId)
    {
        string url = $"{ServiceEndpoint}/{encounterId}/RequiredFields";

        return repoUtil.Get<List<string>>(url);
    }
}
