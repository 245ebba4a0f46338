/*
 * Medication operations: check a summary from add arguments or from a medication id and
 * credential, add, update, delete, and sign standalone. AddMed and StandAloneSign are
 * asynchronous.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.User;
using System.Threading.Tasks;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public interface IMedService
    {
        CheckSummaryResponse CheckSummary(AddMedArg arg, DravivelUserBLL currentUser);

        CheckSummaryResponse CheckSummary(int medicationId, string credential, DravivelUserBLL currentUser);

        Task<EncounterResponse> AddMed(AddMedArg arg, DravivelUserBLL currentUser);

        EncounterResponse UpdateMed(UpdateMedArg arg, DravivelUserBLL currentUser);

        EncounterResponse DeleteMed(DeleteMedArg arg, DravivelUserBLL currentUser);

        /// <summary>
        /// Takes a client notification token alongside the medication id.
        /// </summary>
        Task<MedSignResponse> StandAloneSign(int medicationId, string clientNotificationToken, DravivelUserBLL currentUser);
    }
}
