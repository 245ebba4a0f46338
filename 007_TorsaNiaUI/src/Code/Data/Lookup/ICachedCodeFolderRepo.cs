/*
 * Returns folder lists for diagnostic, clinical and medication codes, each search taking its own
 * argument model. The diagnostic and clinical searches use the same argument types as
 * GetCodeFolders in IDiagnosticCodeRepo and IClinicalCodeRepo.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

using Encounter;
using Medication;

public interface ICachedCodeFolderRepo
{
    Task<RepoServiceResult<List<DiagCodeFolderModel>>> GetDiagCodeFolders(DiagCodeFolderSearchArgsModel searchArgs);
    Task<RepoServiceResult<List<ClinicalCodeFolderModel>>> GetClinicalCodeFolders(ClinicalCodeFolderSearchArgsModel searchArgs);
    Task<RepoServiceResult<List<MedicationViewCodeFolderModel>>> GetMedicationFolders(MedicationViewCodeFolderSearchArgsModel searchArgs);
}
