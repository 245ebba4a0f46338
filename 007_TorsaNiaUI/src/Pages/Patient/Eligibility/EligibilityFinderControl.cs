/*
 * Renders a PhsButtonEdit whose text shows the chosen eligibility's name and whose search button
 * opens a list dialog of eligibilities. A pick updates EligibilityId and the shown name, then
 * raises EligibilityIdChanged and EligibilitySelected. Clearing raises only EligibilityIdChanged.
 * The name for an EligibilityId given by the parent is looked up once, after the first render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Lookup;

namespace TorsaNia.UI.Pages.Patient.Eligibility
{
    /// <summary>
    /// Picker for an eligibility: the hosting form binds EligibilityId and hears of the chosen
    /// eligibility, with its dates, through EligibilitySelected.
    /// </summary>
    public class EligibilityFinderControl : PhsComponentBase
    {
        [Inject] ICachedLookupRepo LookupRepo { get; set; } = default!;

        [Inject] ILookupMgr LookupMgr { get; set; } = default!;

        [Inject] IDialogSvc DlgSvc { get; set; } = default!;

        [Parameter] public bool ReadOnly { get; set; }

        [Parameter] public int? EligibilityId { get; set; }

        [Parameter] public EventCallback<int?> EligibilityIdChanged { get; set; }

        [Parameter] public EventCallback<EligibilityModel> EligibilitySelected { get; set; }

        [Parameter] public string InputCssClass { get; set; }

        /// <summary>
        /// The text the box shows, kept apart from EligibilityId. It changes only on the
        /// first-render lookup, a pick, a clear or the box's own TextChanged.
        /// </summary>
        private string eligibilityText = "";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsButtonEdit>(0);
            builder.AddComponentParameter(1, "AllowTextEntry", false);
            builder.AddComponentParameter(2, "Tooltip", "Open the Eligibility Finder");
            // The clear button shows only when there is an id to clear and editing is allowed.
            builder.AddComponentParameter(3, "ShowClearButton", EligibilityId.HasValue && !ReadOnly);
            builder.AddComponentParameter(4, "OnSearchClicked", EventCallback.Factory.Create(this, OnFinderClick));
            builder.AddComponentParameter(5, "OnClearClicked", EventCallback.Factory.Create(this, Clear));
            builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
            builder.AddComponentParameter(7, "InputCssClass", InputCssClass);
            builder.AddComponentParameter(8, "Text", eligibilityText);
            builder.AddComponentParameter(9, "TextChanged", EventCallback.Factory.Create<string>(this, value => eligibilityText = value));
            builder.CloseComponent();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // The lookup runs only on the first render. An EligibilityId the parent passes later
            // is not looked up here, so the shown name stays as it was.
            if (firstRender && EligibilityId.HasValue)
            {
                var res = await LookupRepo.FullModel<EligibilityModel>(EligibilityId.Value);
                // A failed or empty lookup leaves the text null, and the box then shows nothing.
                eligibilityText = res?.Result?.Name;
                // State changed after rendering, so a re-render has to be asked for explicitly.
                StateHasChanged();
            }
        }

        public async Task OnFinderClick()
        {
            EligibilityModel? res = await DlgSvc.ShowSimpleListSelectDlg<EligibilityModel>(LookupMgr.GetLookupInfo(LookupName.Eligibility),
                "Eligibility List");

            // A null result means the dialog closed without a choice, and nothing changes.
            if (res is not null)
            {
                EligibilityId = res.EligibilityId;
                eligibilityText = res.Name;
                // The bound id is reported before the selection event, so a handler of
                // EligibilitySelected already sees the new EligibilityId bound.
                await EligibilityIdChanged.InvokeAsync(EligibilityId);
                await EligibilitySelected.InvokeAsync(res);
            }
        }

        public async Task Clear()
        {
            // Clearing raises no EligibilitySelected, so listeners that need the cleared state
            // must watch EligibilityIdChanged.
            eligibilityText = null;
            EligibilityId = null;
            await EligibilityIdChanged.InvokeAsync(null);
        }
    }
}
