/*
 * Edits one inbound referral in a modal dialog inside OK/Cancel chrome. On initialization it takes
 * a passed-in model, loads one by ReferralId, or creates one for PatientId, then reads the
 * InboundReferralEdit preference to decide whether editing is allowed. The embedded editor writes
 * changes back through ReferralModelChanged, and OK saves through the repository and closes the
 * dialog with the saved result.
 */
using System.Threading.Tasks;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Messages;

namespace TorsaNia.UI.Pages.Referral
{
    public class ReferralInboundEditDlg : DialogComponentBase
    {
        #region Properties

        [Inject]
        private IReferralInboundRepo ReferralInboundRepo { get; set; }
        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }
        [Inject]
        private IMessageSvc MsgSvc { get; set; }

        #endregion

        #region Parameters

        [Parameter]
        public int? ReferralId { get; set; }
        [Parameter]
        public int? PatientId { get; set; }
        [Parameter]
        public ReferralInboundModel ReferralModel { get; set; }

        #endregion

        private PrefDictionary prefs;
        private bool canEdit;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            // Cancel asks for confirmation, and OK is enabled, only when editing is allowed and
            // the model reports changes; a null model counts as unchanged.
            builder.AddComponentParameter(2, "ConfirmCancel", canEdit && (ReferralModel?.Dirty ?? false));
            builder.AddComponentParameter(3, "EnableOkButton", canEdit && (ReferralModel?.Dirty ?? false));
            builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            builder.AddAttribute(5, "ChildContent", new RenderFragment(BuildEditor));
            builder.CloseComponent();
        }

        private void BuildEditor(RenderTreeBuilder builder)
        {
            // Nothing renders until OnInitializedAsync sets the model, since the first render can
            // happen before its await finishes.
            if (ReferralModel == null)
                return;

            builder.OpenComponent<ReferralInboundEditor>(6);
            builder.AddComponentParameter(7, "ReadOnly", !canEdit);
            builder.AddComponentParameter(8, "ReferralModel", ReferralModel);
            // With this as receiver, each update re-renders the dialog so the OK and confirmation
            // flags follow Dirty.
            builder.AddComponentParameter(9, "ReferralModelChanged", EventCallback.Factory.Create<ReferralInboundModel>(this, value => ReferralModel = value));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // A passed-in model takes priority over ReferralId; PatientId is used only when
                // neither is given.
                if (ReferralModel == null && ReferralId != null)
                    ReferralModel = (await ReferralInboundRepo.Get((int)ReferralId)).Result;
                else if (ReferralModel == null)
                {
                    ReferralModel = new ReferralInboundModel(PatientId);
                }
                ReferralModel.AcceptChanges();
                prefs = (await PrefRepo.GetMany(PrefName.InboundReferralEdit)).Result;
                // New referrals are always editable; an existing one needs the preference set to
                // true, otherwise the editor is read-only.
                canEdit = ReferralModel.IsNew || prefs.GetBoolPref(PrefName.InboundReferralEdit);
            });
        }

        private async Task OkClicked()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var response = await ReferralInboundRepo.Save(ReferralModel);
                // A failed save leaves the dialog open with no success message.
                if (!response.Success)
                    return;

                MsgSvc.ShowSuccess("Inbound Referral saved.", "Success");
                await Close(ModalResult.Ok(response.Result));
            });
        }
    }
}
