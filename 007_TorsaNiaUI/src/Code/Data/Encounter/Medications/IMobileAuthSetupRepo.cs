/*
 * Declares the calls for mobile authentication setup: getting and updating the setup, validating
 * by a clientNotificationToken, and starting and completing verification. StartVerify returns a
 * single string, while Verify and Post both return a MobileAuthVerifyChallengeModel.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Medications;

using Medication;
using TorsaNia.Shared.Models.Common;

public interface IMobileAuthSetupRepo
{
    Task<RepoServiceResult<MobileAuthSetupModel>> Get();
    Task<RepoServiceResult<MobileAuthSetupModel>> Validate(string clientNotificationToken);
    Task<RepoServiceResult<SingleValueResponse<string>>> StartVerify(MobileAuthStartVerifyModel model);
    Task<RepoServiceResult<MobileAuthVerifyChallengeModel>> Verify(string token);
    Task<RepoServiceResult<MobileAuthVerifyChallengeModel>> Post(MobileAuthCreateModel model);
    Task<RepoServiceResult<MobileAuthSetupModel>> Put(MobileAuthSetupUpdateModel mobileAuthSetupUpdateModel);
}
