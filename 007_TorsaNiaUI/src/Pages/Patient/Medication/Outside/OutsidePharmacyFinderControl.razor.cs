using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Pages.Patient.Medication.Outside
{
    /// <summary>
    /// Form field that shows the chosen outside pharmacy as one line of text and opens the finder
    /// dialog to pick or change it.
    /// </summary>
    public class OutsidePharmacyFinderControl : PhsSearchableComponentBase
    {
        [Inject] private IDialogSvc dlgSvc { get; set; }
        /// <summary>
        /// Whether or not the control is in view-only mode.
        /// </summary>
        [Parameter] public bool ReadOnly { get; set; }
        /// <summary>
        /// The ID of the patient that's currently selected. Note that this is different than the state standpoint id.
        /// </summary>
        [Parameter] public int? PatientId { get; set; }
        /// <summary>
        /// The Interface Id to use for requests that searches outside pharmacy(which have different search criteria)
        /// </summary>
        [Parameter] public int? InterfaceId { get; set; }
        /// <summary>
        /// The ID of the outside pharmacy that has been selected.
        /// </summary>
        [Parameter] public int? OutsidePharmacyId { get; set; }
        /// <summary>
        /// Callback for change to the outside pharmacy id
        /// </summary>
        [Parameter] public EventCallback<int?> OutsidePharmacyIdChanged { get; set; }

        [Inject] private ILookupRepo lookupRepo { get; set; }

        [Inject] private IOutsidePharmacyRepo pharmacyRepo { get; set; }

        private string outsidePharmacyText;

        private int? loadedPharmacyId;

        /// <summary>
        /// Setting this pushes the id to the parent, then reloads the display text; the parent is
        /// notified even when the new value is null.
        /// </summary>
        private int? outsidePharmacyId
        {
            get => OutsidePharmacyId;
            set
            {
                OutsidePharmacyId = value;
                OutsidePharmacyIdChanged.InvokeAsync(value);
                // Not awaited, so the text may arrive after the id has already changed; a null id
                // leaves the text untouched, which is why clearing sets it separately.
                UpdateOutsidePharmacyText(value);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<PhsButtonEdit>(0);
            __builder.AddComponentParameter(1, "Text", outsidePharmacyText);
            __builder.AddComponentParameter(2, "Tooltip", "Open the Outside Pharmacy Finder");
            __builder.AddComponentParameter(3, "ShowClearButton", outsidePharmacyId.HasValue);
            __builder.AddComponentParameter(4, "OnSearchClicked", EventCallback.Factory.Create(this, OnPharmacyFinderClick));
            __builder.AddComponentParameter(5, "OnClearClicked", EventCallback.Factory.Create(this, ClearOutsidePharmacy));
            __builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
            __builder.CloseComponent();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender || OutsidePharmacyId != loadedPharmacyId)
            {
                // The text is loaded after the first render and again whenever OutsidePharmacyId
                // has changed since the last load.
                loadedPharmacyId = OutsidePharmacyId;
                if (OutsidePharmacyId == null && outsidePharmacyText != null)
                {
                    outsidePharmacyText = null;
                    StateHasChanged();
                }
                await UpdateOutsidePharmacyText(OutsidePharmacyId);
            }
        }

        public async Task OnPharmacyFinderClick()
        {
            var parameters = new Dictionary<string, object>()
            {
                { "PatientId", PatientId },
                { "InterfaceId", InterfaceId }
            };
            var result = await dlgSvc.ShowDlg<OutsidePharmacyFinderDlg, OutsidePharmacyModel>("Outside Pharmacy Finder", parameters, ModalDlgSizes.XL);

            // A null result means the dialog closed without a choice, and the current pharmacy is
            // kept.
            if (result != null)
            {
                outsidePharmacyId = result.OutsidePharmacyId;
            }
        }

        private async Task UpdateOutsidePharmacyText(int? id)
        {
            // A null id returns before any lookup, so the old text stays until it is cleared
            // elsewhere.
            if (id == null) return;

            var result = await lookupRepo.FullModel<OutsidePharmacyModel>(id.Value);

            // On a failed or empty lookup the previous text is kept rather than blanked.
            if (result.Success && result.Result != null)
            {
                var pharmacy = result.Result;

                outsidePharmacyText = $"{pharmacy?.Name} {pharmacy?.AddressLine1} {pharmacy?.City} {ZipCodeHelper.FormatZip(pharmacy?.Zip)} {Phone.FormatPhone(pharmacy?.TelephoneNumber, "")}";
                // Needed because the text is set after an await, outside the normal render cycle.
                StateHasChanged();
            }
        }

        public void ClearOutsidePharmacy()
        {
            // Cleared here because setting the id to null does not clear the text.
            outsidePharmacyText = null;
            outsidePharmacyId = null;

            StateHasChanged();
        }
    }
}
