/*
 * Declares async diagnosis edits on an encounter. Add, update, delete and reorder return the
 * updated EncounterModel, while linking returns no value and the linked lookup returns a list of
 * ints.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Data.Encounter.Diagnosis;

public interface IDiagnosisRepo
{
	Task<RepoServiceResult<EncounterModel>> AddDiagnosis(AddDiagModel addDiagModel);
	Task<RepoServiceResult<EncounterModel>> UpdateDiagnosis(EditDiagModel editDiagModel);
	Task<RepoServiceResult<EncounterModel>> DeleteDiagnosis(DeleteDiagModel deleteDiagModel);
	Task<RepoServiceResult<List<int>>> GetLinkedDiagnoses(GetLinkedDiagsModel getLinkedDiagsModel);
	Task<RepoServiceResult<NoValueResponse>> LinkDiag(LinkDiagModel linkDiagModel);
	Task<RepoServiceResult<EncounterModel>> ReorderDiags(ReorderDiagsModel reorderDiagsModel);
}
