/*
 * Shows an exposure as a text box with search and clear buttons, and keeps a two-way bound
 * exposure Id and its display text in step with the parent. A pick in the finder dialog sets
 * SelectedId, whose setter notifies the parent and then looks up the exposure to refresh Text.
 * Clearing sets Text before the Id, because the lookup returns early on a null Id and would leave
 * the old text in place.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.SportMedicine;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Sport
{
    public class ExposureFinderControl : CyvirenSearchableComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Each attribute keeps a fixed sequence number, so the renderer can match this button
            // edit from one render to the next.
            builder.OpenComponent<CyvirenButtonEdit>(0);
            builder.AddAttribute(1, "Text", Text);
            builder.AddAttribute(2, "Tooltip", "Open the Exposure Finder");
            builder.AddAttribute(3, "ShowClearButton", ShowClearButton);
            builder.AddAttribute(4, "OnSearchClicked", EventCallback.Factory.Create(this, OnExposureFinderClick));
            builder.AddAttribute(5, "OnClearClicked", EventCallback.Factory.Create(this, ClearExposure));
            builder.AddAttribute(6, "ReadOnly", ReadOnly);
            builder.AddAttribute(7, "InputCssClass", InputCssClass);
            builder.CloseComponent();
        }

        [Inject] IDialogSvc dlgSvc { get; set; }

        [Inject] IExposureRepo ExposureRepo { get; set; }

        [Parameter]
        public bool ReadOnly { get; set; }

        [Parameter]
        public int? ExposureId { get; set; }

        [Parameter]
        public EventCallback<int?> ExposureIdChanged { get; set; }

        [Parameter]
        public int? SportId { get; set; }

        [Parameter]
        public string ExposureText { get; set; }

        [Parameter]
        public EventCallback<string> ExposureTextChanged { get; set; }

        [Parameter]
        public string InputCssClass { get; set; }


        /// <summary>
        /// Show the clear button when there is either text or a selected Id
        /// </summary>
        bool ShowClearButton => string.IsNullOrEmpty(Text) ? SelectedId.HasValue : true;

        //Update the text display when the Id changes
        int? SelectedId
        {
            get => ExposureId;
            // Writes the parameter, raises ExposureIdChanged without awaiting it, then starts the
            // lookup. For example, choosing Id 7 tells the parent 7, and Text later becomes the
            // event type description of exposure 7.
            set {
                ExposureId = value;
                ExposureIdChanged.InvokeAsync(value);
                UpdateText(value);
            }
        }

        //Notify parent when text updated
        string Text
        {
            get => ExposureText;
            set
            {
                this.ExposureText = value;
                this.ExposureTextChanged.InvokeAsync(value);
            }
        }

        protected override void OnAfterRender(bool firstRender)
        {
            // Only the first render loads the description for an ExposureId passed in by the
            // parent. Later outside changes to the Id do not refresh Text here.
            if (firstRender)
                UpdateText(SelectedId);
        }

        public async Task OnExposureFinderClick()
        {
            var finderModel = await dlgSvc.ShowDlg<ExposureFinderDlg, ExposureFinderViewModel>("Exposure Finder", 
                new Dictionary<string, object> {{ nameof(ExposureFinderDlg.SportId), SportId } },
                size: ModalDlgSizes.XL);

            // A null result from the dialog leaves the current Id and text as they were.
            if (finderModel != null)
                SelectedId = finderModel.ExposureId;
        }

        private async void UpdateText(int? id)
        {
            // A null Id keeps the current text, which is why ClearExposure and ClearText set Text
            // themselves.
            if (!id.HasValue) return;

            var exposuredata = (await ExposureRepo.Get(id.Value))?.Result;

            // A missing record gives an empty string, so the clear button then depends only on
            // SelectedId.
            Text = exposuredata == null ? "" : exposuredata.EventType.GetEnumDescription();
            
            // The lookup finishes after the render for the triggering event, so a new render is
            // requested here for the new text to appear.
            StateHasChanged();
        }

        public void ClearExposure()
        {
            Text = null;
            SelectedId = null;
            StateHasChanged();
        }
        /// <summary>
        /// Empties only the text and keeps the Id, so the clear button stays visible while an Id is
        /// still set.
        /// </summary>
        public void ClearText()
        {
            Text = null;
            StateHasChanged();
        }
    }
}
