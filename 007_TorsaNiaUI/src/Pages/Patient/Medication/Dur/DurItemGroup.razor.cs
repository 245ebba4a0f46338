/*
 * Renders one collapsible group of drug utilization review results; Title and Expanded go straight
 * to the Toggle. Each result becomes a row with a severity icon from GetImageCss and its message
 * as HTML, bold when flagged. A result with monograph text also gets a Full Monograph link, and
 * clicking it calls ShowMonograph, which opens a dialog through the injected service. An empty
 * result list instead renders a single row with NoResultsText and an icon chosen by NoResultsIcon.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Medication.Dur;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Medication.Dur
{
    public class DurItemGroup : CyvirenComponentBase
    {
        /// <summary>
        /// Added as a valueless attribute to every element built here, so styles scoped to this
        /// component, which select on that attribute, still match this hand-built markup.
        /// </summary>
        private const string CssScope = "b-4k4yp8q0rl";

        [Parameter]
        public string? Title { get; set; }
        [Parameter]
        public bool Expanded { get; set; } = false;

        [Parameter]
        public string? NoResultsText { get; set; }

        [Parameter]
        public NoResultsIcon NoResultsIcon { get; set; }

        /// <summary>
        /// Defaults to an empty list, which renders the no-results row.
        /// </summary>
        [Parameter]
        public IList<DURResultModel> Results { get; set; } = new List<DURResultModel>();

        public string NoResultsClasses
        {
            // Only NoResultsIcon.Ok gets the green check; any other value shows a question mark.
            get => NoResultsIcon switch
            {
                NoResultsIcon.Ok => "text-success oi oi-check",
                _ => "oi oi-question-mark"
            };
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Toggle>(0);
            builder.AddComponentParameter(1, "Title", Title);
            builder.AddComponentParameter(2, "Open", Expanded);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)RenderResults);
            builder.CloseComponent();
        }

        private void RenderResults(RenderTreeBuilder builder)
        {
            if (Results.Any())
            {
                // No key is set on the rows, so when the list changes Blazor matches rows by their
                // position.
                foreach (var res in Results)
                {
                    builder.OpenElement(0, "div");
                    builder.AddAttribute(1, "class", "row");
                    builder.AddAttribute(2, CssScope);

                    builder.OpenElement(3, "div");
                    builder.AddAttribute(4, "class", "col-1");
                    builder.AddAttribute(5, CssScope);
                    builder.OpenElement(6, "span");
                    // Chooses the icon classes from the result's severity.
                    builder.AddAttribute(7, "class", GetImageCss(res.Severity));
                    builder.AddAttribute(8, CssScope);
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(9, "div");
                    // GetBoldCss returns an empty string for non-bold results, which leaves
                    // "col-11 " with a trailing space.
                    builder.AddAttribute(10, "class", "col-11 " + GetBoldCss(res.Bold));
                    builder.AddAttribute(11, CssScope);
                    // The cast to MarkupString inserts the message as raw HTML instead of encoded
                    // text.
                    builder.AddContent(12, (MarkupString)res.Message);
                    // The monograph link is added only when the result has monograph text.
                    if (!string.IsNullOrEmpty(res.Monograph))
                    {
                        builder.OpenElement(13, "div");
                        builder.AddAttribute(14, CssScope);
                        builder.OpenComponent<CyvirenNavLink>(15);
                        // Each foreach iteration has its own res variable, so each link's lambda
                        // opens the monograph of its own result.
                        builder.AddComponentParameter(16, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ShowMonograph(res)));
                        builder.AddAttribute(17, "ChildContent", (RenderFragment)(link => link.AddContent(0, "Full Monograph")));
                        builder.CloseComponent();
                        builder.CloseElement();
                    }
                    builder.CloseElement();

                    builder.CloseElement();
                }
            }
            else
            {
                // Sequence numbers continue from 18 so this branch never reuses the numbers of the
                // per-result markup.
                builder.OpenElement(18, "div");
                builder.AddAttribute(19, "class", "row");
                builder.AddAttribute(20, CssScope);

                builder.OpenElement(21, "div");
                builder.AddAttribute(22, "class", "col-1");
                builder.AddAttribute(23, CssScope);
                builder.OpenElement(24, "span");
                builder.AddAttribute(25, "class", NoResultsClasses);
                builder.AddAttribute(26, CssScope);
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(27, "div");
                builder.AddAttribute(28, "class", "col-11");
                builder.AddAttribute(29, CssScope);
                // The no-results text is also inserted as raw HTML.
                builder.AddContent(30, (MarkupString)NoResultsText);
                builder.CloseElement();

                builder.CloseElement();
            }
        }

        /// <summary>
        /// Sorts severities into three icon styles: critical kinds get a ban icon in the alert
        /// color, informational kinds get an info icon, and the warning kinds, a null severity and
        /// any unlisted value get the warning icon. For example, DuplicateTherapy and null both
        /// return "dur-icon-warning oi oi-warning".
        /// </summary>
        public string GetImageCss(DrugUtilizationResultSeverity? severity)
        {
            switch (severity)
            {
                //Critical
                case DrugUtilizationResultSeverity.Allergy:
                case DrugUtilizationResultSeverity.DrugDrugCritical:
                case DrugUtilizationResultSeverity.DrugDiseaseCritical:
                case DrugUtilizationResultSeverity.PregnancyCrticial:
                case DrugUtilizationResultSeverity.BreastfeedingCritical:
                    return "cyviren-alert-text-color oi oi-ban";
                //Warning
                case DrugUtilizationResultSeverity.DrugDrugWarning:
                case DrugUtilizationResultSeverity.DrugDiseaseWarning:
                case DrugUtilizationResultSeverity.PregnancyWarning:
                case DrugUtilizationResultSeverity.BreastfeedingWarning:
                case DrugUtilizationResultSeverity.DuplicateTherapy:
                    return "dur-icon-warning oi oi-warning";
                //Information
                case DrugUtilizationResultSeverity.Food:
                case DrugUtilizationResultSeverity.BreastfeedingInfo:
                case DrugUtilizationResultSeverity.PregnancyInfo:
                    return "text-info oi oi-info";

                default:
                    return "dur-icon-warning oi oi-warning";
            }
        }

        public string GetBoldCss(in bool needBold)
        {
            // True gives the bold class "fw-bold", false an empty string.
            return needBold == false ? "" : "fw-bold";
        }

        private void ShowMonograph(DURResultModel? res)
        {
            // The method takes a nullable result, so this check makes sure the dialog opens only
            // with non-empty monograph text.
            if (!string.IsNullOrEmpty(res?.Monograph))
            {
                // Opens a large OK-only dialog titled "Summary" that shows the monograph text.
                DialogSvc.ShowOkDlg(res.Monograph, "Summary", size: ModalDlgSizes.Large);
            }
        }

        /// <summary>
        /// Dialog service that ShowMonograph uses to display the monograph.
        /// </summary>
        [Inject]
        private IDialogSvc DialogSvc { get; set; } = null!;
    }
}
