/*
 * Shows one patient's immunization-related records as a two-level tree: category rows from the
 * ImmListType values, with immunizations, titers, incidences, exemptions, exposures and TB entries
 * under them, and optionally the patient's additional demographic fields. A change of PatientId in
 * SetParametersAsync starts LoadData, which reads preferences and the patient package, rebuilds
 * listItems and then appends the demographic rows. The loadVersion counter lets a newer load
 * discard results from an older one that finishes later. BuildRenderTree builds the DevExpress
 * tree list by hand, and demographic rows are edited inline and saved straight back through the
 * demographics repository.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Patient.AdditionalDemographics;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Immunization;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Immunizations;
public class PatientImmInfoList : CyvirenComponentBase
{
    /// <summary>
    /// Set by the reference capture in BuildRenderTree, so it is null until the tree has rendered
    /// once; EditRow and the demographic command links depend on it.
    /// </summary>
    private DxTreeList treeList;
    /// <summary>
    /// Starts empty and is replaced only when the layout preference holds JSON; SetupAddlDemoNodes
    /// reads its captions.
    /// </summary>
    private AddDemoForm layoutForm = new AddDemoForm();

    [Inject]
    private IDialogSvc DlgSvc { get; set; }

    [Inject]
    private IMessageSvc MsgSvc { get; set; }

    [Inject]
    private ICurrentUserRepo CurrUserRepo { get; set; }

    [Inject]
    private IPatientAddlDemoRepo PatientAddlDemoRepo { get; set; }

    [Inject]
    private ImmunizationListSvc HelperSvc { get; set; }

    [Inject]
    private IImmunizationRepo ImmRepo { get; set; }

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    #region Parameters

    [Parameter]
    public int? PatientId { get; set; }

    [Parameter]
    public bool ReadOnly { get; set; }

    [Parameter]
    public ImmListItemModel SelectedItem { get; set; }

    [Parameter]
    public EventCallback<ImmListItemModel> SelectedItemChanged { get; set; }

    #endregion Parameters

    #region Internal Variables

    /// <summary>
    /// Null until the first successful load, and replaced with a fresh list on each later
    /// successful load; the tree binds to it directly.
    /// </summary>
    List<ImmListItemModel> listItems;

    /// <summary>
    /// Saved back on every demographic edit or clear, and replaced with the saved copy whenever a
    /// save succeeds.
    /// </summary>
    protected PatientAddlDemoModel addlDemoModel;

    /// <summary>
    /// From pref - should we display the addl dems in the list
    /// </summary>
    protected bool displayAddDemo;

    //UI
    protected bool loading = false;
    /// <summary>
    /// Raised by each LoadData call; a load keeps its results only if the counter still equals the
    /// value it took at its start.
    /// </summary>
    private int loadVersion;
    /// <summary>
    /// Combined with the audit preference, so the Audit link is enabled only when both are true.
    /// </summary>
    protected bool currUserIsAdmin = false;

    //prefs
    protected bool canView, canDelete, canAudit;

    #endregion Internal Variables

    #region Public Methods

    protected override async Task OnInitializedAsync()
    {
        // Reads the three permission preferences once; they drive the Enabled state of the
        // View/Edit, Delete and Audit links.
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            //get prefs
            PrefDictionary prefDict = (await PrefRepo.GetMany(PrefName.PatientImmunizationView,
                PrefName.PatientImmunizationDelete, PrefName.PatientImmunizationAudit)).Result;

            canView = prefDict.GetBoolPref(PrefName.PatientImmunizationView);
            canDelete = prefDict.GetBoolPref(PrefName.PatientImmunizationDelete);
            canAudit = prefDict.GetBoolPref(PrefName.PatientImmunizationAudit);

            //used to enable the audit link
            var currUser = await CurrUserRepo.GetFullModel();
            // A null IsAdministrator counts as not an administrator.
            currUserIsAdmin = currUser.Result.IsAdministrator.GetValueOrDefault();
        });
    }

    /// <summary>
    /// Intercepts PatientId before the base class assigns it, so the comparison still sees the old
    /// value and a reload starts only when the patient really changes.
    /// </summary>
    public async override Task SetParametersAsync(ParameterView parameters)    {
        foreach(var paramValue in parameters)
        {            if (paramValue.Name == "PatientId")
            {                if ((int?)paramValue.Value != PatientId)
                {                    PatientId = (int?)paramValue.Value;
                    // The load runs alongside the rest of parameter setting; the version check
                    // inside LoadData keeps overlapping loads from mixing their rows.
                    LoadData();                }
            }
        }        await base.SetParametersAsync(parameters);
    }

    /// <summary>
    /// selectedKey is a UniqueId to select again after the rebuild; the reloads after view and
    /// delete pass none.
    /// </summary>
    public async Task LoadData(string selectedKey = null)
    {
        if (!PatientId.HasValue)
            return;

        // Example: load A takes version 1, then a patient change starts load B with version 2;
        // when A's data returns, 1 != 2, so A leaves listItems alone.
        int version = ++loadVersion;

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // While loading is true, an empty list shows nothing at all instead of the "No
            // Immunizations Found" alert.
            loading = true;

            //get pref for add demo
            PrefDictionary prefDict = (await PrefRepo.GetMany(PrefName.PatientImmDisplayAddlDemo, 
                PrefName.AddlDemoLayoutPA)).Result;

            displayAddDemo = prefDict.GetBoolPref(PrefName.PatientImmDisplayAddlDemo);
                       
            string jsonVal = prefDict.GetStringPref(PrefName.AddlDemoLayoutPA);
            // An empty preference keeps the previous layout rather than clearing it.
            if (!string.IsNullOrEmpty(jsonVal)) 
            {
                layoutForm = Code.Json.JsonHelper.Deserialize<AddDemoForm>(jsonVal);
            }            
            
            RepoServiceResult<PatientWPImmunizationsPackageModel> result = await ImmRepo.GetForPatient(PatientId.Value);

            // A failed or superseded fetch leaves the previous listItems, and so the shown tree,
            // unchanged.
            if (result.Success && version == loadVersion)
            {
                // Must come first because it creates the new list that every following step
                // appends to.
                SetupCategoryNodes();
                //immunizations
                result.Result.Immunizations.OrderBy(a=>a.DisplayText).ThenByDescending(a=>a.ImmunizationDate)
                   .ForEach(i => listItems.Add(new ImmListItemModel(i)));
                
                //titers
                result.Result.Titers.OrderBy(a => EnumHelper.GetEnumDescription(a.TargetDisease)).ThenByDescending(a=>a.TiterDate)
                   .ForEach(i => listItems.Add(new ImmListItemModel(i)));
                
                //incidences
                result.Result.DiseaseIncidences.OrderBy(a => EnumHelper.GetEnumDescription(a.TargetDisease))
                    .ThenByDescending(a=>a.IncidenceDate)
                   .ForEach(i => listItems.Add(new ImmListItemModel(i)));
                
                //exemptions
                result.Result.Exemptions.OrderBy(a => a.Disease).ThenByDescending(a=>a.CreateDate)
                   .ForEach(i => listItems.Add(new ImmListItemModel(i)));
                
                //Exposures
                result.Result.Exposures.OrderBy(a => EnumHelper.GetEnumDescription(a.ExposureType))
                    .ThenByDescending(e => e.ExposureDate)
                   .ForEach(i => listItems.Add(new ImmListItemModel(i)));
                
                //TBInfos
                result.Result.TBInfos.OrderBy(e => EnumHelper.GetEnumDescription(e.ImmTbInfoType))
                    .ThenByDescending(i => i.Date)
                   .ForEach(i => listItems.Add(new ImmListItemModel(i)));


                 // Demographic rows are appended last, after all record types.
                 await SetupAddlDemoNodes(result.Result.VisibleAddlDemoFieldNames);

                // Checked again because SetupAddlDemoNodes awaits, and a newer load could have
                // started meanwhile.
                if (version == loadVersion && !string.IsNullOrEmpty(selectedKey))
                {
                    // Keys are compared with the ones the rebuild just created; a key that no
                    // longer exists leaves the selection unchanged.
                    var selectedItem = listItems.FirstOrDefault(x => x.UniqueId == selectedKey);
                    if (selectedItem != null)
                        SelctedDataItem = selectedItem;
                }
            }

            loading = false;
        });

        // Called after the processing wrapper returns, so the tree or the alert reflects the final
        // loading flag.
        StateHasChanged();
    }

    /// <summary>
    /// Object-typed bridge between the tree list's SelectedDataItem and the typed SelectedItem
    /// parameter; setting it also notifies the parent.
    /// </summary>
    private object SelctedDataItem
    {
        get => SelectedItem;
        set
        {
            SelectedItem = (ImmListItemModel)value;
            // The callback is started but not awaited, so the setter returns before the parent
            // handles the new selection.
            SelectedItemChanged.InvokeAsync(SelectedItem);
        }
    }

    #endregion Public Methods

    #region Private Methods

    /// <summary>
    /// Adds one category row per ImmListType value in declaration order; record rows refer to these
    /// rows through ParentId.
    /// </summary>
    private void SetupCategoryNodes()
    {
        listItems = new List<ImmListItemModel>();

        Enum.GetValues<ImmListType>().ForEach(x => listItems.Add(new ImmListItemModel(x)));

        //remove_additional demographics node if pref is false
        if (!displayAddDemo)
        {
            // Removes the last category row, which relies on the additional-demographics value
            // being declared last in ImmListType.
            listItems.Remove(listItems.Last());
        }
    }

    /// <summary>
    /// Fetches the patient's demographic values and adds one editable row per visible field name
    /// under the additional-demographics category.
    /// </summary>
    private async Task SetupAddlDemoNodes(List<string> fieldNames)
    {
        if (!displayAddDemo)
            return;

        List<ImmListItemModel> toAdd = [];
        // Captured without being incremented, so it matches the version of the LoadData call that
        // invoked this method.
        int version = loadVersion;
        
        // null in for client manager - it provides the base (empty) model for us that says whats available and what
        // is empty/not set, loaded from db
        PatientAddlDemoModel model = PatientId == 0 ? new() : (await PatientAddlDemoRepo.Get(PatientId)).Result;
        // A newer load started while this one was fetching; its list and model take precedence.
        if (version != loadVersion)
            return;
        // Assigned only after the version check, so a superseded load cannot replace the model
        // that later edits save through.
        addlDemoModel = model;

        //setup nodes for each visible addl demo fields
        int i = 1;
        // One row per name, in the order the package lists them; a duplicated name gives two rows
        // for the same field.
        foreach (string name in fieldNames)
        {
            ImmListItemModel item = new()
            {
                ParentId = ImmListType.AddDemos.ToString(),
                AddlDemoFieldName = name
            };
            
            //get display text
            foreach (LayoutContainer cont in layoutForm.LayoutContainers)
            {
                // Set by the inner loop so the outer loop can stop at the first container holding
                // the field.
                bool BreakOutOfLoop = false;
                foreach (LayoutItemBase item2 in cont.Children)
                {
                    if (item2.PropertyName == name)
                    {
                        // A matching item with a null caption falls back to the raw field name;
                        // with no matching item the row's Name stays unset.
                        item.Name = item2.Caption ?? name;                        
                        BreakOutOfLoop = true;
                        break;
                    }
                }

                if (BreakOutOfLoop) { break; }
            }

            // Unset values show as an empty string, which the editors below treat as having no
            // value.
            item.DateValue = addlDemoModel.GetFormattedPropValue(name) ?? string.Empty;
            // Numbering follows the order of fieldNames before sorting, e.g. fields ["Weight",
            // "Allergy"] get AddDemos_1 and AddDemos_2, then Allergy is shown first.
            item.UniqueId = $"{ImmListType.AddDemos.ToString()}_{i++}";
            toAdd.Add(item);
        }

        // The demographic rows are sorted by display name and appended after the record rows
        // already in the list.
        toAdd.OrderBy(a => a.Name).ForEach(item => listItems.Add(item));
    }

    /// <summary>
    /// Opens the record through the helper service, then reloads unconditionally, since the record
    /// may have changed.
    /// </summary>
    private async Task DoView(ImmListItemModel item)
    {
        if (!PatientId.HasValue)
            return;

        await HelperSvc.DoView(item, PatientId.Value);

        //reload list
        await LoadData();
    }

    /// <summary>
    /// Reloads only when the helper reports that the delete went ahead.
    /// </summary>
    private async Task DoDelete(ImmListItemModel item)
    {
        if (await HelperSvc.DoDelete(item))
        {
            //reload list
            await LoadData();
        }
    }

    /// <summary>
    /// Only demographic rows can enter edit mode; editing starts on the visible row in the
    /// DateValue column.
    /// </summary>
    private async Task EditRow(TreeListDataColumnCellDisplayTemplateContext item)
    {
        if ( ((ImmListItemModel)item.DataItem).ParentId != ImmListType.AddDemos.ToString() )
            return;

        // Uses the tree list reference captured during rendering.
        await treeList.StartEditRowAsync(item.VisibleIndex, "DateValue");
    }

    /// <summary>
    /// Called by the tree list when an edited cell is committed; the edit model holds the new text
    /// and DataItem is the displayed row.
    /// </summary>
    private async Task SaveEdit(TreeListEditModelSavingEventArgs args)
    {
        // Non-demographic rows return without cancelling and without saving anything.
        if ( ((ImmListItemModel)args.DataItem).ParentId != ImmListType.AddDemos.ToString() )
            return;

        //apply changes to PatientAddlDemoModel
        addlDemoModel.SetPropValue(((ImmListItemModel)args.EditModel).DateValue, ((ImmListItemModel)args.EditModel).AddlDemoFieldName);

        //save via webapi
        RepoServiceResult<PatientAddlDemoModel> saveResult = await PatientAddlDemoRepo.Save(addlDemoModel);

        // On success the displayed value is taken from the server's copy, so formatting done by
        // the model is shown rather than the raw input.
        if (saveResult.Success)
        {
            //keep model up to date
            this.addlDemoModel = saveResult.Result;

            //update display list
            ((ImmListItemModel)args.DataItem).DateValue = this.addlDemoModel.GetFormattedPropValue(((ImmListItemModel)args.EditModel).AddlDemoFieldName);

            // The message uses the row's display name, e.g. "Allergy Updated.".
            MsgSvc.ShowSuccess($"{((ImmListItemModel)args.DataItem).Name} Updated.");
        }
        else
        {
            // Cancelling tells the tree list that the save did not go through.
            args.Cancel = true;
        }
    }

    /// <summary>
    /// Confirms, then saves the field as null; on success the row shows an empty value.
    /// </summary>
    private async Task ClearRow(TreeListDataColumnCellDisplayTemplateContext item)
    {
        // Any confirmation result other than Cancel counts as a go-ahead.
        bool confirmCanceled = await DlgSvc.ShowConfirmation($"Are you sure you want to clear the value for {((ImmListItemModel)item.DataItem).Name}?") == Code.Dialogs.DialogResult.Cancel;

        if (confirmCanceled)
            return;

        //apply changes to PatientAddlDemoModel
        addlDemoModel.SetPropValue(null, ((ImmListItemModel)item.DataItem).AddlDemoFieldName);

        //save via webapi
        RepoServiceResult<PatientAddlDemoModel> saveResult = await PatientAddlDemoRepo.Save(addlDemoModel);

        // A failed save shows no message and leaves the row's displayed value as it was.
        if (saveResult.Success)
        {
            //update display list
            ((ImmListItemModel)item.DataItem).DateValue = string.Empty;

            //keep model up to date
            this.addlDemoModel = saveResult.Result;

            MsgSvc.ShowSuccess($"{((ImmListItemModel)item.DataItem).Name} Updated.");
        }
    }

    /// <summary>
    /// Defers entirely to the helper service and does not reload the list.
    /// </summary>
    private async Task DoAudit(ImmListItemModel item)
    {
        //audit
        await HelperSvc.DoAudit(item);
    }

    #endregion Private Methods

    #region Layout

    /// <summary>
    /// Renders the tree when rows exist; otherwise it shows the empty-state alert, but only once
    /// loading has finished.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Null-conditional: a null list counts as empty.
        if (listItems?.Count > 0)
        {
            builder.OpenComponent<DxTreeList>(0);
            // Data is the flat list; the tree structure comes from the key and parent-key fields
            // set just after it.
            builder.AddComponentParameter(1, "Data", listItems);
            builder.AddComponentParameter(2, "KeyFieldName", "UniqueId");
            builder.AddComponentParameter(3, "ParentKeyFieldName", "ParentId");
            builder.AddComponentParameter(4, "ShowAllRows", true);
            // ReadOnly only disables row selection by click; the command links in the category
            // column are still rendered.
            builder.AddComponentParameter(5, "AllowSelectRowByClick", !ReadOnly);
            // Sorting is turned off so the order built in LoadData, with categories first and
            // records sorted within each type, is kept.
            builder.AddComponentParameter(6, "AllowSort", false);
            builder.AddComponentParameter(7, "AutoExpandAllNodes", true);
            // Cell editing, together with EditRow naming the DateValue column, keeps edits to that
            // single cell.
            builder.AddComponentParameter(8, "EditMode", TreeListEditMode.EditCell);
            builder.AddComponentParameter(9, "EditModelSaving", EventCallback.Factory.Create<TreeListEditModelSavingEventArgs>(this, SaveEdit));
            builder.AddComponentParameter(10, "SelectedDataItem", SelctedDataItem);
            // Routes selection changes through SelctedDataItem so that the parent receives them.
            builder.AddComponentParameter(11, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, (object value) => { SelctedDataItem = value; }));
            builder.AddComponentParameter(12, "Columns", (RenderFragment)BuildColumns);
            builder.AddComponentReferenceCapture(13, value => treeList = (DxTreeList)value);
            builder.CloseComponent();
            return;
        }

        if (!loading)
        {
            builder.OpenElement(14, "div");
            builder.OpenComponent<CyvirenAlert>(15);
            builder.AddComponentParameter(16, "Message", "No Immunizations Found");
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    /// <summary>
    /// Only DateValue leaves DataRowEditorVisible at its default, so it is the only column with an
    /// editor.
    /// </summary>
    private void BuildColumns(RenderTreeBuilder builder)
    {
        //category / commands
        builder.OpenComponent<DxTreeListDataColumn>(0);
        builder.AddComponentParameter(1, "FieldName", "ImmTypeText");
        builder.AddComponentParameter(2, "Width", "13rem");
        builder.AddComponentParameter(3, "Caption", "Category");
        builder.AddComponentParameter(4, "DataRowEditorVisible", false);
        // The category column holds either the command links or the category text, chosen in
        // BuildCategoryCell.
        builder.AddComponentParameter(5, "CellDisplayTemplate",
            (RenderFragment<TreeListDataColumnCellDisplayTemplateContext>)(context => cellBuilder => BuildCategoryCell(cellBuilder, context)));
        builder.CloseComponent();

        builder.OpenComponent<DxTreeListDataColumn>(6);
        builder.AddComponentParameter(7, "FieldName", "Name");
        builder.AddComponentParameter(8, "Width", "24rem");
        builder.AddComponentParameter(9, "Caption", "Name");
        builder.AddComponentParameter(10, "DataRowEditorVisible", false);
        builder.CloseComponent();

        //date / value - editable for addl demo rows
        builder.OpenComponent<DxTreeListDataColumn>(11);
        builder.AddComponentParameter(12, "FieldName", "DateValue");
        builder.AddComponentParameter(13, "Width", "12rem");
        builder.AddComponentParameter(14, "Caption", "Date / Value");
        // The editor for the Date / Value column is built per row by BuildDateValueEditor from the
        // field's layout type.
        builder.AddComponentParameter(15, "CellEditTemplate",
            (RenderFragment<TreeListDataColumnCellEditTemplateContext>)(context => cellBuilder => BuildDateValueEditor(cellBuilder, context)));
        builder.CloseComponent();

        builder.OpenComponent<DxTreeListDataColumn>(16);
        builder.AddComponentParameter(17, "FieldName", "OnSiteText");
        builder.AddComponentParameter(18, "Width", "8rem");
        builder.AddComponentParameter(19, "Caption", "On-Site");
        builder.AddComponentParameter(20, "DataRowEditorVisible", false);
        builder.CloseComponent();

        builder.OpenComponent<DxTreeListDataColumn>(21);
        builder.AddComponentParameter(22, "FieldName", "Description");
        builder.AddComponentParameter(23, "MinWidth", 600);
        builder.AddComponentParameter(24, "Caption", "Description");
        builder.AddComponentParameter(25, "DataRowEditorVisible", false);
        builder.CloseComponent();
    }

    /// <summary>
    /// Record rows have no ImmTypeText, category rows do, and demographic rows are recognised by
    /// their parent id.
    /// </summary>
    private void BuildCategoryCell(RenderTreeBuilder builder, TreeListDataColumnCellDisplayTemplateContext context)
    {
        if (context.DataItem is not ImmListItemModel item)
            return;

        bool isAddDemo = item.ParentId == ImmListType.AddDemos.ToString();

        if (string.IsNullOrEmpty(item.ImmTypeText) && !isAddDemo)
        {
            builder.OpenComponent<CommandContainer>(0);
            builder.AddComponentParameter(1, "Justify", CommandContainer.JustifyDirection.Center);
            builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(linkBuilder =>
            {
                // Each link's enabled state comes from the permission preferences read in
                // OnInitializedAsync.
                AddNavLink(linkBuilder, 0, () => DoView(item), canView, "View/Edit");
                AddNavLink(linkBuilder, 1, () => DoDelete(item), canDelete, "Delete");
                // Audit needs both the preference and an administrator.
                AddNavLink(linkBuilder, 2, () => DoAudit(item), canAudit && currUserIsAdmin, "Audit");
            }));
            builder.CloseComponent();
        }
        else if (isAddDemo)
        {
            builder.OpenComponent<CommandContainer>(3);
            builder.AddComponentParameter(4, "Justify", CommandContainer.JustifyDirection.Center);
            builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(linkBuilder =>
            {
                // Reads the edit state of this visible row from the tree list on each render,
                // switching between Save/Cancel and Edit/Clear.
                if (treeList.IsEditingRow(context.VisibleIndex))
                {
                    // Save and Cancel pass no enabled value, so they use the link's own default.
                    AddNavLink(linkBuilder, 0, () => treeList.SaveChangesAsync(), null, "Save");
                    AddNavLink(linkBuilder, 1, () => treeList.CancelEditAsync(), null, "Cancel");
                }
                else
                {
                    AddNavLink(linkBuilder, 2, () => EditRow(context), canView, "Edit");
                    // Clearing is gated by the delete permission.
                    AddNavLink(linkBuilder, 3, () => ClearRow(context), canDelete, "Clear");
                }
            }));
            builder.CloseComponent();
        }
        else
        {
            builder.AddContent(6, item.ImmTypeText);
        }
    }

    /// <summary>
    /// Picks an input control for the field from the layout item type that PatientAddlDemoModel
    /// maps its name to; every editor writes its result back as text into the edit model's
    /// DateValue.
    /// </summary>
    private void BuildDateValueEditor(RenderTreeBuilder builder, TreeListDataColumnCellEditTemplateContext context)
    {
        if (context.EditModel is not ImmListItemModel item)
            return;

        Type layoutType = PatientAddlDemoModel.GetLayoutItemType(item.AddlDemoFieldName);

        if (layoutType == typeof(TextLayoutItem) || layoutType == typeof(MemoLayoutItem))
        {
            // Text and memo fields start from the model's stored value rather than from the
            // formatted DateValue.
            builder.AddContent(0, DynamicControlHelper.GetDxTextBox(this, addlDemoModel.GetPropValue<string>(item.AddlDemoFieldName),
                val => item.DateValue = val, 250, ""));
        }
        else if (layoutType == typeof(DecimalLayoutItem))
        {
            // The mask allows an optional minus, up to 8 integer digits and up to 2 decimals, e.g.
            // "-12345678.25".
            builder.AddContent(1, DynamicControlHelper.GetMaskedInput<string>(this, item.DateValue,
                val => item.DateValue = val, "-?[0-9]{0,8}(\\.[0-9]{0,2})?", "", true, ""));
        }
        else if (layoutType == typeof(MoneyLayoutItem))
        {
            // Like the decimal mask but with up to 9 integer digits, e.g. "123456789.99".
            builder.AddContent(2, DynamicControlHelper.GetMaskedInput<string>(this, item.DateValue,
                val => item.DateValue = val, "-?[0-9]{0,9}(\\.[0-9]{0,2})?", "", true, ""));
        }
        else if (layoutType == typeof(IntegerLayoutItem))
        {
            // An optional minus and up to 9 digits, with no decimal part.
            builder.AddContent(3, DynamicControlHelper.GetMaskedInput<string>(this, item.DateValue,
                val => item.DateValue = val, "-?[0-9]{0,9}", "", true, ""));
        }
        else if (layoutType == typeof(DateLayoutItem))
        {
            // Requires a non-empty DateValue to parse as a date under the current culture; the
            // edit is written back in short-date form.
            DateTime? dateValue = !string.IsNullOrEmpty(item.DateValue) ? DateTime.Parse(item.DateValue) : null;
            builder.AddContent(4, DynamicControlHelper.GetDateEdit(this, dateValue,
                val => item.DateValue = val?.ToShortDateString(), ""));
        }
        else if (layoutType == typeof(BooleanLayoutItem))
        {
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "d-flex align-items-center justify-content-center");
            // Requires a non-empty DateValue to be "True" or "False" in any case; a null checkbox
            // value writes back an empty string.
            bool? boolValue = !string.IsNullOrEmpty(item.DateValue) ? bool.Parse(item.DateValue) : null;
            builder.AddContent(7, DynamicControlHelper.GetCheckBox<bool?>(this, boolValue,
                val => item.DateValue = val.ToString(), true, ""));
            builder.CloseElement();
        }
        else
        {
            // Any other field type is shown as plain text and cannot be changed.
            builder.OpenElement(8, "div");
            builder.AddContent(9, item.DateValue);
            builder.CloseElement();
        }
    }

    private void AddNavLink(RenderTreeBuilder builder, int sequence, Func<Task> onClick, bool? enabled, string text)
    {
        // Each link gets its own region, so the sequence numbers inside restart at 0 on every call
        // and do not clash between links.
        builder.OpenRegion(sequence);
        builder.OpenComponent<CyvirenNavLink>(0);
        builder.AddComponentParameter(1, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
        // When enabled is null, no Enabled parameter is passed, and CyvirenNavLink uses its own
        // default.
        if (enabled.HasValue)
            builder.AddComponentParameter(2, "Enabled", enabled.Value);
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, text)));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    #endregion Layout
}
