/*
 * Loads or builds an outbound referral for editing in a modal, decides whether it may be edited,
 * and saves it. OnInitializedAsync uses a caller-supplied model if there is one, else fetches by
 * ReferralId, else builds a new one from Encounter. OkClicked then adds or updates according to
 * IsNew and closes the modal with the saved result.
 */
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Shared.Dialogs;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Pages.Referral {
    public partial class ReferralOutboundEditDlg : DialogComponentBase {
        [Parameter] public int? ReferralId { get; set; }
        [Parameter] public int? PatientId { get; set; }
        [Parameter] public bool IsCopy { get; set; }
        [Parameter] public ReferralOutboundModel? ReferralModel { get; set; }
        [Required]
        [Parameter] public EncounterModel? Encounter { get; set; }
        [Parameter] public bool UpdateEncounterNote { get; set; }
        [Inject] private IReferralOutboundRepo? ReferralOutboundRepo { get; set; }
        [Inject] private ICachedPrefRepo? PrefRepo { get; set; }
        [Inject] private IMessageSvc? MsgSvc { get; set; }
        private PrefDictionary prefs = null!;
        private bool canEdit;


        protected override async Task OnInitializedAsync() {  
            await ProcessingSvc.ShowAndInvoke(async () => {
            
                // A caller-supplied ReferralModel wins, and the repo is queried only when none was
                // passed.
                if (ReferralModel == null) {
                    if (ReferralId != null) {
                        var result = await ReferralOutboundRepo!.Get(ReferralId.Value);
                        ReferralModel = result.Result;
                    }
                    else {
                        // Without a ReferralId, Encounter and its EncounterId must both be set, or
                        // this dereference throws.
                        var result = await ReferralOutboundRepo!.GetNewFromEncounter(Encounter!.EncounterId!.Value);
                        ReferralModel = result.Result;
                    }
                }

                ReferralModel!.AcceptChanges();

                prefs = (await PrefRepo!.GetMany(PrefName.OutboundReferralEdit)).Result!;

                // New referrals are always editable; existing ones only when the
                // OutboundReferralEdit preference is true.
                canEdit = ReferralModel.IsNew || prefs.GetBoolPref(PrefName.OutboundReferralEdit);
            });
        }        

        private async Task OkClicked() {
            await ProcessingSvc.ShowAndInvoke(async () => {
                // IsNew picks Add or Update, and both get the same request built from the model,
                // the note flag and the encounter.
                var result = ReferralModel!.IsNew
                    ? await ReferralOutboundRepo!.Add(new(ReferralModel!, UpdateEncounterNote, Encounter!))
                    : await ReferralOutboundRepo!.Update(new(ReferralModel!, UpdateEncounterNote, Encounter!));

                // On failure the modal stays open with no success message, so the user can retry.
                if (!result.Success) return;

                MsgSvc!.ShowSuccess("Outbound Referral saved.", "Success");
                // The saved referral from the repo, not the local model, is returned to the
                // caller.
                await Close(ModalResult.Ok(result.Result!));
            });
        }
    }
}
