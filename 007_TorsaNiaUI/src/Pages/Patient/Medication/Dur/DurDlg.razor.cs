/*
 * Shows a drug utilization review inside an OK/Cancel dialog and collects a free-text reason for
 * overriding it. The chrome wraps a form layout holding the review viewer and a four-row memo, and
 * the memo writes its text into the result object this component keeps. When OK is clicked, Save
 * puts the review into that result and hands it to the chrome through the reference captured
 * during rendering.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Medication.Dur;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Medication.Dur
{
    public class DurDlg : DialogComponentBase
    {
        [Parameter,Required]
        public DrugUtilizationReviewModel DurReview { get; set; } = new();
        private OkCancelChrome? okCancelChrome;
        private DurDlgResult Result { get; } = new();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            // The OK button's enabled state is read from the result's acknowledgement flag each
            // time this tree is rebuilt.
            builder.AddComponentParameter(1, "EnableOkButton", Result.Acknowledged);
            builder.AddComponentParameter(2, "OkClicked", EventCallback.Factory.Create(this, Save));
            builder.AddAttribute(3, "ChildContent", (RenderFragment)RenderForm);
            // Keeps the chrome instance so Save can pass the result to it; Blazor fills this
            // reference only after the chrome has rendered, so it is null before that.
            builder.AddComponentReferenceCapture(4, chrome => okCancelChrome = (OkCancelChrome)chrome);
            builder.CloseComponent();
        }

        private void RenderForm(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayout>(0);
            builder.AddComponentParameter(1, "CssClass", "mt-2");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)RenderFormItems);
            builder.CloseComponent();
        }

        private void RenderFormItems(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddComponentParameter(1, "ColSpanXs", 12);
            // The template ignores its context argument and renders only the review viewer.
            builder.AddAttribute(2, "Template", (RenderFragment<object>)(_ => RenderViewer));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(3);
            builder.AddComponentParameter(4, "Caption", "Reason for Overriding");
            builder.AddComponentParameter(5, "ColSpanXs", 12);
            builder.AddAttribute(6, "Template", (RenderFragment<object>)(_ => RenderReasonEditor));
            builder.CloseComponent();
        }

        private void RenderViewer(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DurViewer>(0);
            builder.AddComponentParameter(1, "DurReview", DurReview);
            builder.CloseComponent();
        }

        private void RenderReasonEditor(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenMemo>(0);
            // OnInitializedAsync focuses the element by this class name, so the two strings must
            // stay identical.
            builder.AddComponentParameter(1, "TextAreaCssClass", "override-reason");
            // OnInput mode pushes the text into the override reason on every keystroke rather than
            // when the editor loses focus.
            builder.AddComponentParameter(2, "BindValueMode", BindValueMode.OnInput);
            builder.AddComponentParameter(3, "Rows", 4);
            builder.AddComponentParameter(4, "Text", Result.OverrideReason);
            builder.AddComponentParameter(5, "TextChanged", EventCallback.Factory.Create<string>(this, value => Result.OverrideReason = value));
            builder.AddComponentParameter(6, "TextExpression", (Expression<Func<string>>)(() => Result.OverrideReason));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            base.OnInitialized();
            await this.FocusByClassName("override-reason");
        }

        private void Save()
        {
            Result.DurReview = DurReview;
            // The null-conditional call does nothing if the chrome reference has not been captured
            // yet.
            this.okCancelChrome?.Select(Result);
        }
    }
}
