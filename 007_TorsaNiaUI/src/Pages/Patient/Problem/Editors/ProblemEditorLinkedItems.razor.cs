/*
 * Shows the items linked to one patient problem (encounters, medications, outside medications,
 * labs and radiology results) in a DevExpress grid, with a read-only note and a details viewer for
 * the selected row. OnInitializedAsync calls LoadData, which fetches the view-permission
 * preferences and the linked rows, and then selects the first row. When a row is selected, the
 * details pane renders, through a DynamicComponent, the viewer that matches the row's type, or an
 * alert if the preference for that type denies access. DoAdd opens the finder for a type, links
 * what was picked, reloads the rows and selects the new link. The edit and delete buttons in each
 * row change the note or remove the link.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Encounter.Charting;
using TorsaNia.UI.Pages.Patient.Lab;
using TorsaNia.UI.Pages.Patient.Radiology;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Problem.Editors;

public class ProblemEditorLinkedItems : CyvirenSelectableGridBase<ProblemLinkedItemViewModel>
{
    /// <summary>
    /// Added as a valueless attribute on every element and header markup that this component emits.
    /// </summary>
    private const string ScopeAttribute = "b-wtp2ul9h9s";

    [Parameter]
    public int? PatientId { get; set; }
    [Parameter]
    public int? PatientProblemId { get; set; }
    [Parameter]
    public bool ReadOnly { get; set; }

    [Inject]
    private FinderDialogSvc FinderDlgSvc { get; set; }

    [Inject]
    private IMessageSvc MsgSvc { get; set; }

    [Inject]
    private IPatientProblemRepo ProblemRepo { get; set; }

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    [Inject]
    private IProblemLinkedItemViewRepo LinkedItemRepo { get; set; }

    PrefDictionary Prefs { get; set; }

    /// <summary>
    /// The render tree is built by hand, so each call site keeps a fixed sequence number, and
    /// Blazor's diffing relies on these numbers staying constant. Any new call needs a number that
    /// no other call uses.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // A null or empty Items list skips the whole grid layout and falls through to the "No
        // Associated Items" alert at the end.
        if (Items?.Count > 0)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "linked-items-grid");
            // The layout is an outer div that holds a top section (the grid plus a Notes group)
            // and a Details group. The three CloseElement calls near the end close the scroll div,
            // the Details group and the outer div, in that order.
            builder.AddAttribute(2, ScopeAttribute);

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "top-section");
            builder.AddAttribute(5, ScopeAttribute);

            builder.OpenComponent<DxGrid>(6);
            builder.AddAttribute(7, "Data", Items);
            // The key field name is fixed to the view model's UniqueId property. GetUniqueId
            // further down is a separate override for the base class.
            builder.AddAttribute(8, "KeyFieldName", "UniqueId");
            builder.AddAttribute(9, "style", "max-height: 100%");
            builder.AddAttribute(10, "ShowAllRows", true);
            builder.AddAttribute(11, "AllowSelectRowByClick", true);
            builder.AddAttribute(12, "TextWrapEnabled", false);
            builder.AddAttribute(13, "SelectedDataItem", SelectedItem);
            // Row clicks go to the base class's SetSelectedDataItem, which updates SelectedItem
            // and so drives the Notes and Details panes below.
            builder.AddAttribute(14, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, SetSelectedDataItem));
            builder.AddAttribute(15, "Columns", (RenderFragment)BuildColumns);
            builder.AddComponentReferenceCapture(49, value => GridRef = (DxGrid)value);
            builder.CloseComponent();

            builder.OpenElement(51, "div");
            builder.AddAttribute(52, "class", "dxbl-group");
            builder.AddAttribute(53, ScopeAttribute);
            builder.AddMarkupContent(54, $"<div class=\"dxbl-group-header\" {ScopeAttribute}>Notes</div>");

            // After initialization SelectedItem is a blank model rather than null, so the memo
            // renders even before the user picks a row, showing that model's note.
            if (SelectedItem != null)
            {
                builder.OpenComponent<CyvirenMemo>(55);
                builder.AddAttribute(56, "Text", SelectedItem.Note);
                builder.AddAttribute(57, "CssClass", "h-100");
                builder.AddAttribute(58, "ReadOnly", true);
                builder.CloseComponent();
            }

            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(60, "div");
            builder.AddAttribute(61, "class", "dxbl-group h-100");
            builder.AddAttribute(62, ScopeAttribute);
            builder.AddMarkupContent(63, $"<div class=\"dxbl-group-header\" {ScopeAttribute}>Details</div>");

            builder.OpenElement(64, "div");
            builder.AddAttribute(65, "class", "overflow-auto h-100");
            builder.AddAttribute(66, ScopeAttribute);

            // A blank selection has no LinkedItemId, so the details pane stays empty until a real
            // row is selected.
            if (SelectedItem?.LinkedItemId != null)
            {
                // Prefs is only read here, and rows only exist after LoadData has set Prefs inside
                // the same callback, so Prefs is populated whenever this branch runs.
                if (CanViewDetails(SelectedItem))
                {
                    builder.OpenComponent<DynamicComponent>(67);
                    builder.AddAttribute(68, "Type", GetDetailsComp(SelectedItem));
                    builder.AddAttribute(69, "Parameters", (IDictionary<string, object>)GetDetailsCompParams(SelectedItem));
                    builder.CloseComponent();
                }
                else
                {
                    builder.OpenComponent<CyvirenAlert>(70);
                    builder.AddAttribute(71, "CssClass", "mt-1");
                    builder.AddAttribute(72, "Message", "You don't have permission to view " + GetDetailsTypeName(SelectedItem));
                    builder.CloseComponent();
                }
            }

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            return;
        }

        builder.OpenElement(73, "div");
        builder.AddAttribute(74, ScopeAttribute);
        builder.OpenComponent<CyvirenAlert>(75);
        builder.AddAttribute(76, "CssClass", "mt-1");
        builder.AddAttribute(77, "Message", "No Associated Items");
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Builds three columns: an actions column, a description column, and a date column sorted
    /// newest first by default, which matches the order LoadData already applies.
    /// </summary>
    private void BuildColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxGridDataColumn>(16);
        builder.AddAttribute(17, "Width", "4rem");
        // In read-only mode the edit and delete buttons stay in the tree, but their column is
        // hidden.
        builder.AddAttribute(18, "Visible", !ReadOnly);
        builder.AddAttribute(19, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)BuildActionsCell);
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(37);
        builder.AddAttribute(38, "MinWidth", 220);
        builder.AddAttribute(39, "FieldName", "Description");
        builder.AddAttribute(40, "Caption", CyvirenComponentBase.CaptionFor(typeof(ProblemLinkedItemViewModel), "Description"));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(42);
        builder.AddAttribute(43, "Width", "90");
        builder.AddAttribute(44, "FieldName", "LinkedItemDate");
        builder.AddAttribute(45, "Caption", CyvirenComponentBase.CaptionFor(typeof(ProblemLinkedItemViewModel), "LinkedItemDate"));
        builder.AddAttribute(46, "DisplayFormat", "MM/dd/yyyy");
        builder.AddAttribute(47, "SortIndex", 0);
        builder.AddAttribute(48, "SortOrder", GridColumnSortOrder.Descending);
        builder.CloseComponent();
    }

    /// <summary>
    /// Each row gets its own fragment that captures the row context. The buttons cast DataItem with
    /// "as", so a row of another type would pass null to DoEdit or Delete.
    /// </summary>
    private RenderFragment BuildActionsCell(GridDataColumnCellDisplayTemplateContext context) => builder =>
    {
        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "d-flex justify-content-evenly");
        builder.AddAttribute(22, ScopeAttribute);

        builder.OpenComponent<DxButton>(23);
        builder.AddAttribute(24, "IconCssClass", "oi oi-pencil ");
        builder.AddAttribute(25, "RenderStyleMode", ButtonRenderStyleMode.Text);
        builder.AddAttribute(26, "SizeMode", (SizeMode?)SizeMode.Small);
        builder.AddAttribute(27, "Click", EventCallback.Factory.Create<MouseEventArgs>(this,
            (Func<MouseEventArgs, Task>)(_ => DoEdit(context.DataItem as ProblemLinkedItemViewModel))));
        builder.AddAttribute(28, "aria-label", "view-button");
        builder.CloseComponent();

        builder.OpenComponent<DxButton>(30);
        builder.AddAttribute(31, "IconCssClass", "oi oi-trash");
        builder.AddAttribute(32, "RenderStyleMode", ButtonRenderStyleMode.Text);
        builder.AddAttribute(33, "SizeMode", (SizeMode?)SizeMode.Small);
        builder.AddAttribute(34, "Click", EventCallback.Factory.Create<MouseEventArgs>(this,
            (Func<MouseEventArgs, Task>)(_ => Delete(context.DataItem as ProblemLinkedItemViewModel))));
        builder.AddAttribute(35, "aria-label", "delete-button");
        builder.CloseComponent();

        builder.CloseElement();
    };

    /// <summary>
    /// Returns the linked item's own id only, without its type.
    /// </summary>
    protected override int? GetUniqueId(ProblemLinkedItemViewModel item)
    {
        return item.LinkedItemId;
    }

    /// <summary>
    /// Blazor renders once at the first await. At that point Items is the empty list set here, so
    /// the first frame shows the "no items" alert instead of throwing on a null list.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        SelectedItem = new ProblemLinkedItemViewModel();
        Items = new List<ProblemLinkedItemViewModel>();

        await LoadData();

        // LoadData sorts rows by LinkedItemDate descending, so the first row selected here is the
        // most recent linked item.
        if (Items.Any())
            await SetSelectedDataItem(Items.FirstOrDefault());
    }

    /// <summary>
    /// ShowAndInvoke wraps the fetches in the processing indicator. The five preferences requested
    /// are exactly the ones CanViewDetails checks, one per linked item type.
    /// </summary>
    public override async Task LoadData()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            Prefs = (await PrefRepo.GetMany(PrefName.ChartNoteView, PrefName.MedicationView,
                PrefName.PatientOutsideMedicationView, PrefName.PatientLabResultView, PrefName.PatientRadiologyResultView)).Result;

            // With no PatientProblemId, Items keeps its previous contents, which after
            // OnInitializedAsync or ClearData is an empty list.
            if (PatientProblemId != null)
            {
                var byProbResult = await LinkedItemRepo.GetForProblemId(PatientProblemId.Value);
                Items = byProbResult.Result.OrderByDescending(x => x.LinkedItemDate).ToList();
            }
        });

        StateHasChanged();
    }

    /// <summary>
    /// Matches on both type and id, because the same id can occur under different linked item
    /// types. If nothing matches, the current selection is left as it is.
    /// </summary>
    public async Task SetSelection(ProblemLinkedItemType type, int id)
    {
        var item = Items.Find(x => x.LinkedItemType == type && x.LinkedItemId.Value == id);

        if (item == null)
            return;

        await SetSelectedDataItem(item);
        
        StateHasChanged();
    }

    /// <summary>
    /// Resets state without calling StateHasChanged, so the screen only changes on the caller's
    /// next render.
    /// </summary>
    public void ClearData()
    {
        SelectedItem = new ProblemLinkedItemViewModel();
        Items = new List<ProblemLinkedItemViewModel>();
    }

    /// <summary>
    /// PatientId must be set before this is called, because every branch reads PatientId.Value for
    /// the finder. Any type outside the four handled branches throws.
    /// </summary>
    public async Task DoAdd(ProblemLinkedItemType type, int patProblemId)
    {
        if (type == ProblemLinkedItemType.Medication)
        {
            // The exclusion list passed to the finder takes in both in-house and outside
            // medications, so neither kind can be picked twice.
            var result = await FinderDlgSvc.ShowMedicationFinderDlg(PatientId.Value, true, false,
                Items.Where(x => x.LinkedItemType is ProblemLinkedItemType.Medication or ProblemLinkedItemType.OutsideMedication)
                    .Select(x => x.LinkedItemId)
                    .ToList());

            if (result == null)
                return;

            // The finder returns both kinds of medication in one list. They are split by
            // IsOutsideMed into two LinkItems calls, because each call carries a single
            // LinkedItemType. For example, picking med 5 and outside med 9 sends [5] as Medication
            // and [9] as OutsideMedication.
            var medIds = result.Where(x => !x.IsOutsideMed).Select(x => x.MedicationId.Value).ToList();
            var outMedIds = result.Where(x => x.IsOutsideMed).Select(x => x.MedicationId.Value).ToList();

            if (medIds.Any())
            {
                // Unlike the other branches, this one does not check the LinkItems results before
                // showing the success message.
                await ProblemRepo.LinkItems(new AddProblemLinkedItemsModel
                {
                    PatientProblemId = patProblemId,
                    LinkedItemType = ProblemLinkedItemType.Medication,
                    IdsToLink = medIds
                });
            }

            if (outMedIds.Any())
            {
                await ProblemRepo.LinkItems(new AddProblemLinkedItemsModel
                {
                    PatientProblemId = patProblemId,
                    LinkedItemType = ProblemLinkedItemType.OutsideMedication,
                    IdsToLink = outMedIds
                });
            }

            MsgSvc.ShowSuccess($"{type.GetEnumDescription()} linked to Patient Problem", "Success");
            await LoadData();

            // Only an in-house medication is selected after the reload. If the user picked only
            // outside medications, no selection follows, since the lookup would use the Medication
            // type anyway.
            if (medIds.Any())
            {
                await SetSelection(type, medIds.First());
            }
        }
        else if(type == ProblemLinkedItemType.Encounter)
        {
            var result = await FinderDlgSvc.ShowEncounterFinderDlg(PatientId.Value, false, false, 
                Items.Where(x => x.LinkedItemType == type).Select(x => x.LinkedItemId).ToList());

            if (result == null)
                return;

            var addModel = new AddProblemLinkedItemsModel
            {
                PatientProblemId = patProblemId,
                LinkedItemType = type,
                IdsToLink = result.Select(x => x.EncounterId.Value).ToList()
            };

            var linkResult = await ProblemRepo.LinkItems(addModel);

            // A null result or a failed result stops before the reload, so the grid keeps showing
            // the links as they were before the call.
            if (linkResult?.Success != true)
                return;

            MsgSvc.ShowSuccess($"{type.GetEnumDescription()} linked to Patient Problem", "Success");
            await LoadData();

            if (addModel.IdsToLink?.Any() == true)
            {
                // Selects the first id sent to LinkItems after the reload. SetSelection returns
                // quietly if that row is not among the reloaded items.
                await SetSelection(type, addModel.IdsToLink.First());
            }
        }
        else if (type == ProblemLinkedItemType.Lab)
        {
            var result = await FinderDlgSvc.ShowLabFinderDlg(PatientId.Value, Items.Where(x => x.LinkedItemType == type)
                .Select(x => x.LinkedItemId).ToList());

            if (result == null)
                return;

            var addModel = new AddProblemLinkedItemsModel
            {
                PatientProblemId = patProblemId,
                LinkedItemType = type,
                IdsToLink = result.Select(x => x.LabId.Value).ToList()
            };

            var linkResult = await ProblemRepo.LinkItems(addModel);

            // Same flow as the encounter branch: the finder excludes labs already linked, and
            // nothing is reloaded when linking fails.
            if (linkResult?.Success != true)
                return;

            MsgSvc.ShowSuccess($"{type.GetEnumDescription()} linked to Patient Problem", "Success");
            await LoadData();

            if (addModel.IdsToLink?.Any() == true)
            {
                await SetSelection(type, addModel.IdsToLink.First());
            }
        }
        else if (type == ProblemLinkedItemType.Radiology)
        {
            var result = await FinderDlgSvc.ShowRadiologyFinderDlg(PatientId.Value, Items.Where(x => x.LinkedItemType == type)
                .Select(x => x.LinkedItemId).ToList());

            if (result == null)
                return;

            var addModel = new AddProblemLinkedItemsModel
            {
                PatientProblemId = patProblemId,
                LinkedItemType = type,
                IdsToLink = result.Select(x => x.RadiologyId.Value).ToList()
            };

            var linkResult = await ProblemRepo.LinkItems(addModel);

            // Same flow as the lab branch, applied to radiology results keyed by RadiologyId.
            if (linkResult?.Success != true)
                return;

            MsgSvc.ShowSuccess($"{type.GetEnumDescription()} linked to Patient Problem", "Success");
            await LoadData();

            if (addModel.IdsToLink?.Any() == true)
            {
                await SetSelection(type, addModel.IdsToLink.First());
            }
        }
        else
        {
            throw new Exception($"unknown type: {type}");
        }
    }

    private async Task DoEdit(ProblemLinkedItemViewModel item)
    {
        // The dialog receives a JSON clone, so edits made in the dialog do not touch the grid row
        // unless the dialog returns a result.
        var parameters = new Dictionary<string, object>
        {
            { "LinkedItem", Code.Json.JsonHelper.Clone(item) }
        };

        var result = await DlgSvc.ShowDlg<LinkedItemEditorDlg, ProblemLinkedItemViewModel>($"Patient Problem {item.FriendlyName} Editor", parameters, ModalDlgSizes.Small);

        if (result == null)
            return;

        // Only the note is copied back onto the row object in place. Other fields changed in the
        // dialog are not applied here.
        item.Note = result.Note;
    }

    /// <summary>
    /// Only a Cancel result aborts the removal; any other dialog result goes ahead. The return
    /// value is the repository's Success flag, or false when the user cancels.
    /// </summary>
    private async Task<bool> Delete(ProblemLinkedItemViewModel item)
    {
        var message = $"Are you sure you wish to unassociate this {SelectedItem.FriendlyName} with this {PatientProblemModelBase.FriendlyName}?";
        var result = await DlgSvc.ShowConfirmation(message, false, ConfirmLabels.YesNo);

        if (result == DialogResult.Cancel)
            return false;

        return await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // The grid is updated only after the removal succeeds; on failure the list and the
            // selection stay unchanged.
            var res = await LinkedItemRepo.Remove(item);

            if (res.Success)
            {
                // The base class's UpdateItemsAndSelectionAfterDelete handles removing the row and
                // moving the selection.
                await UpdateItemsAndSelectionAfterDelete(item);
            }

            return res.Success;
        });
    }

    /// <summary>
    /// Each linked item type maps to one view preference from the set LoadData fetched. A type
    /// without a mapping throws ArgumentOutOfRangeException during render.
    /// </summary>
    private bool CanViewDetails(ProblemLinkedItemViewModel item)
    {
        return item.LinkedItemType switch
        {
            ProblemLinkedItemType.Encounter => Prefs.GetAccessPref(PrefName.ChartNoteView),
            ProblemLinkedItemType.Medication => Prefs.GetAccessPref(PrefName.MedicationView),
            ProblemLinkedItemType.OutsideMedication => Prefs.GetAccessPref(PrefName.PatientOutsideMedicationView),
            ProblemLinkedItemType.Lab => Prefs.GetAccessPref(PrefName.PatientLabResultView),
            ProblemLinkedItemType.Radiology => Prefs.GetAccessPref(PrefName.PatientRadiologyResultView),
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    /// <summary>
    /// Gives the plural label used in the permission-denied alert, for example "You don't have
    /// permission to view Patient Lab Results".
    /// </summary>
    private string GetDetailsTypeName(ProblemLinkedItemViewModel item)
    {
        return item.LinkedItemType switch
        {
            ProblemLinkedItemType.Encounter => "Encounter Chart Notes",
            ProblemLinkedItemType.Medication => "Patient Medications",
            ProblemLinkedItemType.OutsideMedication => "Patient Outside Medications",
            ProblemLinkedItemType.Lab => "Patient Lab Results",
            ProblemLinkedItemType.Radiology => "Patient Radiology Results",
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    /// <summary>
    /// Picks the viewer component type for the details pane. Both medication kinds use their own
    /// viewer but get the same "MedicationId" parameter name.
    /// </summary>
    private Type GetDetailsComp(ProblemLinkedItemViewModel item)
    {
        return item.LinkedItemType switch
        {
            ProblemLinkedItemType.Encounter => typeof(ChartNoteViewer),
            ProblemLinkedItemType.Medication => typeof(ProblemMedicationViewer),
            ProblemLinkedItemType.OutsideMedication => typeof(ProblemOutsideMedViewer),
            ProblemLinkedItemType.Lab => typeof(LabResultsList),
            ProblemLinkedItemType.Radiology => typeof(RadiologyResultList),
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    /// <summary>
    /// Parameter names must match the viewer components' parameter names for DynamicComponent to
    /// bind them. The lab and radiology lists also get HideActions so their action buttons do not
    /// appear inside this pane.
    /// </summary>
    private Dictionary<string, object> GetDetailsCompParams(ProblemLinkedItemViewModel item)
    {
        // A missing id yields an empty dictionary instead of null, although the render path only
        // calls this method once LinkedItemId is set.
        if (item.LinkedItemId == null)
            return new Dictionary<string, object>();

        // An unknown type returns null here instead of throwing, but during render CanViewDetails
        // would already have thrown for that type.
        return item.LinkedItemType switch
        {
            ProblemLinkedItemType.Encounter => new Dictionary<string, object> { { "EncounterId", item.LinkedItemId } },
            ProblemLinkedItemType.Medication => new Dictionary<string, object> { { "MedicationId", item.LinkedItemId } },
            ProblemLinkedItemType.OutsideMedication => new Dictionary<string, object> { { "MedicationId", item.LinkedItemId } },
            ProblemLinkedItemType.Lab => new Dictionary<string, object> { { "LabId", item.LinkedItemId }, { "HideActions", true} },
            ProblemLinkedItemType.Radiology => new Dictionary<string, object> { { "RadiologyId", item.LinkedItemId }, { "HideActions", true } },
            _ => null
        };
    }
}
