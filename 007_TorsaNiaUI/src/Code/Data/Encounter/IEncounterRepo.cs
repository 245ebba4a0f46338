/*
 * Declares the async operations on encounters: reading, creating, updating, chart note edits,
 * addenda, locking, deleting, and the finalize and required-field checks. Most edits return the
 * updated EncounterModel inside RepoServiceResult.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Encounter;

public interface IEncounterRepo
{
	Task<RepoServiceResult<EncounterModel>> Get(int id);
	Task<RepoServiceResult<EnsureLatestResultModel>> EnsureLatestEncounterNote(int encounterId, string encounterNoteRowVersion);
	/// <summary>
	/// The id is a nullable int inside SingleValueResponse, so null is a possible result.
	/// </summary>
	Task<RepoServiceResult<SingleValueResponse<int?>>> GetLatestEncounterId(int appointmentId);
	Task<RepoServiceResult<EncounterModel>> UpdateChartNoteNote(UpdateChartNoteNoteModel updateChartNoteNoteModel, RepoOptions options);
	Task<RepoServiceResult<EncounterModel>> AddendChartNoteNote(AddendChartNoteNoteModel addendChartNoteNoteModel);
	Task<RepoServiceResult<EncounterModel>> LockChartNoteNote(LockChartNoteNoteModel lockChartNoteNoteModel);
	Task<RepoServiceResult<EncounterModel>> Addend(AddendumModel addendModel);
	/// <summary>
	/// This returns a string in SingleValueResponse rather than an EncounterModel.
	/// </summary>
	Task<RepoServiceResult<SingleValueResponse<string>>> MakeInlineAddendum(MakeInlineAddendumModel makeInlineAddendumModel);
	Task<RepoServiceResult<EncounterModel>> AddEncounter(AddEncounterModel addEncounterModel);
	Task<RepoServiceResult<EncounterModel>> UpdateEncounter(UpdateEncounterModel updateEncounterModel);
	/// <summary>
	/// telephoneEncounter defaults to false. A C# default value is compiled into each call site, so
	/// changing it only affects callers once they are rebuilt.
	/// </summary>
	Task<RepoServiceResult<EncounterModel>> GetNewEncounter(int patientId, bool telephoneEncounter = false);
	Task<RepoServiceResult<NoValueResponse>> Delete(int id);
	Task<RepoServiceResult<EncounterModel>> LockEncounter(LockEncounterModel lockModel);
	Task<RepoServiceResult<SingleValueResponse<bool>>> DefaultFinalize(int encounterId);
	/// <summary>
	/// This returns a list of strings rather than an encounter.
	/// </summary>
	Task<RepoServiceResult<List<string>>> CheckRequiredFields(int encounterId);
}
