/*
 * Shows one patient's eligibility records as a hand-built DevExpress grid, or an alert when there
 * are none. Loading rows is left to the parent through OnLoadData, and the grid only renders the
 * Items held by the selectable-grid base. On startup the component reads the entity preferences
 * and whether the current user is an administrator. Those values switch the View/Edit, Delete and
 * Audit menu items on or off in every row. Creating or editing opens PatientEligibilityEditDlg and
 * passes any saved model up through EligibilitySaved. Clicking a name raises EligibilitySelected,
 * and deleting confirms through ProcessDelete.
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
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared;
using System;
using System.Linq;

namespace TorsaNia.UI.Pages.Patient.Eligibility;


public class PatientEligiblityList : CyvirenSelectableGridBase<PatientEligibilityViewModel>
{
    #region Injected Services and Repos

    [Inject] private ICachedLookupRepo LookupRepo { get; set; }
    [Inject] private IAuditSvc AuditSvc { get; set; }
    [Inject] private ICurrentUserRepo CurrUserRepo { get; set; }
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }
    [Inject] private IPatientEligibilityRepo PatEligibilityRepo { get; set; }
    [Inject] private IPatientEligibilityViewRepo EligibilityViewRepo { get; set; }
    [Inject] private IGuarantorRepo GuarantorRepo { get; set; }

    #endregion Injected Services and Repos

    #region Parameters

    [Parameter]
    public int? PatientId { get; set; }

    [Parameter]
    public EventCallback<PatientEligibilityViewModel> EligibilitySelected { get; set; }

    [Parameter]
    public EventCallback<PatientEligibilityModel> EligibilitySaved { get; set; }

    [Parameter]
    public DateTime? EligibilityDate { get; set; }

    [Parameter]
    public EventCallback OnLoadData { get; set; }
    #endregion Parameters

    [Parameter]
    public bool HideSelectLink { get; set; } = false;
    [Parameter]
    public bool ShowActiveEligibilities { get; set; } = true;
    #region Properties
    /// <summary>
    /// Loaded in OnInitializedAsync and read by ActionsCell for the CanView, CanDelete and CanAudit
    /// flags of each row's menu.
    /// </summary>
    EntityPrefDictionary prefs;
    /// <summary>
    /// Audit is enabled only when this flag and prefs.CanAudit are both true.
    /// </summary>
    bool currUserIsAdmin;
    /// <summary>
    /// Passed to CaptionFor so the date column captions come from the view model's metadata rather
    /// than literal text.
    /// </summary>
    Type t = typeof(PatientEligibilityViewModel);
    #endregion Properties

    /// <summary>
    /// Blazor diffs the tree by sequence number, so each number here must stay fixed and unique.
    /// Don't renumber or reuse them when adding parameters.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The null-conditional test treats a null Items the same as an empty one, so both fall
        // through to the alert.
        if (Items?.Any() == true)
        {
            builder.OpenComponent<DxGrid>(0);
            builder.AddComponentParameter(1, "Data", Items);
            builder.AddComponentParameter(2, "AllowSort", false);
            builder.AddComponentParameter(3, "AllowSelectRowByClick", true);
            builder.AddComponentParameter(4, "PageSize", PageSize);
            builder.AddComponentParameter(5, "PageIndex", GridPageIndex);
            // Page changes go through the base class handler, which keeps GridPageIndex as the
            // bound value.
            builder.AddComponentParameter(6, "PageIndexChanged",
                EventCallback.Factory.Create<int>(this, SetPageIndexAndClearSelection));
            builder.AddComponentParameter(7, "SelectedDataItem", SelectedItem);
            builder.AddComponentParameter(8, "SelectedDataItemChanged",
                EventCallback.Factory.Create<object>(this, v => SetSelectedDataItem(v)));
            // Must name the same property that GetUniqueId returns, so grid selection and
            // base-class selection agree on row identity.
            builder.AddComponentParameter(9, "KeyFieldName", "PatientEligibilityId");
            builder.AddAttribute(10, "Columns", (RenderFragment)BuildColumns);
            builder.AddComponentReferenceCapture(76, value => GridRef = (DxGrid)value);
            builder.CloseComponent();
            return;
        }

        // The alert text follows ShowActiveEligibilities. For example, when it is false, an empty
        // list reads "No Inactive Eligibilities".
        builder.OpenElement(77, "div");
        builder.OpenComponent<CyvirenAlert>(78);
        builder.AddComponentParameter(79, "CssClass", "mt-3");
        builder.AddComponentParameter(80, "Message",
            ShowActiveEligibilities ? "No Active Eligibilities" : "No Inactive Eligibilities");
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Defines the columns left to right: the actions menu, then name, effective date, expiration
    /// date, note and plan.
    /// </summary>
    void BuildColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxGridCommandColumn>(11);
        builder.AddComponentParameter(12, "Caption", "Actions");
        builder.AddComponentParameter(13, "Width", "8em");
        builder.AddComponentParameter(14, "ShowInColumnChooser", false);
        builder.AddComponentParameter(15, "NewButtonVisible", false);
        builder.AddAttribute(16, "CellDisplayTemplate",
            (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)ActionsCell);
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(42);
        builder.AddComponentParameter(43, "FieldName", "EligName");
        builder.AddComponentParameter(44, "Caption", "Name");
        // AllowSort is false, so SortIndex only sets the fixed order. Rows are ordered by name
        // first (index 0) and by effective date second (index 1).
        builder.AddComponentParameter(45, "SortIndex", 0);
        builder.AddComponentParameter(46, "SortMode", GridColumnSortMode.Custom);
        builder.AddComponentParameter(47, "MinWidth", 150);
        builder.AddAttribute(48, "CellDisplayTemplate",
            (RenderFragment<GridDataColumnCellDisplayTemplateContext>)NameCell);
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(56);
        builder.AddComponentParameter(57, "FieldName", "EffectiveDate");
        builder.AddComponentParameter(58, "Caption", CyvirenComponentBase.CaptionFor(t, "EffectiveDate"));
        builder.AddComponentParameter(59, "DisplayFormat", "MM/dd/yyyy");
        builder.AddComponentParameter(60, "MinWidth", 100);
        builder.AddComponentParameter(61, "SortIndex", 1);
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(63);
        builder.AddComponentParameter(64, "FieldName", "ExpirationDate");
        builder.AddComponentParameter(65, "Caption", CyvirenComponentBase.CaptionFor(t, "ExpirationDate"));
        builder.AddComponentParameter(66, "DisplayFormat", "MM/dd/yyyy");
        builder.AddComponentParameter(67, "MinWidth", 120);
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(69);
        builder.AddComponentParameter(70, "FieldName", "EligNote");
        builder.AddComponentParameter(71, "Caption", "Note");
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(73);
        builder.AddComponentParameter(74, "FieldName", "PlanName");
        builder.AddComponentParameter(75, "Caption", "Plan");
        builder.CloseComponent();
    }

    /// <summary>
    /// Each row gets a small drop-down whose menu callbacks capture that row's view model.
    /// </summary>
    RenderFragment ActionsCell(GridCommandColumnCellDisplayTemplateContext context) => builder =>
    {
        // Rows whose data item is not a PatientEligibilityViewModel render nothing in this cell.
        if (context.DataItem is not PatientEligibilityViewModel eligibility)
            return;

        builder.OpenElement(17, "div");
        builder.AddAttribute(18, "class", "h-100 d-flex align-items-center w-auto");
        builder.OpenComponent<CyvirenDropDownButton>(19);
        builder.AddComponentParameter(20, "Text", "Actions");
        builder.AddComponentParameter(21, "SizeMode", SizeMode.Small);
        builder.AddAttribute(22, "ChildContent", (RenderFragment)(menu =>
        {
            menu.OpenComponent<DxContextMenuItem>(23);
            menu.AddComponentParameter(24, "IconCssClass", "oi oi-pencil ");
            menu.AddComponentParameter(25, "Text", "View/Edit");
            menu.AddComponentParameter(26, "Click",
                EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => EditPatientEligibility(eligibility)));
            menu.AddComponentParameter(27, "Enabled", prefs.CanView);
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(29);
            menu.AddComponentParameter(30, "IconCssClass", "oi oi-trash");
            menu.AddComponentParameter(31, "Text", "Delete");
            menu.AddComponentParameter(32, "Click",
                EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DeletePatientEligibility(eligibility)));
            menu.AddComponentParameter(33, "Enabled", prefs.CanDelete);
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(35);
            menu.AddComponentParameter(36, "Text", "Audit");
            menu.AddComponentParameter(37, "IconCssClass", "hi hi-audit");
            // The audit entry requires both the administrator flag from the current user and the
            // audit preference.
            menu.AddComponentParameter(38, "Enabled", currUserIsAdmin && prefs.CanAudit);
            menu.AddComponentParameter(39, "Click",
                EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAudit(eligibility.PatientEligibilityId.Value)));
            // BeginGroup draws a separator, setting Audit apart from the edit and delete items.
            menu.AddComponentParameter(40, "BeginGroup", true);
            menu.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    };

    /// <summary>
    /// Renders the name either as plain text or as a link that reports the selection to the parent.
    /// </summary>
    RenderFragment NameCell(GridDataColumnCellDisplayTemplateContext context) => builder =>
    {
        if (context.DataItem is not PatientEligibilityViewModel eligibility)
            return;

        // With HideSelectLink set, the name is plain text and EligibilitySelected is never raised
        // from this grid.
        if (HideSelectLink)
        {
            builder.OpenElement(49, "div");
            builder.AddContent(50, eligibility.EligName);
            builder.CloseElement();
            return;
        }

        builder.OpenComponent<CyvirenNavLink>(51);
        builder.AddComponentParameter(52, "DoClick",
            EventCallback.Factory.Create<MouseEventArgs>(this, () => EligibilitySelected.InvokeAsync(eligibility)));
        builder.AddAttribute(53, "ChildContent", (RenderFragment)(link => link.AddContent(54, eligibility.EligName)));
        builder.CloseComponent();
    };

    /// <summary>
    /// Supplies the key the base class uses to track and restore the selected row. A null item
    /// yields a null key.
    /// </summary>
    protected override int? GetUniqueId(PatientEligibilityViewModel item)
    {
        if (item == default)
            return default;

        return item.PatientEligibilityId;
    }

    /// <summary>
    /// ShowAndInvoke wraps both lookups, so the preference and user requests run in sequence inside
    /// one processing call.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            prefs = (await PrefRepo.ForEntity(PatientEligibilityModelBase.EntityName)).Result;
            var userResponse = await CurrUserRepo.GetFullModel();
            // A null IsAdministrator is treated as false, which leaves the audit item disabled.
            currUserIsAdmin = userResponse.Result.IsAdministrator.GetValueOrDefault();
        });
    }

    public async Task DoNew()
    {
        await ShowEditDlg();
    }

    /// <summary>
    /// The component keeps no data source of its own. Reloading only raises OnLoadData, and the
    /// parent is expected to refresh Items.
    /// </summary>
    public override async Task LoadData()
    {
        await OnLoadData.InvokeAsync();
    }

    /// <summary>
    /// Lets a parent select a row by its PatientEligibilityId, for example after a save, through
    /// the base-class selection reset.
    /// </summary>
    public async Task SetSelectedEligibilityById( int id)
    {
        await base.ClearSelectionAndSetSelectedId(id);
    }
    async Task EditPatientEligibility(PatientEligibilityViewModel model)
    {
        // Rows without a PatientEligibilityId are ignored, so the editor never opens for an
        // unsaved row.
        if (model?.PatientEligibilityId.HasValue == true)
        {
            await ShowEditDlg(model.PatientEligibilityId);
        }
    }

    /// <summary>
    /// DoNew calls this without an id, so the dialog receives a null PatientEligibilityId. Edit
    /// passes the row's id instead.
    /// </summary>
    async Task ShowEditDlg(int? editId = null)
    {
        var parameters = new Dictionary<string, object>
        {
            { nameof(PatientEligibilityEditDlg.PatientId),PatientId },
             { nameof(PatientEligibilityEditDlg.PatientEligibilityId), editId }
        };
        var addEligibility = await DlgSvc.ShowDlg<PatientEligibilityEditDlg, PatientEligibilityModel>(
             "Patient Eligibility Editor", parameters, ModalDlgSizes.Medium);

        // When ShowDlg returns null, EligibilitySaved is not raised and the parent's data stays as
        // it was.
        if (addEligibility != null)
        {
            await EligibilitySaved.InvokeAsync(addEligibility);
        }
    }

    async Task DeletePatientEligibility(PatientEligibilityViewModel model)
    {
        var message = "Are you sure you want to delete this Patient Eligibility?";
        // The plan check runs only when the row references an eligibility. Otherwise the default
        // confirmation text is used.
        if (model.EligibilityId.HasValue)
        {
            // The lambda captures message, so the text set inside it is the one ProcessDelete
            // shows below.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var eligibilityResponse = await LookupRepo.FullModel<EligibilityModel>(model.EligibilityId.Value);

                // A non-null PlanId on the looked-up eligibility switches the prompt to the plan
                // warning.
                if (eligibilityResponse.Result.PlanId != null)
                {
                    message = "This Eligibility is associated with a Plan. Are you sure you want to delete it?";
                }
            });


        }
     // ProcessDelete receives the repo's Delete delegate, the row id and the chosen confirmation
     // message.
     await this.ProcessDelete(PatEligibilityRepo.Delete, model.PatientEligibilityId.Value, message);
    }

    Task DoAudit(int refId)
    {
       // The first argument names the entity whose audits are fetched, and the last is the title
       // shown to the user.
       return AuditSvc.ShowEntityAudits("PatientEligibility", refId, "Patient Eligibility");
    }

   
    
}
