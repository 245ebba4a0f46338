/*
 * Shows an encounter's chart note read-only by rendering an empty container and letting a
 * JavaScript function fill it. SetParametersAsync flags a reload when EncounterId changes.
 * OnAfterRenderAsync then runs SetupChartNote, so the container already exists in the DOM.
 * SetupChartNote loads the encounter and passes a .NET reference, the container id and the note
 * HTML to CYVIREN.ChartNote.prepareNote.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Pages.Patient.Encounter.Charting
{
    public class ChartNoteViewer : CyvirenComponentBase
    {
        /// <summary>
        /// Defaults to a fresh GUID per instance, so several viewers on one page get distinct
        /// container ids.
        /// </summary>
        [Parameter] public string Id { get; set; } = Guid.NewGuid().ToString();
        [Parameter] public int EncounterId { get; set; }
        [Parameter] public string CssClass { get; set; }
        [Inject] IEncounterRepo EncRepo { get; set; }

        private DotNetObjectReference<ChartNoteViewer> objRef;
        private bool setupPending;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "chart-note px-3");
            builder.AddMarkupContent(2, "<div class=\"font-italic small\">Images that contain Annotations will be displayed without the Annotations.</div>\r\n    ");

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", CssClass + " read-only");
            builder.AddAttribute(5, "id", Id);
            builder.AddAttribute(6, "style", "padding-left: 2px");
            builder.CloseElement();

            builder.CloseElement();
        }

        /// <summary>
        /// Compares the incoming EncounterId with the current one. For example, 0 to 42 flags
        /// setup, while 42 again does not. An initial value of 0 equals the default, so it never
        /// triggers a load.
        /// </summary>
        public override async Task SetParametersAsync(ParameterView parameters)
        {
            foreach (var param in parameters)
            {
                if (param.Name == nameof(EncounterId))
                {
                    if ((int)param.Value != EncounterId)
                    {
                        EncounterId = (int)param.Value;

                        setupPending = true;
                    }
                }
            }
            
            await base.SetParametersAsync(parameters);
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);

            if (setupPending)
            {
                // Cleared before awaiting, so a render during the load does not start a second
                // setup.
                setupPending = false;
                await SetupChartNote();
            }
        }

        private async Task SetupChartNote()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Created once and reused across reloads.
                objRef ??= DotNetObjectReference.Create(this);

                var enc = (await EncRepo.Get(EncounterId)).Result;

                // A missing encounter or note is passed as an empty string.
                await JSRuntime.InvokeVoidAsync("CYVIREN.ChartNote.prepareNote", objRef, Id, enc?.EncounterNote ?? "", true);
            });
        }
    }
}
