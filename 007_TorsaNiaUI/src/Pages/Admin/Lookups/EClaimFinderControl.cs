/*
 * Shows a read-only button edit for picking an e-claim setup by id and showing its name. A pick
 * from the list dialog goes through the private id property, which writes the bound parameter,
 * notifies the host and reloads the name. On later renders, EClaimId is compared with
 * loadedEClaimId, the id last passed to UpdateEClaimText. A changed non-null id is fetched, and a
 * changed null id sets the text to an empty string. A null id never starts a lookup.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Dialogs;
using Telerik.Blazor.Components;

namespace TorsaNia.UI.Pages.Admin.Lookups
{
    public class EClaimFinderControl : PhsComponentBase
    {
        #region Injects

        [Inject] ICachedLookupRepo LookupRepo { get; set; } = default!;

        [Inject] ILookupMgr LookupMgr { get; set; } = default!;

        [Inject] IDialogSvc DlgSvc { get; set; } = default!;

        #endregion
        /// <summary>Whether to show the input as ReadOnly</summary>
        [Parameter] public bool ReadOnly { get; set; }

        [Parameter] public int? EClaimId { get; set; }

        /// <summary>EventCallback for notifications</summary>
        [Parameter] public EventCallback<int?> EClaimIdChanged { get; set; }

        [Parameter] public string InputCssClass { get; set; }

        [Parameter] public string Tooltip { get; set; }


        /// <summary>
        /// Writes go straight to the bound parameter. The change callback and the name reload are
        /// then started without being awaited.
        /// </summary>
        private int? eClaimId
        {
            get => EClaimId;
            set
            {
                EClaimId = value;
                EClaimIdChanged.InvokeAsync(value);
                UpdateEClaimText(value);
            }
        }

        private string eClaimText = "";

        /// <summary>
        /// Holds the id last passed to UpdateEClaimText, so the after-render check reloads only
        /// when the id really changes.
        /// </summary>
        private int? loadedEClaimId;


        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsButtonEdit>(0);
            builder.AddComponentParameter(1, "AllowTextEntry", false);
            builder.AddComponentParameter(2, "Tooltip", "Open the E-Claim Finder");
            // The clear button shows only while an id is set.
            builder.AddComponentParameter(3, "ShowClearButton", eClaimId.HasValue);
            builder.AddComponentParameter(4, "OnSearchClicked", EventCallback.Factory.Create(this, OnFinderClick));
            builder.AddComponentParameter(5, "OnClearClicked", EventCallback.Factory.Create(this, Clear));
            builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
            builder.AddComponentParameter(7, "InputCssClass", InputCssClass);
            builder.AddComponentParameter(8, "Text", eClaimText);
            // Keeps eClaimText in step with the editor, so the next render passes the same text
            // back.
            builder.AddComponentParameter(9, "TextChanged", EventCallback.Factory.Create<string>(this, value => eClaimText = value));
            builder.CloseComponent();
        }


        /// <summary>
        /// The name is loaded after the first render if the text is still empty, and again whenever
        /// the host passes a different id.
        /// </summary>
        protected async override Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender && string.IsNullOrEmpty(eClaimText))
            {
                await UpdateEClaimText(EClaimId);
            }
            else if (!firstRender && EClaimId != loadedEClaimId)
            {
                if (!EClaimId.HasValue)
                {
                    // The host cleared the id, so the text becomes an empty string. Recording null
                    // keeps this branch from running again.
                    loadedEClaimId = null;
                    eClaimText = "";
                    StateHasChanged();
                }
                else
                {
                    // UpdateEClaimText refreshes the view itself after the fetch.
                    await UpdateEClaimText(EClaimId);
                }
            }
        }


       public async Task OnFinderClick()
        {
            EClaimSetupModel? res = await DlgSvc.ShowSimpleListSelectDlg<EClaimSetupModel>(LookupMgr.GetLookupInfo(LookupName.EClaimSetup),
                "E-Claim List");

            // A cancelled dialog returns null and changes nothing.
            if (res is not null)
            {
                eClaimId = res.EclaimSetupId;
                // This is set after the id so the picked name shows at once while the setter's
                // lookup runs.
                eClaimText = res.Name;
            }
        }


        async Task UpdateEClaimText(int? id)
        {
            loadedEClaimId = id;
            // A null id only records the id, and the text keeps whatever it held.
            if (!id.HasValue)
            {
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var res = await LookupRepo.FullModel<EClaimSetupModel>(id.Value);
                // A null repository result leaves the text null.
                eClaimText = res?.Result.Name;
            });

            StateHasChanged();
        }
       public void Clear()
        {
            // The text stays null. The setter's UpdateEClaimText(null) returns before touching it,
            // and since loadedEClaimId is then null too, the after-render null branch does not
            // run.
            eClaimText = null;
            eClaimId = null;

            StateHasChanged();
        }
    }
}
