/*
 * Shows the selected report's name and description, then a form with one editor per prompt
 * followed by Run Report and Dock buttons. Prompts are loaded from the end-user report repository
 * whenever the Report parameter arrives with a different Id than last time. The editors write the
 * user's input straight into the shared ParameterPromptModel objects. As a result, RunReport only
 * has to check those objects and pass the editable ones to RunReportClicked. Docking is left to
 * the parent through RequestDock.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Report;
using TorsaNia.UI.Code.Messages;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Report
{
    public class ReportParameters : PhsComponentBase
    {
        [Inject]
        IMessageSvc MsgSvc { get; set; }
        [Inject]
        IEndUserReportRepo Repo { get; set; }

        [Parameter]
        public ReportViewModel? Report { get; set; }
        [Parameter]
        public EventCallback<List<ParameterPromptModel>> RunReportClicked { get; set; }
        [Parameter]
        public EventCallback RequestDock { get; set; }
        [Parameter]
        public bool EnableDock { get; set; }

        List<ParameterPromptModel> Parameters { get; set; } = new List<ParameterPromptModel>();

        /// <summary>
        /// Remembers the last report loaded so that repeated parameter sets for the same report
        /// neither refetch nor reset the values already entered.
        /// </summary>
        private ReportViewModel? previousModel;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            if (Report != null)
            {
                builder.OpenElement(1, "div");
                builder.AddAttribute(2, "class", "d-flex flex-row align-items-center");
                builder.OpenElement(3, "h3");
                builder.AddAttribute(4, "class", "mb-0");
                builder.AddContent(5, Report.Name);
                builder.CloseElement();
                builder.OpenElement(7, "p");
                builder.AddAttribute(8, "class", "mb-0 ms-2");
                builder.AddContent(9, Report.Description);
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(11, "div");
                builder.AddAttribute(12, "class", "mt-1");
                builder.OpenComponent<DxFormLayout>(13);
                builder.AddComponentParameter(14, "CssClass", "mt-3 ms-1");
                builder.AddComponentParameter(15, "ChildContent", (RenderFragment)RenderParameterItems);
                builder.CloseComponent();
                builder.CloseElement();
            }
            else
            {
                builder.AddMarkupContent(32, "<h3>No Report Selected</h3>");
            }
            builder.CloseElement();
        }

        private void RenderParameterItems(RenderTreeBuilder builder)
        {
            foreach (var parameter in Parameters)
            {
                builder.OpenComponent<ReportParameterEditor>(16);
                builder.AddComponentParameter(17, "Parameter", parameter);
                // Keying by the model object makes Blazor reuse an editor only for the same
                // parameter instance. A reload creates new editors, which run PrepareForEditing
                // again.
                builder.SetKey(parameter);
                builder.CloseComponent();
            }

            builder.OpenComponent<DxFormLayoutItem>(18);
            builder.AddComponentParameter(19, "ColSpanMd", 3);
            builder.AddComponentParameter(20, "ChildContent", (RenderFragment<object>)(context => RenderButtons));
            builder.CloseComponent();
        }

        private void RenderButtons(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxButton>(21);
            builder.AddComponentParameter(22, "Text", "Run Report");
            builder.AddComponentParameter(23, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, RunReport));
            builder.CloseComponent();

            builder.OpenComponent<DxButton>(25);
            // The Dock button stays disabled unless the parent sets EnableDock.
            builder.AddComponentParameter(26, "Enabled", EnableDock);
            builder.AddComponentParameter(27, "CssClass", "ms-1");
            builder.AddComponentParameter(28, "RenderStyle", ButtonRenderStyle.Info);
            builder.AddComponentParameter(29, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, RequestDock));
            builder.AddComponentParameter(30, "IconCssClass", "oi oi-share-boxed");
            builder.AddComponentParameter(31, "Text", "Dock");
            builder.CloseComponent();
        }

        protected override async Task OnParametersSetAsync()
        {
            // Ids are compared, not references. Switching from report 5 to another object with Id
            // 5 skips the load, and null to null also skips because both sides are null.
            if (previousModel?.Id == this.Report?.Id)
            {
                return;
            }
            previousModel = this.Report;
            await LoadParameters();
        }

        private async Task LoadParameters()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (Report == null)
                {
                    Parameters = new List<ParameterPromptModel>();
                }
                else
                {
                    // This assumes a selected report always has an Id and that the repository
                    // result is non-null.
                    Parameters = (await Repo.GetParameters(Report.Id!.Value)).Result!;
                }
            });
        }

        private void RunReport()
        {
            // Read-only prompts are included in this check, so a read-only parameter with no
            // resolved value also blocks the run.
            if (Parameters.Any(p => p.ResolvedValue == null))
            {
                MsgSvc.ShowWarning("Please fill in all parameters before running the report.", "Warning");
                return;
            }

            // Read-only prompts are left out of the list handed to the parent.
            RunReportClicked.InvokeAsync(Parameters.Where(p => !p.ReadOnly).ToList());
        }
    }
}
