/*
 * Lists one patient's plans, either active or inactive, in a DevExpress grid with a per-row menu
 * to view/edit, delete or audit a plan, and shows an alert when there are none. On initialization
 * it loads the plans (only when PatientId is set), then the entity preferences and the current
 * user's admin flag that enable the menu items. LoadData fetches view-model rows, orders them by
 * ActualPriority and then by name, and hands them to the base grid. New and edited plans go
 * through a shared dialog path, which resets the selection, reloads the rows and raises PlanSaved.
 * DoNew first makes sure the patient has a guarantor before opening that dialog.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Guarantor;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Guarantor;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Plan;

public class PatientPlanList : PhsSelectableGridBase<PatientPlanViewModel>
{
    [Inject] private IAuditSvc AuditSvc { get ; set; } = null!;
    [Inject] private ICurrentUserRepo CurrUserRepo { get ; set; } = null!;
    [Inject] private ICachedPrefRepo PrefRepo { get ; set; } = null!;
    /// <summary>
    /// Full editable plan models are fetched and deleted through this repo, while the grid rows
    /// come from PlanViewRepo.
    /// </summary>
    [Inject] private IPatientPlanRepo PatPlanRepo { get ; set; } = null!;
    [Inject] private IPatientPlanViewRepo PlanViewRepo { get ; set; } = null!;
    [Inject] private IGuarantorRepo GuarantorRepo { get ; set; } = null!;

    /// <summary>
    /// Picks which plans LoadData requests and which empty-list message is shown.
    /// </summary>
    [Parameter] public bool ShowActivePlans { get; set; } = true;
    /// <summary>
    /// When null, OnInitializedAsync skips loading; LoadData and DoNew call .Value on it, so they
    /// need it set.
    /// </summary>
    [Parameter] public int? PatientId { get; set; }
    [Parameter] public EventCallback<PatientPlanViewModel> PlanSelected { get; set; }
    [Parameter] public EventCallback<PatientPlanModel> PlanSaved { get; set; }
    [Parameter] public DateTime? PlanDate { get; set; }
    /// <summary>
    /// When true, the Name column shows plain text instead of a link that raises PlanSelected.
    /// </summary>
    [Parameter] public bool HideSelectLink { get; set; }

    /// <summary>
    /// Combined with prefs.CanAudit, so only administrators with audit permission get an enabled
    /// Audit item.
    /// </summary>
    private bool currUserIsAdmin;
    /// <summary>
    /// Per-entity permissions, assigned in OnInitializedAsync, that the action menu reads to enable
    /// View/Edit, Delete and Audit.
    /// </summary>
    private EntityPrefDictionary prefs = null!;
    /// <summary>
    /// Handed to CaptionFor so that each column caption is looked up against the view-model type.
    /// </summary>
    private Type t = typeof(PatientPlanViewModel);

    /// <summary>
    /// The tree is built by hand, so every sequence number must stay fixed for its call site; the
    /// grid is emitted only when Items has at least one row, otherwise a PhsAlert is.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (Items != null && Items.Any())
        {
            builder.OpenComponent<DxGrid>(0);
            builder.AddComponentParameter(1, nameof(DxGrid.Data), Items);
            builder.AddComponentParameter(2, nameof(DxGrid.AllowSort), false);
            builder.AddComponentParameter(3, nameof(DxGrid.AllowSelectRowByClick), true);
            builder.AddComponentParameter(4, nameof(DxGrid.PageSize), PageSize);
            builder.AddComponentParameter(5, nameof(DxGrid.PageIndex), GridPageIndex);
            // Paging goes through the base class's SetPageIndexAndClearSelection rather than
            // setting the index directly.
            builder.AddComponentParameter(6, nameof(DxGrid.PageIndexChanged),
                EventCallback.Factory.Create<int>(this, new Func<int, Task>(SetPageIndexAndClearSelection)));
            builder.AddComponentParameter(7, nameof(DxGrid.SelectedDataItem), SelectedItem);
            builder.AddComponentParameter(8, nameof(DxGrid.SelectedDataItemChanged),
                EventCallback.Factory.Create<object>(this, new Func<object, Task>(v => SetSelectedDataItem(v))));
            // Only columns whose SortMode is Custom reach this handler, which here means Name and
            // Priority.
            builder.AddComponentParameter(9, nameof(DxGrid.CustomSort), new Action<GridCustomSortEventArgs>(OnCustomSort));
            // Rows are keyed by PatientPlanId, the same value GetUniqueId returns for selection.
            builder.AddComponentParameter(10, nameof(DxGrid.KeyFieldName), nameof(PatientPlanViewModel.PatientPlanId));
            builder.AddAttribute(11, nameof(DxGrid.Columns), (RenderFragment)(columns =>
            {
                columns.OpenComponent<DxGridCommandColumn>(12);
                columns.AddComponentParameter(13, nameof(DxGridCommandColumn.Caption), "Actions");
                columns.AddComponentParameter(14, nameof(DxGridCommandColumn.Width), "8em");
                columns.AddComponentParameter(15, nameof(DxGridCommandColumn.ShowInColumnChooser), false);
                columns.AddComponentParameter(16, nameof(DxGridCommandColumn.NewButtonVisible), false);
                columns.AddAttribute(17, nameof(DxGridCommandColumn.CellDisplayTemplate),
                    (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(context => cell =>
                    {
                        // Cells whose item is not a PatientPlanViewModel render nothing.
                        if (context.DataItem is PatientPlanViewModel plan)
                        {
                            cell.OpenElement(18, "div");
                            cell.AddAttribute(19, "class", "h-100 d-flex align-items-center w-auto");
                            cell.OpenComponent<PhsDropDownButton>(20);
                            cell.AddComponentParameter(21, "Text", "Actions");
                            cell.AddComponentParameter(22, "SizeMode", SizeMode.Small);
                            cell.AddAttribute(23, "ChildContent", (RenderFragment)(menu =>
                            {
                                menu.OpenComponent<DxContextMenuItem>(24);
                                menu.AddComponentParameter(25, nameof(DxContextMenuItem.IconCssClass), "oi oi-pencil ");
                                menu.AddComponentParameter(26, nameof(DxContextMenuItem.Text), "View/Edit");
                                menu.AddComponentParameter(27, nameof(DxContextMenuItem.Click),
                                    EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, new Func<Task>(() => EditPatientPlan(plan))));
                                // The click loads the full plan through EditPatientPlan before the
                                // dialog opens.
                                menu.AddComponentParameter(28, nameof(DxContextMenuItem.Enabled), prefs.CanView);
                                menu.CloseComponent();

                                menu.OpenComponent<DxContextMenuItem>(30);
                                menu.AddComponentParameter(31, nameof(DxContextMenuItem.IconCssClass), "oi oi-trash");
                                menu.AddComponentParameter(32, nameof(DxContextMenuItem.Text), "Delete");
                                menu.AddComponentParameter(33, nameof(DxContextMenuItem.Click),
                                    EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, new Func<Task>(() => DeletePatientPlan(plan))));
                                menu.AddComponentParameter(34, nameof(DxContextMenuItem.Enabled), prefs.CanDelete);
                                menu.CloseComponent();

                                menu.OpenComponent<DxContextMenuItem>(36);
                                menu.AddComponentParameter(37, nameof(DxContextMenuItem.Text), "Audit");
                                menu.AddComponentParameter(38, nameof(DxContextMenuItem.IconCssClass), "hi hi-audit");
                                // Both conditions must hold, so a non-admin never gets the item
                                // even when the preference allows auditing.
                                menu.AddComponentParameter(39, nameof(DxContextMenuItem.Enabled), currUserIsAdmin && prefs.CanAudit);
                                menu.AddComponentParameter(40, nameof(DxContextMenuItem.Click),
                                    EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, new Func<Task>(() => DoAudit(plan.PatientPlanId!.Value))));
                                // Begins a new group, which sets Audit apart from the edit and
                                // delete items.
                                menu.AddComponentParameter(41, nameof(DxContextMenuItem.BeginGroup), true);
                                menu.CloseComponent();
                            }));
                            cell.CloseComponent();
                            cell.CloseElement();
                        }
                    }));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(43);
                columns.AddComponentParameter(44, nameof(DxGridDataColumn.FieldName), nameof(PatientPlanViewModel.Name));
                columns.AddComponentParameter(45, nameof(DxGridDataColumn.Caption), PhsComponentBase.CaptionFor(t, nameof(PatientPlanViewModel.Name)));
                // With Priority at SortIndex 0, the grid orders by priority first and by Name
                // second, matching the order LoadData already applies; AllowSort is false, so
                // users cannot change it.
                columns.AddComponentParameter(46, nameof(DxGridDataColumn.SortIndex), 1);
                columns.AddComponentParameter(47, nameof(DxGridDataColumn.SortMode), GridColumnSortMode.Custom);
                columns.AddComponentParameter(48, nameof(DxGridDataColumn.MinWidth), 150);
                columns.AddAttribute(49, nameof(DxGridDataColumn.CellDisplayTemplate),
                    (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
                    {
                        if (c.DataItem is PatientPlanViewModel plan)
                        {
                            // Returns early, so a plain div replaces the selectable link.
                            if (HideSelectLink)
                            {
                                cell.OpenElement(50, "div");
                                cell.AddContent(51, plan.Name);
                                cell.CloseElement();
                                return;
                            }
                            cell.OpenComponent<PhsNavLink>(52);
                            cell.AddComponentParameter(53, "DoClick",
                                EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => PlanSelected.InvokeAsync(plan))));
                            cell.AddAttribute(54, "ChildContent", (RenderFragment)(link =>
                            {
                                link.AddContent(55, plan.Name);
                            }));
                            cell.CloseComponent();
                        }
                    }));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(57);
                columns.AddComponentParameter(58, nameof(DxGridDataColumn.FieldName), nameof(PatientPlanViewModel.PlanType));
                columns.AddComponentParameter(59, nameof(DxGridDataColumn.Caption), PhsComponentBase.CaptionFor(t, nameof(PatientPlanViewModel.PlanType)));
                columns.AddComponentParameter(60, nameof(DxGridDataColumn.MinWidth), 100);
                columns.AddAttribute(61, nameof(DxGridDataColumn.CellDisplayTemplate),
                    (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
                    {
                        if (c.DataItem is PatientPlanViewModel plan)
                        {
                            cell.OpenElement(62, "div");
                            // The enum is shown through its description text rather than its raw
                            // member name.
                            cell.AddContent(63, EnumHelper.GetEnumDescription((Enum)plan.PlanType));
                            cell.CloseElement();
                        }
                    }));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(65);
                // No display template, so the guarantor name is shown as stored.
                columns.AddComponentParameter(66, nameof(DxGridDataColumn.Caption), PhsComponentBase.CaptionFor(t, nameof(PatientPlanViewModel.GuarantorName)));
                columns.AddComponentParameter(67, nameof(DxGridDataColumn.FieldName), nameof(PatientPlanViewModel.GuarantorName));
                columns.AddComponentParameter(68, nameof(DxGridDataColumn.MinWidth), 100);
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(70);
                columns.AddComponentParameter(71, nameof(DxGridDataColumn.FieldName), nameof(PatientPlanViewModel.GuarantorRelationship));
                columns.AddComponentParameter(72, nameof(DxGridDataColumn.Caption), "Relationship");
                columns.AddComponentParameter(73, nameof(DxGridDataColumn.MinWidth), 100);
                columns.AddAttribute(74, nameof(DxGridDataColumn.CellDisplayTemplate),
                    (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
                    {
                        if (c.DataItem is PatientPlanViewModel plan)
                        {
                            cell.OpenElement(75, "div");
                            cell.AddContent(76, EnumHelper.GetEnumDescription((Enum)plan.GuarantorRelationship));
                            cell.CloseElement();
                        }
                    }));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(78);
                columns.AddComponentParameter(79, nameof(DxGridDataColumn.FieldName), nameof(PatientPlanViewModel.EffectiveDate));
                columns.AddComponentParameter(80, nameof(DxGridDataColumn.Caption), PhsComponentBase.CaptionFor(t, nameof(PatientPlanViewModel.EffectiveDate)));
                // Both date columns use a month/day/year display format.
                columns.AddComponentParameter(81, nameof(DxGridDataColumn.DisplayFormat), "MM/dd/yyyy");
                columns.AddComponentParameter(82, nameof(DxGridDataColumn.MinWidth), 100);
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(84);
                columns.AddComponentParameter(85, nameof(DxGridDataColumn.FieldName), nameof(PatientPlanViewModel.ExpirationDate));
                columns.AddComponentParameter(86, nameof(DxGridDataColumn.Caption), PhsComponentBase.CaptionFor(t, nameof(PatientPlanViewModel.ExpirationDate)));
                columns.AddComponentParameter(87, nameof(DxGridDataColumn.DisplayFormat), "MM/dd/yyyy");
                columns.AddComponentParameter(88, nameof(DxGridDataColumn.MinWidth), 120);
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(90);
                // Column shows the HasNote value directly, with no template.
                columns.AddComponentParameter(91, nameof(DxGridDataColumn.FieldName), nameof(PatientPlanViewModel.HasNote));
                columns.AddComponentParameter(92, nameof(DxGridDataColumn.Caption), "Note");
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(94);
                columns.AddComponentParameter(95, nameof(DxGridDataColumn.Caption), "Patient ID");
                columns.AddComponentParameter(96, nameof(DxGridDataColumn.FieldName), nameof(PatientPlanViewModel.PatientInsid));
                columns.AddComponentParameter(97, nameof(DxGridDataColumn.Width), "5rem");
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(99);
                columns.AddComponentParameter(100, nameof(DxGridDataColumn.FieldName), nameof(PatientPlanViewModel.InsuredInsid));
                columns.AddComponentParameter(101, nameof(DxGridDataColumn.Caption), "Insured ID");
                columns.AddComponentParameter(102, nameof(DxGridDataColumn.Width), "5rem");
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(104);
                columns.AddComponentParameter(105, nameof(DxGridDataColumn.Caption), PhsComponentBase.CaptionFor(t, nameof(PatientPlanViewModel.GroupNumber)));
                columns.AddComponentParameter(106, nameof(DxGridDataColumn.FieldName), nameof(PatientPlanViewModel.GroupNumber));
                columns.AddComponentParameter(107, nameof(DxGridDataColumn.Width), "6rem");
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(109);
                columns.AddComponentParameter(110, nameof(DxGridDataColumn.FieldName), nameof(PatientPlanViewModel.Priority));
                columns.AddComponentParameter(111, nameof(DxGridDataColumn.Caption), PhsComponentBase.CaptionFor(t, nameof(PatientPlanViewModel.Priority)));
                // Primary sort key; the comparison itself is done by OnCustomSort using
                // ActualPriority, not the displayed Priority value.
                columns.AddComponentParameter(112, nameof(DxGridDataColumn.SortIndex), 0);
                columns.AddComponentParameter(113, nameof(DxGridDataColumn.SortMode), GridColumnSortMode.Custom);
                columns.AddComponentParameter(114, nameof(DxGridDataColumn.MinWidth), 100);
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(116);
                columns.AddComponentParameter(117, nameof(DxGridDataColumn.FieldName), nameof(PatientPlanViewModel.CoverageType));
                columns.AddComponentParameter(118, nameof(DxGridDataColumn.Caption), PhsComponentBase.CaptionFor(t, nameof(PatientPlanViewModel.CoverageType)));
                columns.AddComponentParameter(119, nameof(DxGridDataColumn.TextAlignment), GridTextAlignment.Left);
                columns.AddComponentParameter(120, nameof(DxGridDataColumn.MinWidth), 120);
                columns.AddAttribute(121, nameof(DxGridDataColumn.CellDisplayTemplate),
                    (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
                    {
                        // Unlike the other templates, this one has no type guard; it uses `as`
                        // with a null-conditional access instead.
                        var plan = c.DataItem as PatientPlanViewModel;
                        cell.OpenElement(122, "div");
                        cell.AddContent(123, EnumHelper.GetEnumDescription((Enum)plan?.CoverageType!));
                        cell.CloseElement();
                    }));
                columns.CloseComponent();
            }));
            // Stores the grid instance in the base class's GridRef.
            builder.AddComponentReferenceCapture(124, value => GridRef = (DxGrid)value);
            builder.CloseComponent();
            return;
        }

        builder.OpenElement(125, "div");
        builder.OpenComponent<PhsAlert>(126);
        builder.AddComponentParameter(127, "CssClass", "mt-3");
        // The message follows ShowActivePlans, so the inactive view says "No Inactive Plans".
        builder.AddComponentParameter(128, "Message", ShowActivePlans ? "No Active Plans" : "No Inactive Plans");
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Gives the base class a row identity for selection; a null item yields null.
    /// </summary>
    protected override int? GetUniqueId(PatientPlanViewModel? item)
    {
        return item?.PatientPlanId;
    }

    /// <summary>
    /// All startup work runs inside ProcessingSvc.ShowAndInvoke, in order: plans, then preferences,
    /// then the user.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            if (PatientId != null)
            {
                await LoadData();
            }
            // Result! assumes the preference lookup succeeded; the action menu reads these values.
            prefs = (await PrefRepo.ForEntity(PatientPlanModel.EntityName)).Result!;
            var userResponse = await CurrUserRepo.GetFullModel();
            // A null IsAdministrator counts as false.
            currUserIsAdmin = userResponse.Result!.IsAdministrator.GetValueOrDefault();
        });
    }

    /// <summary>
    /// Compares rows for the two Custom-sorted columns and marks them handled so the grid's default
    /// comparison is not used.
    /// </summary>
    private void OnCustomSort(GridCustomSortEventArgs e)
    {
        if (e.FieldName == nameof(PatientPlanViewModel.Priority))
        {
            e.Handled = true;
            // Priority is ranked by ActualPriority; for 1 vs 2 the result is -1, while for equal
            // values, or when either side is null, e.Result is left untouched.
            decimal? p1 = (e.DataItem1 as PatientPlanViewModel)?.ActualPriority;
            decimal? p2 = (e.DataItem2 as PatientPlanViewModel)?.ActualPriority;
            if (p1 > p2 && p1 != null && p2 != null)
            {
                e.Result = 1;
            }
            else if (p1 < p2 && p1 != null && p2 != null)
            {
                e.Result = -1;
            }
        }
        // A separate check rather than an else, so each field name is tested independently.
        if (e.FieldName == nameof(PatientPlanViewModel.Name)) {
            e.Handled = true;
            // Names are compared as strings with Comparer.Default, which is culture-sensitive;
            // Convert.ToString turns a null value into an empty string.
            e.Result = System.Collections.Comparer.Default.Compare(Convert.ToString(e.Value1), Convert.ToString(e.Value2));
        }
    }

    public override async Task LoadData()
    {
        // the call to the view repo should already return the list appropriately sorted, but
        // just in case something changes, do a redundant sort here
        var response = await PlanViewRepo.GetPlans(new PatientPlanViewSearchArgs
        {
            PatientId = PatientId!.Value,
            Active = ShowActivePlans
        });
        // Result! assumes the search returned a list.
        var plans = response.Result!;
        // Orders ascending by ActualPriority and breaks ties with an ordinal name comparison:
        // priorities 1 "B", 2 "A", 1 "A" become 1 "A", 1 "B", 2 "A". Ordinal comparison puts
        // uppercase before lowercase.
        plans.Sort((x, y) =>
        {
            if (x.ActualPriority > y.ActualPriority)
            {
                return 1;
            }
            
            if (x.ActualPriority < y.ActualPriority)
            {
                return -1;
            }

            return string.CompareOrdinal(x.Name, y.Name);
        });
        // The sorted list goes to the base class, which becomes the grid's Items.
        await SetItems(plans);
    }

    /// <summary>
    /// Opens the plan editor for a new plan, but first offers to create a guarantor when the
    /// patient has none; a guarantor added this way is preset on the new plan.
    /// </summary>
    public async Task DoNew()
    {
        GuarantorModel? addedGuarantor = null;
        var hasAnyResponse = await GuarantorRepo.HasAny(PatientId!.Value);
        // Result!.Value assumes HasAny returned a value.
        if (hasAnyResponse.Result!.Value == false)
        {
            var confirmResult = await DlgSvc.ShowConfirmation("This patient has no guarantors. Would you like to add a guarantor?", false, ConfirmLabels.YesNo, "Confirm");
            // Only DialogResult.Cancel stops here; any other result goes on to the guarantor
            // dialog.
            if (confirmResult == DialogResult.Cancel)
            {
                return;
            }
            // The guarantor dialog gets the patient id both directly and on a new GuarantorModel
            // it edits.
            var modalParams = new Dictionary<string, object>
            {
                { nameof(GuarantorEditDlg.PatientId), PatientId },
                { nameof(GuarantorEditDlg.Guarantor), new GuarantorModel
                    {
                        PatientId = PatientId
                    }
                },
            };
            addedGuarantor = await DlgSvc.ShowDlg<GuarantorEditDlg, GuarantorModel>("Guarantor Editor", modalParams, ModalDlgSizes.Medium);
            // A null result means no guarantor was saved, so no plan editor opens.
            if (addedGuarantor == null)
            {
                return;
            }
        }

        var model = new PatientPlanModel
        {
            PatientId = PatientId,
            GuarantorId = addedGuarantor?.GuarantorId
        };
        await ShowEditDlg(model);
    }

    /// <summary>
    /// Public entry point that lets a parent select a row by plan id through the base class.
    /// </summary>
    public async Task SetSelectedPlanById(int id)
    {
        await ClearSelectionAndSetSelectedId(id);
    }

    /// <summary>
    /// Grid rows are view models, so the full PatientPlanModel is fetched before editing; a null
    /// model or id does nothing.
    /// </summary>
    private async Task EditPatientPlan(PatientPlanViewModel model)
    {
        if (model?.PatientPlanId != null)
        {
            var planResponse = await PatPlanRepo.Get(model.PatientPlanId.Value);
            var plan = planResponse.Result!;
            await ShowEditDlg(plan);
        }
    }

    /// <summary>
    /// Shared by DoNew and EditPatientPlan; a null dialog result means nothing was saved, and the
    /// list is left as is.
    /// </summary>
    private async Task ShowEditDlg(PatientPlanModel model)
    {
        var modalParams = new Dictionary<string, object>
        {
            { nameof(PatientPlanEditDlg.PlanModel), model }
        };
        var res = await DlgSvc.ShowDlg<PatientPlanEditDlg, PatientPlanModel>("Patient Plan Editor", modalParams, ModalDlgSizes.Medium);

        if (res != null)
        {
            // we need to clear the selected items because of some weird caching thing where the grid doesn't refresh
            // the data and cached models are shown, which has caused grids to be disabled and other strange behaviors
            // clearing the selected items first fixes it
            await ClearSelectionAndSetSelectedId(res.PatientPlanId!.Value);
            // Reloads after reselecting so the saved plan's new values appear in the grid.
            await LoadData();
            // Raised last, after the grid has refreshed, and carries the saved model from the
            // dialog.
            await PlanSaved.InvokeAsync(res);
        }
    }

    private async Task DeletePatientPlan(PatientPlanViewModel model)
    {
        // The repo's Delete method, the plan id and the confirmation text are passed to the base
        // class's ProcessDelete.
        await ProcessDelete(PatPlanRepo.Delete, model.PatientPlanId!.Value,
            "Are you sure you want to delete this Patient Plan?");
    }

    private Task DoAudit(int refId)
    {
        // Audits are looked up by the entity key "PatientPlan" and the plan id, with "Patient
        // Plan" as the display title.
        return AuditSvc.ShowEntityAudits("PatientPlan", refId, "Patient Plan");
    }
}
