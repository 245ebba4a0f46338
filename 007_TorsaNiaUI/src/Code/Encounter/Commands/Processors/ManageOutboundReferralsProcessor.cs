/*
 * Handles the outbound-referrals command. After the referrals-view preference check it opens the
 * referral manager dialog, then reloads the encounter by id. The dialog's own result is never
 * read. Success depends only on the reload returning an encounter, and denied access or a null
 * reload result give failure.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Pages.Referral;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class ManageOutboundReferralsProcessor
{
    protected readonly IDialogSvc DialogSvc;
    protected readonly IEncounterRepo EncounterRepo;
    protected readonly PrefUIHelperSvc PrefUIHelperSvc;

    public ManageOutboundReferralsProcessor(IDialogSvc dialogSvc, IEncounterRepo encounterRepo,
        PrefUIHelperSvc prefUIHelperSvc)
    {
        DialogSvc = dialogSvc;
        EncounterRepo = encounterRepo;
        PrefUIHelperSvc = prefUIHelperSvc;
    }

    public async Task<EncounterCommandResult> Process(
            EncounterModel encounter, ManageOutboundReferralsCommand command)
    {
        if (await PrefUIHelperSvc.CheckPrefAccess(PrefName.ReferralsView, "view Referrals"))
        {
            var parameters = new Dictionary<string, object>
            {
                { "Encounter", encounter },
            };

            // This overload takes no result type, so nothing from the dialog reaches the command
            // result; the fresh Get below supplies the encounter instead.
            await DialogSvc.ShowDlg<OutboundReferralManagerDlg>(
                "Manage Outbound Referrals", parameters, ModalDlgSizes.XL);

            // explicit refresh of the possible updated encounter from db
            // needed for when an outbound referral is canceled or completed
            var updated = await EncounterRepo.Get(encounter.EncounterId.Value);
            if (updated.Result != null)
                return EncounterCommandResult.MakeSuccess(updated.Result);
        }

        return EncounterCommandResult.MakeFailure();
    }
}
