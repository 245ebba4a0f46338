/*
 * Shows one encounter's outbound referrals and lets the user add another. On initialization it
 * reads the add preference and the current user's admin flag, then copies the Encounter parameter
 * into a private field that both rendering and adding use. The add button passes the patient id
 * and encounter to the action service. When that returns a result, the encounter is reloaded by id
 * so the list is rendered against the fresh model. Closing goes through the captured chrome
 * reference.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;
using System.Runtime.CompilerServices;

namespace TorsaNia.UI.Pages.Referral
{
    public class OutboundReferralManagerDlg : DialogComponentBase
    {
        [Parameter] public EncounterModel Encounter { get; set; }

        [Inject] private ICurrentUserRepo CurrUserRepo { get; set; }
        [Inject] private IEncounterRepo EncRepo { get; set; }
        [Inject] private ICachedPrefRepo PrefsRepo { get; set; }
        [Inject] private ReferralOutboundActionSvc ActionSvc { get; set; }

        /// <summary>
        /// Private copy of the Encounter parameter. It is set in OnInitializedAsync and replaced
        /// after each add that returns a result.
        /// </summary>
        private EncounterModel encounter;
        private DialogChrome dlgRef = null;
        
        /// <summary>
        /// False unless the OutboundReferralAdd preference enables it. A null preference set also
        /// yields false, so the add button starts disabled.
        /// </summary>
        private bool canAdd;

        private bool currUserIsAdmin;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DialogChrome>(0);
            builder.AddAttribute(1, "Content", (RenderFragment)RenderContent);
            builder.AddAttribute(2, "Buttons", (RenderFragment)RenderButtons);
            // Keeps the rendered chrome instance so Close can call it. It is null until the
            // component has rendered.
            builder.AddComponentReferenceCapture(3, value => dlgRef = (DialogChrome)value);
            builder.CloseComponent();
        }

        private void RenderContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "fit-content");

            builder.OpenComponent<CommandContainer>(2);
            builder.AddAttribute(3, "CssClass", "ms-1 mb-2 mt-1");
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(commands =>
            {
                commands.OpenComponent<DxButton>(0);
                commands.AddAttribute(1, "Text", "Add Outbound Referral");
                commands.AddAttribute(2, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, DoAdd));
                commands.AddAttribute(3, "Enabled", canAdd);
                commands.CloseComponent();
            }));
            builder.CloseComponent();

            // The list is skipped until initialization has copied the parameter in, and also when
            // the Encounter parameter itself was null.
            if (encounter != null)
            {
                builder.OpenComponent<ReferralOutboundList>(5);
                // PatientId must have a value here, because .Value on an empty nullable throws.
                builder.AddAttribute(6, "PatientId", encounter.PatientId.Value);
                builder.AddAttribute(7, "Encounter", encounter);
                builder.AddAttribute(8, "CurrUserIsAdmin", currUserIsAdmin);
                // The list is opened in its encounter context, with this dialog's encounter and
                // admin flag.
                builder.AddAttribute(9, "Context", ReferralOutboundList.ReferralOutboundListContext.Encounter);
                builder.CloseComponent();
            }

            builder.CloseElement();
        }

        private void RenderButtons(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxButton>(0);
            builder.AddAttribute(1, "Text", "Close");
            builder.AddAttribute(2, "RenderStyle", ButtonRenderStyle.Secondary);
            builder.AddAttribute(3, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => { DoClick(Close); }));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            var prefs = (await PrefsRepo.Get(PrefName.OutboundReferralAdd)).Result;

            canAdd = prefs?.GetBoolPref(PrefName.OutboundReferralAdd) ?? false;

            var qResult = await CurrUserRepo.GetFullModel();

            // A null IsAdministrator counts as not an administrator.
            currUserIsAdmin = qResult.Result.IsAdministrator.GetValueOrDefault();

            encounter = Encounter;
        }

        private async Task DoAdd()
        {
            // A null result means nothing was added, so no reload follows.
            var result = await ActionSvc.AddReferral(encounter.PatientId.Value, encounter);

            if (result != null)
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    // Reloads by id while the processing indicator is shown. Assigning the field
                    // means the next render hands the new model to the list.
                    var qResult = await EncRepo.Get(encounter.EncounterId.Value);
                    encounter = qResult.Result;
                });
            }
        }

        private void Close()
        {
            // Does nothing if the chrome was never captured. Otherwise it closes with a null
            // result.
            dlgRef?.Close(null);
        }
    }
}
