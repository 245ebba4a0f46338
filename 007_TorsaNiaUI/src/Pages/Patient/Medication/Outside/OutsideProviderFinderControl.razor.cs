/*
 * Renders a button-edit control that shows an outside provider's text, opens a finder dialog to
 * choose a provider, and clears the choice. The parent binds the provider id and text two-way, and
 * the SelectedId and Text wrappers pass every assignment back through the matching Changed
 * callbacks. Setting an id starts a repository lookup that fills in the text and reports the
 * provider's specialty through SpecialtyChanged. After each render, loadedProviderId is compared
 * with the current id so that an id changed by the parent is looked up again.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Medication.Outside
{
    public class OutsideProviderFinderControl : CyvirenSearchableComponentBase
    {
        #region Rendering

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenButtonEdit>(0);
            builder.AddComponentParameter(1, "Text", Text);
            builder.AddComponentParameter(2, "Tooltip", "Open the Outside Provider Finder");
            builder.AddComponentParameter(3, "ShowClearButton", ShowClearButton);
            builder.AddComponentParameter(4, "OnSearchClicked", EventCallback.Factory.Create(this, OnProviderFinderClick));
            builder.AddComponentParameter(5, "OnClearClicked", EventCallback.Factory.Create(this, ClearOutsideProvider));
            builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
            builder.CloseComponent();
        }

        #endregion

        #region Parameters

        [Parameter] public bool ReadOnly { get; set; }

        [Parameter] public int? OutsideProviderId { get; set; }

        [Parameter] public EventCallback<int?> OutsideProviderIdChanged { get; set; }

        [Parameter] public string OutsideProviderText { get; set; } = null!;

        [Parameter] public EventCallback<string> OutsideProviderTextChanged { get; set; }

        [Parameter] public EventCallback<string> SpecialtyChanged { get; set; }

        #endregion

        /// <summary>
        /// If there is any text the button is always shown; with empty text it depends on an id.
        /// For example, Text "" with SelectedId 5 shows it, while Text "" with no id hides it.
        /// </summary>
        bool ShowClearButton => string.IsNullOrEmpty(Text) ? SelectedId != null : true;

        int? SelectedId
        {
            get => OutsideProviderId;
            // The order is to store the id locally, notify the parent without awaiting, then start
            // the lookup that refreshes the text and specialty.
            set
            {
                OutsideProviderId = value;
                OutsideProviderIdChanged.InvokeAsync(value);
                UpdateText(value);
            }
        }

        string Text
        {
            get => OutsideProviderText;
            set
            {
                OutsideProviderText = value;
                OutsideProviderTextChanged.InvokeAsync(value);
            }
        }

        /// <summary>
        /// The id whose text was last loaded, used to spot a change made by the parent between
        /// renders.
        /// </summary>
        private int? loadedProviderId;

        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender == true || SelectedId != loadedProviderId)
            {
                // A parent may bind only the id, so the text and specialty are loaded from it
                // after the first render and again whenever the id has changed since.
                loadedProviderId = SelectedId;
                // When the parent clears the id after the first render, for example going from 7
                // to null, the old text would otherwise remain, so it is cleared and a rerender is
                // requested.
                if (!firstRender && SelectedId == null && Text != null)
                {
                    Text = null!;
                    StateHasChanged();
                }
                UpdateText(SelectedId);
            }
        }

        #region Clicks

        public async Task OnProviderFinderClick()
        {
            // If the dialog returns null, the current selection is left unchanged.
            OutsideProviderModel? result = await dlgSvc
                .ShowDlg<OutsideProviderFinderDlg, OutsideProviderModel>("Outside Provider Finder", size: ModalDlgSizes.XL);

            if (result != null)
            {
                // Assigning the id also starts a lookup that reports the specialty again later;
                // this call passes the dialog's specialty on at once.
                SelectedId = result.OutsideProviderId;
                await SpecialtyChanged.InvokeAsync(result.SpecialtyText);
            }
        }

        /// <summary>
        /// Runs without being awaited by the setter and OnAfterRender. A null id does nothing, and
        /// a lookup with no provider sets the text and specialty to empty strings.
        /// </summary>
        private async void UpdateText(int? id)
        {
            if (id is null)
                return;

            var lookupResult = await providerRepo.Get(id.Value);
            var provider = lookupResult?.Result;

            Text = provider?.DisplayText ?? "";

            await SpecialtyChanged.InvokeAsync(provider?.SpecialtyText ?? "");

            StateHasChanged();
        }

        public void ClearOutsideProvider()
        {
            // The text is cleared before the id, and because UpdateText ignores a null id, the
            // text stays cleared.
            Text = null!;
            SelectedId = null;

            StateHasChanged();
        }

        #endregion

        #region IOC

        [Inject]
        private IDialogSvc dlgSvc { get; set; } = null!;

        [Inject]
        private IOutsideProviderRepo providerRepo { get; set; } = null!;
        #endregion
    }
}
