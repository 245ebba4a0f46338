/*
 * Wraps a PhsButtonEdit so a user can pick a patient's guarantor from a dialog or, when
 * AllowTextEntry is set, type free text, and reports the result back through two-way bound
 * parameters. The private guarantorId and guarantorText properties are the write paths: each one
 * updates its parameter and raises the matching Changed callback. Setting the id also starts a
 * repository lookup that replaces the shown text with the guarantor's display name. On first
 * render, empty text is filled from the bound id in the same way, and Clear resets both values to
 * null.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Guarantor;
using TorsaNia.UI.Code.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Guarantor
{
    public class GuarantorFinderControl : PhsComponentBase
    {
        [Inject]private IDialogSvc dlgSvc { get; set; }
        [Inject]private IGuarantorRepo guarantorRepo { get; set; }
        [Parameter]public bool ReadOnly { get; set; }
        [Parameter]public int? PatientId { get; set; }

        [Parameter]
        public int? GuarantorId { get; set; }
        [Parameter]
        public EventCallback<int?> GuarantorIdChanged { get; set; }

        [Parameter]
        public string GuarantorText { get; set; }
        [Parameter]
        public EventCallback<string> GuarantorTextChanged { get; set; }
        [Parameter]
        public EventCallback<GuarantorModel> GuarantorSelected { get; set; }

        [Parameter]
        public bool AllowTextEntry { get; set; }

        [Parameter]
        public int? MaxLength { get; set; }

        [Parameter]
        public string Tooltip { get; set; }
        [Parameter]
        public string InputCssClass { get; set; }


        /// <summary>
        /// The setter writes the parameter, then notifies the parent; the returned callback task is
        /// not awaited.
        /// </summary>
        private string guarantorText 
        { 
            get => GuarantorText; 
            set
            {
                GuarantorText = value;
                GuarantorTextChanged.InvokeAsync(value);
            }
        }

        /// <summary>
        /// Assigning a non-null id also starts a repository fetch that later overwrites
        /// GuarantorText with the stored display name; assigning null leaves the text as it is.
        /// </summary>
        private int? guarantorId
		{
            get => GuarantorId;
            set 
            { 
                GuarantorId = value; 
                GuarantorIdChanged.InvokeAsync(value);
                UpdateGuarantorText(value);
            } 
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsButtonEdit>(0);
            builder.AddComponentParameter(1, "AllowTextEntry", AllowTextEntry);
            // The clear button is shown only while an id is bound.
            builder.AddComponentParameter(2, "ShowClearButton", guarantorId.HasValue);
            builder.AddComponentParameter(3, "OnSearchClicked", EventCallback.Factory.Create(this, OnFinderClick));
            builder.AddComponentParameter(4, "OnClearClicked", EventCallback.Factory.Create(this, Clear));
            builder.AddComponentParameter(5, "ReadOnly", ReadOnly);
            builder.AddComponentParameter(6, "MaxLength", MaxLength);
            builder.AddComponentParameter(7, "InputCssClass", InputCssClass);
            builder.AddComponentParameter(8, "Tooltip", Tooltip);
            builder.AddComponentParameter(9, "Text", GuarantorText);
            // Typed text updates the parameter and is reported to the parent through
            // GuarantorTextChanged.
            builder.AddComponentParameter(10, "TextChanged", EventCallback.Factory.Create<string>(this, value => guarantorText = value));
            builder.CloseComponent();
        }

		protected override void OnAfterRender(bool firstRender)
		{
			// Runs only on the first render and only when no text was supplied, so text passed in
			// by the parent is kept.
			if (firstRender && string.IsNullOrEmpty(this.GuarantorText))
			{
                UpdateGuarantorText(guarantorId);
			}
		}

		public async Task OnFinderClick()
		{
			// The dialog receives the patient id as given, which may be null.
			var guarParams = new Dictionary<string, object>
                {
                    { "PatientId", this.PatientId }
                };

			var res = await this.dlgSvc.ShowDlg<GuarantorListDlg, GuarantorModel>("Guarantors", guarParams, ModalDlgSizes.Medium);
			// A null result means no guarantor was chosen, and nothing changes.
			if (res != null)
			{
                guarantorId = res.GuarantorId;
                // The text is set straight from the result, without raising GuarantorTextChanged;
                // the lookup started by the id setter may replace it afterwards with the
                // repository's DisplayName.
                GuarantorText = res.DisplayName;
                await GuarantorSelected.InvokeAsync(res);
			}
		}

        /// <summary>
        /// Declared async void, so callers continue without waiting for the fetch. A null id
        /// returns at once; a missing result or model sets the text to null.
        /// </summary>
        async private void UpdateGuarantorText(int? id)
		{
			if (id == null)
			{
				return;
			}

			var res = await this.guarantorRepo.Get(id.Value);
			GuarantorText = res?.Result?.DisplayName;
			StateHasChanged();
		}

		public void Clear()
		{
			// The text is cleared through the notifying setter first, then the id; because the id
			// is null, no lookup starts. StateHasChanged re-renders so the clear button
			// disappears.
			guarantorText = null;
			this.guarantorId = null;
			StateHasChanged();
		}
	}
}
