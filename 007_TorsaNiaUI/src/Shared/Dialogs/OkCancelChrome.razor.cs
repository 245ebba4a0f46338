/*
 * Wraps dialog content in a DialogChrome with Ok, Cancel and an optional Save and Add Another
 * button, and closes the modal with a result. Hosting dialogs pass their Ok handler as OkClicked
 * and, once they have a selection, call Select, which closes with ModalResult.Ok carrying it.
 * Cancel can first ask a yes/no/cancel question. Yes routes into the Ok path, No goes on with
 * cancelling, and Cancel leaves the dialog open.
 */
#nullable disable
using Blazored.Modal.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Runtime.CompilerServices;
using System.Text.Json;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Dialogs;

namespace TorsaNia.UI.Shared.Dialogs
{
    public class OkCancelChrome : DialogComponentBase
    {
        [Inject]
        private IDialogSvc DiagSvc { get; set; }
        
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Shared by the Ok and Save and Add Another buttons; Cancel is not bound to it and stays
        /// enabled.
        /// </summary>
        [Parameter]
        public bool EnableOkButton { get; set; }

        [Parameter]
        public bool ConfirmCancel { get; set; }
    
        [Parameter]
        public EventCallback AddAnotherClicked { get; set; }

        [Parameter]
        public EventCallback OkClicked { get; set; }

        [Parameter]
        public EventCallback CancelClicked { get; set; }
    
        [Parameter]
        public bool AllowFullscreen { get; set; }

        [Parameter]
        public bool AllowAddAnother { get; set; }

        /// <summary>
        /// Replaces the default confirmation question; an empty or null value falls back to the
        /// default text.
        /// </summary>
        [Parameter]
        public string ConfirmationMessage { get; set; }

        /// <summary>
        /// Built from this instance's hash code in OnInitialized, so FocusCancelButton can find
        /// this dialog's Cancel button by class.
        /// </summary>
        private string cancelButtonClass;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DialogChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            builder.AddComponentParameter(2, "AllowFullscreen", AllowFullscreen);
            builder.AddAttribute(3, "Content", (RenderFragment)(content => content.AddContent(4, ChildContent)));
            builder.AddAttribute(5, "Buttons", (RenderFragment)(buttons =>
            {
                if (AllowAddAnother)
                {
                    buttons.OpenComponent<DxButton>(6);
                    buttons.AddComponentParameter(7, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnAddAnotherClick));
                    buttons.AddComponentParameter(8, "RenderStyle", ButtonRenderStyle.Primary);
                    buttons.AddComponentParameter(9, "Text", "Save and Add Another");
                    buttons.AddComponentParameter(10, "Enabled", EnableOkButton);
                    buttons.CloseComponent();
                }

                buttons.OpenComponent<DxButton>(11);
                buttons.AddComponentParameter(12, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnOkClick));
                buttons.AddComponentParameter(13, "RenderStyle", ButtonRenderStyle.Primary);
                buttons.AddComponentParameter(14, "Text", "Ok");
                buttons.AddComponentParameter(15, "Enabled", EnableOkButton);
                buttons.CloseComponent();
                // Markup whitespace between the Ok and Cancel buttons.
                buttons.AddMarkupContent(16, "\r\n        ");
                buttons.OpenComponent<DxButton>(17);
                buttons.AddComponentParameter(18, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnCancelClick));
                buttons.AddComponentParameter(19, "RenderStyle", ButtonRenderStyle.Secondary);
                buttons.AddComponentParameter(20, "Text", "Cancel");
                buttons.AddComponentParameter(21, "CssClass", cancelButtonClass);
                buttons.CloseComponent();
            }));
            builder.CloseComponent();
        }

        protected override void OnInitialized()
        {
            cancelButtonClass = $"dlg-{this.GetHashCode()}-cancel-button";
        }

        public async Task FocusCancelButton()
        {
            await FocusByClassName(cancelButtonClass);
        }

        /// <summary>
        /// Closes the modal with an Ok result carrying the selection, which may be null.
        /// </summary>
        public async Task Select<T>(T selection)
        {
            await Close(ModalResult.Ok(selection));
        }

        public async Task OnAddAnotherClick()
        {
            await DoClick(AddAnotherClicked);
        }

        public async Task OnOkClick()
        {
            await DoClick(OkClicked);
        }

        public async Task OnCancelClick()
        {
            if (ConfirmCancel)
            {
                var baseResult = string.IsNullOrEmpty(ConfirmationMessage)
                    ? await DiagSvc.ShowYesNoCancelDlg("Would you like to save your changes?", "Confirm")
                    : await DiagSvc.ShowYesNoCancelDlg(ConfirmationMessage, "Confirm");
                // Dismissing the question keeps the dialog open.
                if (baseResult.Cancelled) return;
                // A result that is neither Yes nor No, such as null data, falls through to the
                // cancel path just like No.
                switch (baseResult.Data as YesNoResult?)
                {
                    case YesNoResult.No:
                        break;
                    case YesNoResult.Yes:
                        // Yes means save: the Ok handler runs in place of cancelling.
                        await OnOkClick();
                        return;
                }
            }
            // A supplied CancelClicked handler takes over cancelling; without one the chrome
            // closes itself with a Cancel result.
            if (CancelClicked.HasDelegate)
            {
                await DoClick(CancelClicked);
            }
            else
            {
                await Close(ModalResult.Cancel());
            }
        }
    }
}
