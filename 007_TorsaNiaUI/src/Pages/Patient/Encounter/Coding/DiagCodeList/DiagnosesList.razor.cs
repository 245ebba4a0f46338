/*
 * Shows the current encounter's diagnoses as a list. Each row has a checkbox, an icon, a
 * description and a menu button, and one context menu is shared by every row. Clicking a row's
 * menu button stores that row in selectedDiagnosis before the menu opens, and every menu action
 * then works on that stored diagnosis. Checkboxes link or unlink a diagnosis to the clinical code
 * set through UpdateSelection, which also loads the diagnoses already linked to that code.
 * Permissions are read once from preferences at initialization. The component re-renders on the
 * encounter service's change event and unsubscribes in Dispose.
 */
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Patient.Problem.Editors;

using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Controls.Editors;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList;

public class DiagnosesList : PhsComponentBase, IDisposable
{
    [Inject] private IDialogSvc DlgSvc { get; set; }
    [Inject] private IMessageSvc MsgSvc { get; set; }
    [Inject] private IPatientProblemRepo ProblemRepo { get; set; }
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }
    [Inject] private IDiagnosisRepo DiagRepo { get; set; }
    [Inject] private ILogger<DiagCodeList> Logger { get; set; }
    /// <summary>
    /// Encounter below is null while this cascading service is missing.
    /// </summary>
    [CascadingParameter] private IEncounterSvc EncounterSvc { get; set; }

    /// <summary>
    /// Set only by UpdateSelection; while it is null every row checkbox is disabled and
    /// OnCheckedChanged does nothing.
    /// </summary>
    private IAppliedClinicalCode selectedClinicalCode;
    private EncounterModel Encounter => EncounterSvc?.Encounter;

    private bool DisableMoveUp => DiagIndex == 0;
    /// <summary>
    /// With three diagnoses the last index is 2, so Move Down is disabled for the diagnosis at
    /// index 2.
    /// </summary>
    private bool DisableMoveDown => DiagIndex == Diagnoses.Count() - 1;

    private DxContextMenu ContextMenu { get; set; }

    private bool canEdit = false;
    private bool canDelete = false;
    private bool canAddDiagProblem = false;

    private DiagnosisModel selectedDiagnosis;

    /// <summary>
    /// Rebuilt and re-sorted by EncounterSeq on every access, so index-based code sees the same
    /// order as the rendered rows.
    /// </summary>
    private List<DiagnosisModel> Diagnoses => Encounter?.Diagnoses.OrderBy(d => d.EncounterSeq).ToList();
    /// <summary>
    /// Yields -1 when selectedDiagnosis is null or its id is not found in the encounter.
    /// </summary>
    private int DiagIndex => Diagnoses
        .FindIndex(x => x.DiagnosisId == selectedDiagnosis?.DiagnosisId);

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Encounter is read here without a null check, so rendering expects the encounter to be
        // loaded.
        if (Encounter.Diagnoses.Any())
        {
            builder.OpenElement(0, "ul");
            // Sorted the same way as Diagnoses, so a row's position matches the index that
            // DiagIndex and the move actions use.
            foreach (DiagnosisModel diag in Encounter.Diagnoses.OrderBy(d => d.EncounterSeq))
            {
                builder.OpenElement(1, "li");
                builder.AddAttribute(2, "class", "mb-1");
                // Keying by DiagnosisId lets Blazor match rows by identity rather than position
                // when a reorder changes their order.
                builder.SetKey(diag.DiagnosisId);
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "d-grid align-items-center ");
                builder.AddAttribute(5, "style", "grid-template-columns: 5% 5% 80% 5%; column-gap: 0.5em;");

                builder.OpenComponent<PhsCheckBox<bool>>(6);
                builder.AddComponentParameter(7, "Checked", diag.Selected);
                // The lambda captures this iteration's diag, so each checkbox reports changes for
                // its own row.
                builder.AddComponentParameter(8, "CheckedChanged", EventCallback.Factory.Create<bool>(this, v => OnCheckedChanged(diag, v)));
                builder.AddComponentParameter(9, "Enabled", selectedClinicalCode != null);
                builder.CloseComponent();

                builder.OpenElement(10, "span");
                builder.AddAttribute(11, "class", "hi hi-diag");
                builder.CloseElement();

                builder.OpenElement(12, "div");
                builder.AddAttribute(13, "style", "text-overflow: ellipsis; overflow: hidden; white-space: nowrap;");
                builder.AddContent(14, FormatDescription(diag));
                builder.CloseElement();

                builder.OpenComponent<DxButton>(15);
                builder.AddComponentParameter(16, "IconCssClass", "oi oi-ellipses rotate-90");
                builder.AddComponentParameter(17, "RenderStyleMode", ButtonRenderStyleMode.Text);
                // Row menus stay enabled on a locked or finalized encounter only in addendum mode.
                builder.AddComponentParameter(18, "Enabled", !EncounterSvc.Encounter.IsLockedOrFinalized || EncounterSvc.AddendumMode);
                builder.AddComponentParameter(19, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, e =>
                {
                    // Recording the row first makes the shared menu's Enabled states and click
                    // handlers refer to this diagnosis.
                    selectedDiagnosis = diag;
                    return ContextMenu.ShowAsync(e);
                }));
                builder.AddComponentParameter(20, "aria-label", "item-menu-button");
                builder.CloseComponent();

                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }
        else
        {
            builder.AddMarkupContent(21, "<div>No Diagnoses</div>");
        }

        // Rendered even when the list is empty, and captured into ContextMenu so the row buttons
        // can show it at the click position.
        builder.OpenComponent<DxContextMenu>(22);
        builder.AddAttribute(23, "Items", (RenderFragment)(items =>
        {
            items.OpenComponent<DxContextMenuItem>(24);
            items.AddComponentParameter(25, "Enabled", !DisableMoveUp);
            items.AddComponentParameter(26, "Text", "Move Up");
            items.AddComponentParameter(27, "IconCssClass", "oi oi-arrow-top");
            items.AddComponentParameter(28, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, MoveUpAsync));
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(29);
            items.AddComponentParameter(30, "Enabled", !DisableMoveDown);
            items.AddComponentParameter(31, "Text", "Move Down");
            items.AddComponentParameter(32, "IconCssClass", "oi oi-arrow-bottom");
            items.AddComponentParameter(33, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, MoveDownAsync));
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(34);
            items.AddComponentParameter(35, "Enabled", canAddDiagProblem);
            items.AddComponentParameter(36, "Text", "Create Problem From Diagnosis");
            items.AddComponentParameter(37, "IconCssClass", "oi oi-flag");
            items.AddComponentParameter(38, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, CreateProblem));
            items.AddComponentParameter(39, "BeginGroup", true);
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(40);
            // A null code type falls back to the enum's default value, so Edit is enabled only
            // with edit permission and an explicit DSMFiveTen type.
            items.AddComponentParameter(41, "Enabled", canEdit && selectedDiagnosis.DiagnosticCodeType.GetValueOrDefault() == DiagnosticCodeType.DSMFiveTen);
            items.AddComponentParameter(42, "Text", "Edit");
            items.AddComponentParameter(43, "IconCssClass", "oi oi-pencil ");
            items.AddComponentParameter(44, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, EditDiagAsync));
            items.AddComponentParameter(45, "BeginGroup", true);
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(46);
            items.AddComponentParameter(47, "Enabled", canDelete);
            items.AddComponentParameter(48, "Text", "Delete");
            items.AddComponentParameter(49, "IconCssClass", "oi oi-trash");
            items.AddComponentParameter(50, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, DeleteDiag));
            items.CloseComponent();
        }));
        builder.AddComponentReferenceCapture(51, value => ContextMenu = (DxContextMenu)value);
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        // The subscription is made before the preference load is awaited, so encounter changes
        // during that load still trigger a re-render.
        EncounterSvc.EncounterChanged += EncounterChanged;

        PrefDictionary prefs = (await PrefRepo.GetMany(PrefName.DiagnosisAdd, PrefName.DiagnosisDelete,
            PrefName.ProblemListView, PrefName.PatientProblemView, PrefName.PatientProblemAdd, PrefName.PatientProblemEdit)).Result;
        canEdit = prefs.GetAccessPref(PrefName.DiagnosisAdd);
        canDelete = prefs.GetAccessPref(PrefName.DiagnosisDelete);
        // Creating a problem needs all four problem-related access preferences; any one missing
        // disables that menu item.
        canAddDiagProblem = prefs.GetAccessPref(PrefName.ProblemListView) && prefs.GetAccessPref(PrefName.PatientProblemView) &&
                            prefs.GetAccessPref(PrefName.PatientProblemAdd) && prefs.GetAccessPref(PrefName.PatientProblemEdit);
    }

    private string FormatDescription(DiagnosisModel diag)
    {
        // The short description wins when present. For example, Code "A1" with an empty
        // ShortDescription and Description "Foo" gives "A1 - Foo".
        string desc = string.IsNullOrEmpty(diag.ShortDescription) ? diag.Description : diag.ShortDescription;
        return $"{diag.Code} - {desc}";
    }

    /// <summary>
    /// The local Selected flag is set before the server call. Add carries the new checked state, so
    /// the same call both links and unlinks.
    /// </summary>
    private async void OnCheckedChanged(DiagnosisModel diag, bool val)
    {
        if (selectedClinicalCode != null)
        {
            diag.Selected = val;
            LinkDiagModel dto = new() { DiagnosisId = diag.DiagnosisId, ClinicalCodeId = selectedClinicalCode.Id, CodeType = selectedClinicalCode.CodeType, Add = val, EncounterId = Encounter?.EncounterId };
            await DiagRepo.LinkDiag(dto);
        }
    }

    /// <summary>
    /// Swaps sequence numbers with the previous row. For example, a selection at index 2 with seq 3
    /// becomes 2, and the row above it goes from 2 to 3. Nothing happens when the selected
    /// diagnosis has no sequence.
    /// </summary>
    private void MoveUpAsync()
    {
        if (selectedDiagnosis.EncounterSeq != null)
        {
            int idx = DiagIndex;
            List<DiagnosisModel> diags = Diagnoses;
            diags[idx].EncounterSeq--;
            diags[idx - 1].EncounterSeq++;

            // SaveReorder is started without being awaited.
            SaveReorder(diags);
        }
    }

    /// <summary>
    /// Mirror of MoveUpAsync: the selected row's sequence rises by one and the next row's falls by
    /// one.
    /// </summary>
    private void MoveDownAsync()
    {
        if (selectedDiagnosis.EncounterSeq != null)
        {
            int idx = DiagIndex;
            List<DiagnosisModel> diags = Diagnoses;
            diags[idx].EncounterSeq++;
            diags[idx + 1].EncounterSeq--;

            SaveReorder(diags);
        }
    }

    private async Task CreateProblem()
    {
        // Without a selected diagnosis or a patient id there is nothing to build a problem from.
        if (selectedDiagnosis == null || Encounter?.PatientId == null)
        {
            return;
        }

        // The server decides whether a new problem may be based on this code. A failed call also
        // ends in the warning below.
        RepoServiceResult<SingleValueResponse<bool>> okRes = await ProblemRepo.CanAddProblemForDiagCode(Encounter.PatientId.Value, selectedDiagnosis.Code);
        if (!okRes.Success || !okRes.Result.Value)
        {
            MsgSvc.ShowWarning("There is already a Problem based on this Diagnosis.", "Warning");
            return;
        }

        // Opens the problem editor for this patient and encounter, preset to the diagnosis's
        // diagnostic code and associated with the encounter.
        Dictionary<string, object> parameters = new();
        parameters.Add("PatientId", Encounter.PatientId);
        parameters.Add("Encounter", Encounter);
        parameters.Add("AssociateWithEncounter", true);
        parameters.Add("InitialDiagCodeId", selectedDiagnosis.DiagnosticCodeId);
        await DlgSvc.ShowDlg<PatientProblemEditor, PatientProblemModel>("Patient Problem Editor", parameters, ModalDlgSizes.XL);
    }

    private async Task SaveReorder(List<DiagnosisModel> diags)
    {
        ReorderDiagsModel dto = new();
        // Every diagnosis is sent with its current sequence, not just the two that were swapped.
        dto.Diagnoses = diags.Select(x => new ReorderDiagModel { DiagnosisId = x.DiagnosisId, EncounterSeq = x.EncounterSeq }).ToList();
        dto.EncounterNoteId = Encounter.EncounterNoteId;
        // The note's row version travels with the reorder so the command targets the note version
        // this list was built from.
        dto.EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion;
        await EncounterSvc.ProcessCommand(new ReorderDiagsCommand { Model = dto });
    }

    /// <summary>
    /// Diagnoses without a DiagnosticCodeId are skipped. The edit command receives a JSON clone
    /// rather than the instance shown in the list.
    /// </summary>
    private async void EditDiagAsync()
    {
        if (selectedDiagnosis.DiagnosticCodeId == null)
        {
            return;
        }
        DiagnosisModel clone = Code.Json.JsonHelper.Clone(selectedDiagnosis);
        await EncounterSvc.ProcessCommand(new EditDiagCommand { Diagnosis = clone });
    }

    /// <summary>
    /// Unlike edit, delete passes the listed instance itself.
    /// </summary>
    private async void DeleteDiag()
    {
        await EncounterSvc.ProcessCommand(new DeleteDiagCommand { Diagnosis = selectedDiagnosis });
    }

    /// <summary>
    /// Called with the chosen tree item. An applied clinical code with an id triggers a server
    /// lookup of the diagnosis ids linked to it; any other item clears the selection and every
    /// checkbox.
    /// </summary>
    public async Task UpdateSelection(IServicesOrdersTreeItem item)
    {
        if (item is IAppliedClinicalCode acc && acc.Id != null)
        {
            selectedClinicalCode = acc;
            GetLinkedDiagsModel dto = new() { CodeType = acc.CodeType, ClinicalCodeId = acc.Id.Value };
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                RepoServiceResult<List<int>> diags = await DiagRepo.GetLinkedDiagnoses(dto);
                Encounter.Diagnoses.ForEach(x =>
                {
                    if (x.DiagnosisId != null)
                    {
                        // If the lookup fails, every diagnosis with an id is unchecked. Diagnoses
                        // with a null id keep their previous Selected value.
                        x.Selected = diags.Success && diags.Result.Contains(x.DiagnosisId.Value);
                    }
                });
            });
        }
        else
        {
            selectedClinicalCode = null;
            Encounter.Diagnoses.ForEach(x =>
            {
                x.Selected = false;
            });
        }

        // Marshalled through InvokeAsync because this public method may be called from outside the
        // component's render context.
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Logs the encounter's diagnosis count and re-renders after any command processed by the
    /// encounter service.
    /// </summary>
    private async Task EncounterChanged(CommandBase command)
    {
        if (Encounter != null)
        {
            Logger.LogInformation(Encounter.Diagnoses.Count.ToString());
        }
        await InvokeAsync(StateHasChanged);
    }

    public void Dispose()
    {
        // Removing the handler stops the shared service from calling into this component after it
        // is disposed.
        EncounterSvc.EncounterChanged -= EncounterChanged;
    }
}
