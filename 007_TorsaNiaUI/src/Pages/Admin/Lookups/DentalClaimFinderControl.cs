/*
 * Shows a read-only button edit for picking a dental claim setup by id and showing its name. A
 * pick from the list dialog goes through the private id property, which writes the bound
 * parameter, notifies the host and reloads the name. After each render, DentalClaimId is compared
 * with loadedDentalClaimId, the id last passed to UpdateDentalClaimText. A new non-null id is then
 * fetched, and a null id blanks the text. A null id never starts a lookup.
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
    public class DentalClaimFinderControl : PhsComponentBase
    {
        #region Injects

        [Inject] ICachedLookupRepo LookupRepo { get; set; } = default!;

        [Inject] ILookupMgr LookupMgr { get; set; } = default!;

        [Inject] IDialogSvc DlgSvc { get; set; } = default!;

        #endregion
        /// <summary>Whether to show the input as ReadOnly</summary>
        [Parameter] public bool ReadOnly { get; set; }

        [Parameter] public int? DentalClaimId { get; set; }

        /// <summary>EventCallback for notifications</summary>
        [Parameter] public EventCallback<int?> DentalClaimIdChanged { get; set; }

        [Parameter] public string InputCssClass { get; set; }

        [Parameter] public string Tooltip { get; set; }


        /// <summary>
        /// Writes go straight to the bound parameter. The change callback and the name reload are
        /// then started without being awaited.
        /// </summary>
        private int? dentalClaimId
        {
            get => DentalClaimId;
            set
            {
                DentalClaimId = value;
                DentalClaimIdChanged.InvokeAsync(value);
                UpdateDentalClaimText(value);
            }
        }

        private string dentalClaimText = "";

        /// <summary>
        /// Holds the id last passed to UpdateDentalClaimText, so the after-render check reloads
        /// only when the id really changes.
        /// </summary>
        private int? loadedDentalClaimId;


        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsButtonEdit>(0);
            builder.AddComponentParameter(1, "AllowTextEntry", false);
            builder.AddComponentParameter(2, "Tooltip", "Open the Dental Claim Finder");
            // The clear button shows only while an id is set.
            builder.AddComponentParameter(3, "ShowClearButton", dentalClaimId.HasValue);
            builder.AddComponentParameter(4, "OnSearchClicked", EventCallback.Factory.Create(this, OnFinderClick));
            builder.AddComponentParameter(5, "OnClearClicked", EventCallback.Factory.Create(this, Clear));
            builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
            builder.AddComponentParameter(7, "InputCssClass", InputCssClass);
            builder.AddComponentParameter(8, "Text", dentalClaimText);
            // Keeps dentalClaimText in step with the editor, so the next render passes the same
            // text back.
            builder.AddComponentParameter(9, "TextChanged", EventCallback.Factory.Create<string>(this, value => dentalClaimText = value));
            builder.CloseComponent();
        }


        /// <summary>
        /// The name is loaded after the first render when the text is still empty, and again whenever
        /// the id differs from the one last loaded.
        /// </summary>
        protected async override Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender && string.IsNullOrEmpty(dentalClaimText))
            {
                await UpdateDentalClaimText(DentalClaimId);
            }
            else if (DentalClaimId != loadedDentalClaimId)
            {
                if (DentalClaimId.HasValue)
                {
                    // UpdateDentalClaimText refreshes the view itself after the fetch.
                    await UpdateDentalClaimText(DentalClaimId);
                }
                else
                {
                    // UpdateDentalClaimText leaves the text alone for a null id, so this branch
                    // blanks it and refreshes. Recording null keeps the branch from running again
                    // on the next render.
                    loadedDentalClaimId = null;
                    dentalClaimText = null;
                    StateHasChanged();
                }
            }
        }


       public async Task OnFinderClick()
        {
            DentalClaimSetupModel? res = await DlgSvc.ShowSimpleListSelectDlg<DentalClaimSetupModel>(LookupMgr.GetLookupInfo(LookupName.DentalClaimSetup),
                "Dental Claim List");

            // A cancelled dialog returns null and changes nothing.
            if (res is not null)
            {
                dentalClaimId = res.DentalClaimSetupId;
                // This is set after the id so the picked name shows at once while the setter's
                // lookup runs.
                dentalClaimText = res.Name;
            }
        }


        async Task UpdateDentalClaimText(int? id)
        {
            loadedDentalClaimId = id;
            // A null id only records the id, and the text keeps whatever it held.
            if (!id.HasValue)
            {
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var res = await LookupRepo.FullModel<DentalClaimSetupModel>(id.Value);
                // A null repository result leaves the text null.
                dentalClaimText = res?.Result.Name;
            });

            StateHasChanged();
        }
       public void Clear()
        {
            dentalClaimText = null;
            // The setter calls UpdateDentalClaimText(null), which leaves the null text above in
            // place. It also tells the host the id is now null.
            dentalClaimId = null;

            StateHasChanged();
        }
    }
}
