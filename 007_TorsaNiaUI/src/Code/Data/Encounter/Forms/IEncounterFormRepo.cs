/*
 * Declares async form add, delete and command processing for an encounter. Each returns an
 * EncounterDeferredActionsResponseModel rather than the encounter itself.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Encounter.Forms;

public interface IEncounterFormRepo
{
	Task<RepoServiceResult<EncounterDeferredActionsResponseModel>> AddForm(AddFormModel addFormModel);
	Task<RepoServiceResult<EncounterDeferredActionsResponseModel>> DeleteForm(DeleteFormModel deleteFormModel);
	Task<RepoServiceResult<EncounterDeferredActionsResponseModel>> ProcessCommand(FormObjectCommandModel formObjectCmd);
}
