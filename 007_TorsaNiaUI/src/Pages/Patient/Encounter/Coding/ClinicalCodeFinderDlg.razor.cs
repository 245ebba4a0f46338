/*
 * Shows a modal dialog that wraps a clinical code finder in a dialog frame with a single Close
 * button, built directly on the render tree. The division, search type and encounter pass down to
 * the finder, and any encounter the finder reports is stored back into Encounter. Parameters are
 * taken only once, so later parent renders cannot replace the edited encounter. Closing hands the
 * current encounter back as an OK modal result through the captured frame reference.
 */
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
#pragma warning disable CA1416 // Validate platform compatibility

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding
{
    public class ClinicalCodeFinderDlg : DialogComponentBase
    {
        [Parameter]
        public int DivisionId { get; set; }

        [Parameter]
        public EncounterModel Encounter { get; set; }

        [Parameter]
        public ClinicalCodeSearchType SearchType { get; set; }


        /// <summary>
        /// Filled by the reference capture once the frame renders; it stays null before that, hence
        /// the null check in OkClicked.
        /// </summary>
        private Shared.Dialogs.DialogChrome dlgRef;

        private bool parametersSet;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Shared.Dialogs.DialogChrome>(0);
            builder.AddAttribute(1, "Content", (RenderFragment)(content =>
            {
                content.OpenComponent<ClinicalCodeFinder>(2);
                content.AddAttribute(3, "DivisionId", DivisionId);
                content.AddAttribute(4, "SearchType", SearchType);
                content.AddAttribute(5, "Encounter", Encounter);
                // Replaces Encounter with the instance the finder reports, so the value returned
                // on close is the latest one.
                content.AddAttribute(6, "EncounterChanged",
                    EventCallback.Factory.Create<EncounterModel>(this, value => Encounter = value));
                content.CloseComponent();
            }));
            builder.AddAttribute(7, "Buttons", (RenderFragment)(buttons =>
            {
                buttons.OpenComponent<DxButton>(8);
                buttons.AddAttribute(9, "Text", "Close");
                buttons.AddAttribute(10, "RenderStyle", ButtonRenderStyle.Secondary);
                buttons.AddAttribute(11, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OkClicked));
                buttons.CloseComponent();
            }));
            builder.AddComponentReferenceCapture(12, value => dlgRef = (Shared.Dialogs.DialogChrome)value);
            builder.CloseComponent();
        }

        /// <summary>
        /// Only the first call goes through the base; every later call returns at once, skipping
        /// both the parameter update and the re-render it would start.
        /// </summary>
        public override Task SetParametersAsync(ParameterView parameters)
        {
            if (parametersSet)
            {
                return Task.CompletedTask;
            }

            // Only run the first time
            parametersSet = true;

            return base.SetParametersAsync(parameters);
        }

        private void OkClicked()
        {
            // Ends the dialog with an OK result carrying Encounter; it does nothing if the frame
            // has not been captured yet.
            dlgRef?.Close(Blazored.Modal.Services.ModalResult.Ok(Encounter));
        }
    }
}
#pragma warning restore CA1416 // Validate platform compatibility
