/*
 * Runs a modal dialog where a user attaches health resources to an encounter note and views or
 * removes those already attached. The render tree is built by hand: a finder component raises the
 * add callback, and a grid of the encounter's patient health entries gives each row a View and a
 * Delete link. Add and delete go through the patient health repo with the note id and row version,
 * and a successful result replaces the Encounter parameter so the grid shows the returned list.
 * Prefs loaded at init decide whether Delete is enabled and whether the dialog closes at once for
 * lack of add access.
 */
using System.Linq;
using System.Threading.Tasks;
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
using TorsaNia.UI.Code.Data.Encounter.PatientHealth;
using TorsaNia.UI.Code.Data.HealthResource;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Patient.HealthResource;
using TorsaNia.UI.Shared.Dialogs;
using System;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding;

public class EncounterHealthResourceFinderDlg : DialogComponentBase
{
    /// <summary>
    /// Assigned only by the component reference capture during rendering, so it stays null until
    /// the first render has happened.
    /// </summary>
    private DialogChrome dlgRef = null!;
    /// <summary>
    /// Makes parameters apply once, so a parent re-render cannot overwrite an Encounter that was
    /// replaced from a repo result.
    /// </summary>
    private bool parametersSet;
    /// <summary>
    /// Used only to look up the caption for the Name column.
    /// </summary>
    private Type t = typeof(HealthResourceViewModel);
    /// <summary>
    /// False until the delete pref has loaded; feeds the Enabled flag of every row's Delete link.
    /// </summary>
    private bool canDelete;
    private bool closeForNoAddAccess;


    [Inject] private ICachedLookupRepo LookupRepo { get; set; } = null!;
    [Inject] private IDialogSvc DlgSvc { get; set; } = null!;
    [Inject] private IMessageSvc MsgSvc { get; set; } = null!;
    [Inject] private ICachedPrefRepo PrefRepo { get; set; } = null!;
    [Inject] private IPatientHealthRepo PatientHealthRepo { get; set; } = null!;

    [Parameter] public EncounterModel Encounter { get; set; } = null!;
    [Parameter] public int? PatientId { get; set; }

    /// <inheritdoc />
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed literals per call site and are kept distinct across all
        // builder methods here, so the renderer can match frames between renders.
        builder.OpenComponent<DialogChrome>(0);
        builder.AddAttribute(1, "Content", (RenderFragment)BuildContent);
        builder.AddAttribute(34, "Buttons", (RenderFragment)BuildButtons);
        builder.AddComponentReferenceCapture(39, r => dlgRef = (DialogChrome)r);
        builder.CloseComponent();
    }

    private void BuildContent(RenderTreeBuilder builder)
    {
        // Without a division the finder cannot be shown, so the content area renders nothing, not
        // even the grid.
        if (Encounter?.DivisionId is null) return;

        builder.OpenComponent<HealthResourceFinder>(2);
        builder.AddComponentParameter(3, "DivisionId", Encounter.DivisionId);
        builder.AddComponentParameter(4, "OnDoAdd", EventCallback.Factory.Create<int?>(this, AddPatientHealthAsync));
        builder.CloseComponent();

        // A null or empty list shows only the finder, with no heading or grid.
        if (Encounter.PatientHealth?.Any() != true) return;

        builder.AddMarkupContent(5, "<h4>Ordered Health Resources</h4>");
        builder.OpenComponent<DxGrid>(6);
        builder.AddComponentParameter(7, "Data", Encounter.PatientHealth);
        builder.AddComponentParameter(8, "CssClass", "mt-2");
        builder.AddComponentParameter(9, "AllowSelectRowByClick", true);
        builder.AddComponentParameter(10, "AllowSort", false);
        builder.AddAttribute(11, "Columns", (RenderFragment)BuildColumns);
        builder.CloseComponent();
    }

    private void BuildColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxGridDataColumn>(12);
        builder.AddComponentParameter(13, "Caption", "");
        builder.AddComponentParameter(14, "Width", "6.5em");
        // Each cell renders through BuildActionCell with the row item cast; an item of another
        // type is passed as null.
        builder.AddAttribute(15, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context =>
            cell => BuildActionCell(cell, context.DataItem as EncounterPatientHealthModel)));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(30);
        builder.AddComponentParameter(31, "FieldName", "Name");
        builder.AddComponentParameter(32, "MinWidth", 80);
        // The caption comes from the Name property of HealthResourceViewModel, not from the grid's
        // own item type.
        builder.AddComponentParameter(33, "Caption", CyvirenComponentBase.CaptionFor(t, "Name"));
        builder.CloseComponent();
    }

    private void BuildActionCell(RenderTreeBuilder builder, EncounterPatientHealthModel vm)
    {
        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "class", "d-flex float-end justify-content-around");

        builder.OpenComponent<CyvirenNavLink>(18);
        builder.AddComponentParameter(19, "class", "me-1");
        builder.AddComponentParameter(20, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ViewPatientHealthAsync(vm)));
        builder.AddAttribute(21, "ChildContent", (RenderFragment)(content => content.AddContent(22, "View")));
        builder.CloseComponent();

        builder.OpenComponent<CyvirenNavLink>(24);
        // View is always enabled; Delete follows the pref read at init.
        builder.AddComponentParameter(25, "Enabled", canDelete);
        builder.AddComponentParameter(26, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemovePatientHealth(vm)));
        builder.AddAttribute(27, "ChildContent", (RenderFragment)(content => content.AddContent(28, "Delete")));
        builder.CloseComponent();

        builder.CloseElement();
    }

    private void BuildButtons(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxButton>(35);
        builder.AddComponentParameter(36, "Text", "Close");
        builder.AddComponentParameter(37, "RenderStyle", ButtonRenderStyle.Primary);
        builder.AddComponentParameter(38, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OkClicked));
        builder.CloseComponent();
    }

    /// <inheritdoc />
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Both prefs are fetched in one call; a missing pref falls to whatever GetBoolPref and
            // GetAccessPref return for it.
            var prefs = (await PrefRepo.GetMany([PrefName.EncounterPatientHealthResourceDelete, PrefName.EncounterPatientHealthResourceAdd])).Result;
            canDelete = prefs.GetBoolPref(PrefName.EncounterPatientHealthResourceDelete);

            if (!prefs.GetAccessPref(PrefName.EncounterPatientHealthResourceAdd))
            {
                // Lack of add access closes the dialog after the next render and only then shows
                // the warning. Close is called through dlgRef, which is assigned only by rendering.
                closeForNoAddAccess = true;
            }
        });
    }

    /// <inheritdoc />
    protected override void OnAfterRender(bool firstRender)
    {
        base.OnAfterRender(firstRender);
        // The null check covers a render that happens before the reference is captured; the flag
        // is cleared first so the close and the warning happen once.
        if (!closeForNoAddAccess || dlgRef is null) return;
        closeForNoAddAccess = false;
        dlgRef.Close();
        MsgSvc.ShowWarning("You do not have permission to add health resources");
    }

    private async Task AddPatientHealthAsync(int? healthResourceId)
    {
        // The note's row version goes with each request, and only the repo's returned model, never
        // a local edit, updates Encounter.
        var model = new AddPatientHealthModel
        {
            EncounterNoteId = Encounter.EncounterNoteId,
            EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion,
            HealthResourceId = healthResourceId
        };

        RepoServiceResult<EncounterModel>? res = null;
        await ProcessingSvc.ShowAndInvoke(async () => { res = await PatientHealthRepo.AddPatientHealth(model); });

        // On failure or a null result Encounter stays as it was and no message is shown, but the
        // dialog still re-renders.
        if (res?.Success ?? false)
        {
            Encounter = res.Result;
            MsgSvc.ShowSuccess("Health Resource Added");
        }

        StateHasChanged();
    }

    private async Task ViewPatientHealthAsync(EncounterPatientHealthModel vm)
    {
        // Entries without a resource id do nothing when View is clicked.
        if (vm.HealthResourceId.HasValue)
        {
            var healthResource = (await LookupRepo.FullModel<HealthResourceModel>(vm.HealthResourceId.Value)).Result;
            await DlgSvc.ShowImageViewerDlg(healthResource.Contents, healthResource.FileName, healthResource.Name);
        }
    }

    /// <summary>
    /// The EventCallback wraps this as a plain action and does not wait for it, so the refresh
    /// after the delete comes from the StateHasChanged call at the end.
    /// </summary>
    private async void RemovePatientHealth(EncounterPatientHealthModel vm)
    {
        // Only an Ok answer deletes; any other answer just re-renders.
        if (await DlgSvc.DeleteObjectConfirmation("Health Resource", vm.Name) == DialogResult.Ok)
        {
            var model = new DeletePatientHealthModel
            {
                EncounterNoteId = Encounter.EncounterNoteId, 
                EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion,
                EncounterPatientHealthId = vm.EncounterPatientHealthId
            };

            RepoServiceResult<EncounterModel>? res = null;
            await ProcessingSvc.ShowAndInvoke(async () => { res = await PatientHealthRepo.DeletePatientHealth(model); });

            if (res?.Success ?? false)
            {
                Encounter = res.Result;
                MsgSvc.ShowSuccess("Health Resource Deleted");
            }
        }

        StateHasChanged();
    }

    /// <inheritdoc />
    public override Task SetParametersAsync(ParameterView parameters)
    {
        // Later parameter sets from the parent are ignored entirely, including a changed Encounter
        // or PatientId.
        if (parametersSet) return Task.CompletedTask;
        parametersSet = true;
        return base.SetParametersAsync(parameters);
    }

    /// <summary>
    /// Returns the current Encounter, with its latest row version, to the caller as the Ok result.
    /// </summary>
    private void OkClicked() => dlgRef?.Close(ModalResult.Ok(Encounter));
}
