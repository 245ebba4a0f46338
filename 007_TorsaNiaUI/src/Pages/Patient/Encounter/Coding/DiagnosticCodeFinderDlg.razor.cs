/*
 * Runs a modal dialog for picking diagnostic codes for an encounter and lists the encounter's
 * ordered diagnoses in a grid with Edit and Delete links. On initialization it loads the add,
 * delete and editor preferences; without add access the dialog closes itself and shows a warning.
 * Code picks, edits and deletes go through DiagCodeHelperSvc, which returns an updated encounter
 * that replaces the local Encounter and triggers a re-render. Closing returns that encounter as
 * the Ok result, and parameters are accepted only once so that re-renders keep the locally updated
 * encounter.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding
{
    /// <summary>
    /// Builds its whole UI in code through BuildRenderTree and the fragment methods below instead
    /// of markup.
    /// </summary>
    public class DiagnosticCodeFinderDlg : DialogComponentBase
    {
        //Dependency Injection
        [Inject] IMessageSvc MsgSvc { get; set;}
        [Inject] ICachedPrefRepo PrefRepo { get; set;}
        [Inject] DiagCodeHelperSvc CodeHelperSvc { get; set;}
        
        [Parameter] public EncounterModel Encounter{get;set;}

        private DialogChrome dlgRef;

        /// <summary>
        /// BuildContent sends each code pick through Trigger with a 500 ms delay before the add
        /// runs.
        /// </summary>
        private Debouncer debouncer = new();

        // cache prefs
        PrefDictionary prefs { get;set;}

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The chrome gets the content and buttons fragments, and the captured reference is
            // what every Close call uses; it stays null until the first render finishes.
            builder.OpenComponent<DialogChrome>(0);
            builder.AddAttribute(1, "Content", (RenderFragment)BuildContent);
            builder.AddAttribute(50, "Buttons", (RenderFragment)BuildButtons);
            builder.AddComponentReferenceCapture(55, value => dlgRef = (DialogChrome)value);
            builder.CloseComponent();
        }

        private void BuildContent(RenderTreeBuilder builder)
        {
            // Renders an empty body when there is no encounter or no DivisionId, because the
            // finder is given the division as a parameter.
            if (!(Encounter?.DivisionId.HasValue ?? false))
            {
                return;
            }

            builder.OpenComponent<DiagnosticCodeFinder>(2);
            builder.AddComponentParameter(3, "ShowFolders", true);
            builder.AddComponentParameter(4, "DivisionId", (int?)Encounter.DivisionId.Value);
            builder.AddComponentParameter(5, "CodeSelected", EventCallback.Factory.Create<DiagnosticCodeModel>(this, e =>
            {
                // The add is started without being awaited, so the callback returns at once and
                // the grid refreshes when AddDiagAsync calls StateHasChanged.
                debouncer.Trigger(() => { _ = AddDiagAsync(e); }, 500);
            }));
            builder.CloseComponent();

            // The heading and grid are shown only when the encounter has at least one diagnosis.
            if (Encounter?.Diagnoses?.Any() ?? false)
            {
                builder.AddMarkupContent(6, "<h4>Ordered Diagnoses</h4>");
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "class", "table-responsive selection");
                builder.OpenComponent<DxGrid>(10);
                // Rows follow EncounterSeq order; AllowSort is off below so users cannot reorder
                // the grid away from that sequence.
                builder.AddComponentParameter(11, "Data", Encounter.Diagnoses.OrderBy(d => d.EncounterSeq));
                builder.AddComponentParameter(12, "AllowSelectRowByClick", false);
                builder.AddComponentParameter(13, "CssClass", "mt-2");
                builder.AddComponentParameter(14, "AllowSort", false);
                builder.AddAttribute(15, "Columns", (RenderFragment)BuildColumns);
                builder.CloseComponent();
                builder.CloseElement();
            }
        }

        private void BuildColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGridDataColumn>(16);
            builder.AddComponentParameter(17, "Caption", "");
            builder.AddComponentParameter(18, "Width", "6em");
            // The first, unlabeled column holds only the action links for each row.
            builder.AddAttribute(19, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cellBuilder =>
            {
                var diag = context.DataItem as DiagnosisModel;

                cellBuilder.OpenElement(20, "div");
                cellBuilder.AddAttribute(21, "class", "d-flex float-end justify-content-around");

                // Edit appears only for DSMFiveTen codes; a missing code type counts as the
                // default value and therefore gets no Edit link.
                if (diag != null && diag.DiagnosticCodeType.GetValueOrDefault() == DiagnosticCodeType.DSMFiveTen)
                {
                    cellBuilder.OpenComponent<CyvirenNavLink>(23);
                    cellBuilder.AddComponentParameter(24, "class", "me-1");
                    cellBuilder.AddComponentParameter(25, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditDiagAsync(diag)));
                    cellBuilder.AddAttribute(26, "ChildContent", (RenderFragment)(b => b.AddContent(27, "Edit")));
                    cellBuilder.CloseComponent();
                }

                cellBuilder.OpenComponent<CyvirenNavLink>(28);
                // The Delete link is still rendered without delete access but is disabled,
                // following the DiagnosisDelete preference.
                cellBuilder.AddComponentParameter(29, "Enabled", canDelete);
                cellBuilder.AddComponentParameter(30, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveDiag(diag)));
                cellBuilder.AddAttribute(31, "ChildContent", (RenderFragment)(b => b.AddContent(32, "Delete")));
                cellBuilder.CloseComponent();

                cellBuilder.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(34);
            builder.AddComponentParameter(35, "MinWidth", 150);
            builder.AddComponentParameter(36, "FieldName", "Description");
            // The caption comes from the model's metadata for Description rather than a fixed
            // string.
            builder.AddComponentParameter(37, "Caption", CyvirenComponentBase.CaptionFor(typeof(DiagnosisModel), "Description"));
            builder.AddComponentParameter(38, "Width", "65%");
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(40);
            builder.AddComponentParameter(41, "MinWidth", 80);
            builder.AddComponentParameter(42, "FieldName", "Code");
            builder.AddComponentParameter(43, "Caption", "Code");
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(45);
            builder.AddComponentParameter(46, "MinWidth", 80);
            builder.AddComponentParameter(47, "FieldName", "DiagnosticCodeTypeText");
            builder.AddComponentParameter(48, "Caption", "Type");
            builder.AddComponentParameter(49, "Width", "fit-content");
            builder.CloseComponent();
        }

        private void BuildButtons(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxButton>(51);
            builder.AddComponentParameter(52, "Text", "Close");
            builder.AddComponentParameter(53, "RenderStyle", ButtonRenderStyle.Secondary);
            // Close goes through OkClicked, so the dialog always ends with an Ok result carrying
            // the current encounter.
            builder.AddComponentParameter(54, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OkClicked));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // All three preferences are fetched in one call; the cast exposes GetMany on the
                // cached repository.
                prefs = (await ((IPrefRepo)PrefRepo).GetMany(PrefName.DiagnosisAdd, PrefName.DiagnosisDelete, PrefName.DoNotShowDSMIVDiagnosisEditorUponOrdering)).Result;
                
                // Set here before any row renders, since the column template reads it.
                this.canDelete = prefs.GetAccessPref(PrefName.DiagnosisDelete);

                if (!prefs.GetAccessPref(PrefName.DiagnosisAdd))
                {
                    // If the chrome has already rendered it is closed now; otherwise the close is
                    // deferred to OnAfterRender via closeOnRender.
                    if (dlgRef != null) dlgRef.Close(null);
                    else closeOnRender = true;
                    MsgSvc.ShowWarning("You do not have permission to add diagnoses", "Warning");
                }
            });
        }

        /// <summary>
        /// Guards SetParametersAsync so parameters are applied only once.
        /// </summary>
        bool parametersSet;
        bool canDelete;
        /// <summary>
        /// Set when access is denied before dlgRef exists.
        /// </summary>
        bool closeOnRender;

        protected override void OnAfterRender(bool firstRender)
        {
            base.OnAfterRender(firstRender);
            // The flag is cleared before closing so the close happens only once, even if another
            // render follows.
            if (closeOnRender && dlgRef != null)
            {
                closeOnRender = false;
                dlgRef.Close(null);
            }
        }
        
        // Stops the parameters coming from the render fragment from reloading when form is updated 
        public override Task SetParametersAsync(ParameterView parameters)
        {
            // Later parameter updates from the parent are ignored, so an Encounter replaced by the
            // add, edit or remove handlers is not overwritten by the original value.
            if (parametersSet) return Task.CompletedTask;
                else parametersSet = true;

            return base.SetParametersAsync(parameters);
        }

        private async Task AddDiagAsync(DiagnosticCodeModel code)
        {
            // The third argument is the DoNotShowDSMIVDiagnosisEditorUponOrdering preference,
            // passed on as read from prefs.
            var updatedEnc = await CodeHelperSvc.Add(Encounter, code, prefs.GetAccessPref(PrefName.DoNotShowDSMIVDiagnosisEditorUponOrdering));

            // A null result leaves the current encounter and display unchanged.
            if (updatedEnc == null)
            {
                return;
            }

            Encounter = updatedEnc;
            StateHasChanged();
        }

        /// <summary>
        /// Same pattern as AddDiagAsync: the helper's updated encounter replaces the local one, and
        /// a null result changes nothing.
        /// </summary>
        private async void EditDiagAsync(DiagnosisModel diag)
        {
            var updatedEnc = await CodeHelperSvc.Update(diag, Encounter);

            if (updatedEnc == null)
            {
                return;
            }

            Encounter = updatedEnc;
            StateHasChanged();
        }

        /// <summary>
        /// Uses the same replace-or-ignore pattern with the helper's Remove result.
        /// </summary>
        private async void RemoveDiag(DiagnosisModel diag)
        {
            var updatedEnc = await CodeHelperSvc.Remove(diag, Encounter);

            if (updatedEnc == null)
            {
                return;
            }

            Encounter = updatedEnc;
            StateHasChanged();
        }

        private void OkClicked()
        {
            // With no captured chrome reference nothing happens, because the null-conditional call
            // skips Close.
            dlgRef?.Close(ModalResult.Ok(Encounter));
        }
    }
}
