/*
 * Renders a task search form, built by hand in BuildRenderTree, whose fields read and write a
 * TaskFinderSearchArgsModel supplied by the parent. Initialization builds the "Search In" choices
 * and an EditContext over the model. It then asks TaskSvc whether any task type can be created,
 * loads tags when a task type is already set, and only then subscribes to the model's
 * PropertyChanged so later edits are reported through SearchArgsChanged. Choosing a task type
 * reloads the tag list and drops a selected tag that is no longer offered. Clear All swaps in a
 * fresh model that keeps Page, rebuilds the EditContext and moves the subscription to the new
 * model; Dispose removes it. The Search and New Task buttons hand their clicks straight to the
 * parent's callbacks.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Tasks;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.User;
using TorsaNia.UI.Shared;
using System.ComponentModel;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Tasks;

/// <summary>
/// Implements IDisposable so the handler attached to SearchArgs.PropertyChanged can be detached
/// when the component goes away.
/// </summary>
public class TaskListSearchControl : CyvirenComponentBase, IDisposable
{
    /// <summary>
    /// The model is edited in place by every field. It must be set before OnInitializedAsync runs,
    /// because that method builds an EditContext over it and reads its Type.
    /// </summary>
    [Parameter]
    public TaskFinderSearchArgsModel SearchArgs { get; set; }
    /// <summary>
    /// Raised with the current model whenever the model raises PropertyChanged, and once after
    /// Clear All with the replacement instance, so the parent's copy follows the new object.
    /// </summary>
    [Parameter]
    public EventCallback<TaskFinderSearchArgsModel> SearchArgsChanged { get; set; }
    /// <summary>
    /// Used directly as the Search button's click handler; the button is enabled only while
    /// EnableSearch returns true.
    /// </summary>
    [Parameter]
    public EventCallback DoSearch { get; set; }
    /// <summary>
    /// Used directly as the New Task button's click handler; the button is enabled only when
    /// canCreateNew is true.
    /// </summary>
    [Parameter]
    public EventCallback DoCreateTask { get; set; }


    /// <summary>
    /// Choices offered by the Task Type combo, taken from AllowableTaskTypes.Data when the
    /// component is constructed.
    /// </summary>
    private readonly List<EnumData> AllowableTasks = AllowableTaskTypes.Data;
    /// <summary>
    /// Empty until OnInitializedAsync fills it with the two search types, AssignedToMe and
    /// AssignedByMe, each paired with its enum description.
    /// </summary>
    private List<EnumData> AllowableSearchTypes = new List<EnumData>();
    /// <summary>
    /// Null until OnInitializedAsync creates it. Clear All replaces it whenever the model is
    /// replaced, because an EditContext is tied to one model instance.
    /// </summary>
    private EditContext EditContext { get; set; }
    /// <summary>
    /// Filled by the reference capture in the Patient item once that editor has rendered; ClearAll
    /// uses it to reset the editor's own display.
    /// </summary>
    private CyvirenPatientFinderEditor patFinder;
    /// <summary>
    /// False until TaskSvc answers during initialization.
    /// </summary>
    private bool canCreateNew;
    /// <summary>
    /// Read each time the Search button renders, so data-annotation validation of the whole model
    /// runs on every render; false while there is no EditContext.
    /// </summary>
    private bool EnableSearch
    {
        get { return (EditContext?.Validate() ?? false); }
    }

    [Inject] ITaskTagRepo TaskTagRepo { get; set; }
    [Inject] TaskSvc TaskSvc { get; set; }

    /// <summary>
    /// Null until a task type is first chosen; otherwise sorted by Tag, or emptied when the type is
    /// cleared.
    /// </summary>
    private List<TaskTagModel> Tags { get; set; }

    /// <summary>
    /// Each item binds one model property through a Value/ValueChanged pair. The sequence numbers
    /// are fixed literals, so they must stay unique and unchanged for Blazor's diffing to match
    /// elements between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Nothing is rendered until OnInitializedAsync has created the EditContext, which also
        // keeps the form from binding to the model before initialization.
        if (EditContext == null)
            return;

        builder.OpenComponent<EditForm>(0);
        builder.AddAttribute(1, "EditContext", EditContext);
        // The EditForm's context argument is not used; every field binds to SearchArgs directly.
        builder.AddAttribute(2, "ChildContent", (RenderFragment<EditContext>)(editFormContext => form =>
        {
            // Registers the model's data-annotation rules with the EditContext, so the Validate
            // call behind EnableSearch checks them.
            form.OpenComponent<DataAnnotationsValidator>(3);
            form.CloseComponent();

            form.OpenComponent<DxFormLayout>(5);
            form.AddAttribute(6, "CssClass", "row-margin-0 mb-2");
            form.AddAttribute(7, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<DxFormLayoutGroup>(8);
                layout.AddAttribute(9, "Caption", "Task Search");
                layout.AddAttribute(10, "ColSpanMd", 12);
                layout.AddAttribute(11, "ExpandButtonDisplayMode", GroupExpandButtonDisplayMode.Start);
                layout.AddAttribute(12, "AnimationType", LayoutAnimationType.Slide);
                layout.AddAttribute(13, "ChildContent", (RenderFragment)(group =>
                {
                    group.OpenComponent<DxFormLayoutItem>(14);
                    group.AddAttribute(15, "Caption", "Task Type");
                    group.AddAttribute(16, "ColSpanMd", DefColMdSpan);
                    group.AddAttribute(17, "ColSpanLg", DefColLgSpan);
                    group.AddAttribute(18, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenComboEnum<TaskType?>>(19);
                        item.AddAttribute(20, "Data", AllowableTasks);
                        item.AddAttribute(21, "Value", SearchArgs.Type);
                        item.AddAttribute(22, "ValueExpression", (Expression<Func<TaskType?>>)(() => SearchArgs.Type));
                        // Goes through TaskTypeChanged rather than a plain assignment so the tag
                        // list is reloaded, and a stale tag dropped, before Type is stored.
                        item.AddAttribute(23, "ValueChanged", EventCallback.Factory.Create<TaskType?>(this, TaskTypeChanged));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();

                    group.OpenComponent<DxFormLayoutItem>(25);
                    group.AddAttribute(26, "Caption", "Tag");
                    group.AddAttribute(27, "ColSpanMd", DefColMdSpan);
                    group.AddAttribute(28, "ColSpanLg", DefColLgSpan);
                    group.AddAttribute(29, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<DxComboBox<TaskTagModel, int?>>(30);
                        item.AddAttribute(31, "Data", (IEnumerable<TaskTagModel>)Tags);
                        item.AddAttribute(32, "ValueFieldName", "TaskTagId");
                        item.AddAttribute(33, "TextFieldName", "Tag");
                        // A tag can be picked only once a task type is set, because Tags is loaded
                        // only for a selected type.
                        item.AddAttribute(34, "ReadOnly", !SearchArgs.Type.HasValue);
                        item.AddAttribute(35, "SearchMode", ListSearchMode.AutoSearch);
                        item.AddAttribute(36, "SearchFilterCondition", ListSearchFilterCondition.StartsWith);
                        item.AddAttribute(37, "DropDownTriggerMode", DropDownTriggerMode.Input);
                        item.AddAttribute(38, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
                        item.AddAttribute(39, "Value", SearchArgs.TaskTagId);
                        // Unlike the task type, a tag choice is stored directly with no further
                        // lookup.
                        item.AddAttribute(40, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => SearchArgs.TaskTagId = value));
                        item.AddAttribute(41, "ValueExpression", (Expression<Func<int?>>)(() => SearchArgs.TaskTagId));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();

                    group.OpenComponent<DxFormLayoutItem>(43);
                    group.AddAttribute(44, "Caption", "Criticality");
                    group.AddAttribute(45, "ColSpanMd", DefColMdSpan);
                    group.AddAttribute(46, "ColSpanLg", DefColLgSpan);
                    group.AddAttribute(47, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenComboEnum<TaskCriticality?>>(48);
                        item.AddAttribute(49, "Value", SearchArgs.Criticality);
                        item.AddAttribute(50, "ValueChanged", EventCallback.Factory.Create<TaskCriticality?>(this, value => SearchArgs.Criticality = value));
                        item.AddAttribute(51, "ValueExpression", (Expression<Func<TaskCriticality?>>)(() => SearchArgs.Criticality));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();

                    group.OpenComponent<DxFormLayoutItem>(53);
                    group.AddAttribute(54, "Caption", "Patient");
                    group.AddAttribute(55, "ColSpanMd", DefColMdSpan);
                    group.AddAttribute(56, "ColSpanLg", DefColLgSpan);
                    group.AddAttribute(57, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenPatientFinderEditor>(58);
                        item.AddAttribute(59, "PatientId", SearchArgs.PatientId);
                        item.AddAttribute(60, "PatientIdChanged", EventCallback.Factory.Create<int?>(this, value => SearchArgs.PatientId = value));
                        // Keeps a reference to the patient editor so Clear All can call
                        // ClearPatient on it.
                        item.AddComponentReferenceCapture(61, component => patFinder = (CyvirenPatientFinderEditor)component);
                        item.CloseComponent();
                    }));
                    group.CloseComponent();

                    group.OpenComponent<DxFormLayoutItem>(63);
                    group.AddAttribute(64, "Caption", "Due From");
                    group.AddAttribute(65, "ColSpanMd", DefColMdSpan);
                    group.AddAttribute(66, "ColSpanLg", DefColLgSpan);
                    group.AddAttribute(67, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenDateEdit>(68);
                        item.AddAttribute(69, "Date", SearchArgs.DueDateFrom);
                        item.AddAttribute(70, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => SearchArgs.DueDateFrom = value));
                        item.AddAttribute(71, "DateExpression", (Expression<Func<DateTime?>>)(() => SearchArgs.DueDateFrom));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();

                    group.OpenComponent<DxFormLayoutItem>(73);
                    group.AddAttribute(74, "Caption", "Due To");
                    group.AddAttribute(75, "ColSpanMd", DefColMdSpan);
                    group.AddAttribute(76, "ColSpanLg", DefColLgSpan);
                    group.AddAttribute(77, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenDateEdit>(78);
                        item.AddAttribute(79, "Date", SearchArgs.DueDateTo);
                        item.AddAttribute(80, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => SearchArgs.DueDateTo = value));
                        item.AddAttribute(81, "DateExpression", (Expression<Func<DateTime?>>)(() => SearchArgs.DueDateTo));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();

                    group.OpenComponent<DxFormLayoutItem>(83);
                    group.AddAttribute(84, "Caption", "Created From");
                    group.AddAttribute(85, "ColSpanMd", DefColMdSpan);
                    group.AddAttribute(86, "ColSpanLg", DefColLgSpan);
                    group.AddAttribute(87, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenDateEdit>(88);
                        item.AddAttribute(89, "Date", SearchArgs.CreateDateFrom);
                        item.AddAttribute(90, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => SearchArgs.CreateDateFrom = value));
                        item.AddAttribute(91, "DateExpression", (Expression<Func<DateTime?>>)(() => SearchArgs.CreateDateFrom));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();

                    group.OpenComponent<DxFormLayoutItem>(93);
                    group.AddAttribute(94, "Caption", "Created To");
                    group.AddAttribute(95, "ColSpanMd", DefColMdSpan);
                    group.AddAttribute(96, "ColSpanLg", DefColLgSpan);
                    group.AddAttribute(97, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenDateEdit>(98);
                        item.AddAttribute(99, "Date", SearchArgs.CreateDateTo);
                        item.AddAttribute(100, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => SearchArgs.CreateDateTo = value));
                        item.AddAttribute(101, "DateExpression", (Expression<Func<DateTime?>>)(() => SearchArgs.CreateDateTo));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();

                    group.OpenComponent<DxFormLayoutItem>(103);
                    group.AddAttribute(104, "Caption", "Search In");
                    group.AddAttribute(105, "ColSpanMd", DefColMdSpan);
                    group.AddAttribute(106, "ColSpanLg", DefColLgSpan);
                    group.AddAttribute(107, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenComboEnum<TaskFinderSearchType>>(108);
                        item.AddAttribute(109, "Data", AllowableSearchTypes);
                        // SearchType is a non-nullable enum, so the combo must always hold one of
                        // its two choices.
                        item.AddAttribute(110, "AllowNull", false);
                        item.AddAttribute(111, "Value", SearchArgs.SearchType);
                        item.AddAttribute(112, "ValueChanged", EventCallback.Factory.Create<TaskFinderSearchType>(this, value => SearchArgs.SearchType = value));
                        item.AddAttribute(113, "ValueExpression", (Expression<Func<TaskFinderSearchType>>)(() => SearchArgs.SearchType));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();

                    group.OpenComponent<DxFormLayoutItem>(115);
                    group.AddAttribute(116, "Caption", "Assigned By");
                    group.AddAttribute(117, "ColSpanMd", DefColMdSpan);
                    group.AddAttribute(118, "ColSpanLg", DefColLgSpan);
                    group.AddAttribute(119, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<UserPickerControl>(120);
                        item.AddAttribute(121, "AllowSelectGroup", false);
                        // The picker exchanges a list of user ids with the model; group selection
                        // is turned off.
                        item.AddAttribute(122, "DravivelUserIds", SearchArgs.AssigningUserIds);
                        item.AddAttribute(123, "DravivelUserIdsChanged", EventCallback.Factory.Create<List<int>>(this, value => SearchArgs.AssigningUserIds = value));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();

                    group.OpenComponent<DxFormLayoutItem>(125);
                    group.AddAttribute(126, "Caption", "Status");
                    group.AddAttribute(127, "ColSpanMd", DefColMdSpan);
                    group.AddAttribute(128, "ColSpanLg", DefColLgSpan);
                    group.AddAttribute(129, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenComboEnum<TaskSearchStatus?>>(130);
                        item.AddAttribute(131, "Value", SearchArgs.Status);
                        item.AddAttribute(132, "ValueChanged", EventCallback.Factory.Create<TaskSearchStatus?>(this, value => SearchArgs.Status = value));
                        item.AddAttribute(133, "ValueExpression", (Expression<Func<TaskSearchStatus?>>)(() => SearchArgs.Status));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();

                    // This item has no caption; the checkbox carries its own label text.
                    group.OpenComponent<DxFormLayoutItem>(135);
                    group.AddAttribute(136, "ColSpanMd", DefColMdSpan);
                    group.AddAttribute(137, "ColSpanLg", DefColLgSpan);
                    group.AddAttribute(138, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenCheckBox<bool>>(139);
                        item.AddAttribute(140, "Checked", SearchArgs.ExcludeProxyTasks);
                        item.AddAttribute(141, "CheckedChanged", EventCallback.Factory.Create<bool>(this, value => SearchArgs.ExcludeProxyTasks = value));
                        item.AddAttribute(142, "CheckedExpression", (Expression<Func<bool>>)(() => SearchArgs.ExcludeProxyTasks));
                        item.AddAttribute(143, "ChildContent", (RenderFragment)(label => label.AddContent(144, "Exclude Proxy Tasks")));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();

                    group.OpenComponent<DxFormLayoutItem>(146);
                    // The button column takes a narrower span than the field columns.
                    group.AddAttribute(147, "ColSpanMd", 2);
                    group.AddAttribute(148, "ColSpanLg", 1);
                    group.AddAttribute(149, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CommandContainer>(150);
                        item.AddAttribute(151, "ChildContent", (RenderFragment)(commands =>
                        {
                            commands.OpenComponent<DxButton>(152);
                            commands.AddAttribute(153, "Text", "Search");
                            commands.AddAttribute(154, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, DoSearch));
                            // Evaluated at render time, so the button only reflects validity as of
                            // the latest render.
                            commands.AddAttribute(155, "Enabled", EnableSearch);
                            commands.CloseComponent();

                            commands.OpenComponent<DxButton>(157);
                            commands.AddAttribute(158, "Text", "Clear All");
                            // ClearAll replaces the whole model rather than resetting its fields.
                            commands.AddAttribute(159, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, ClearAll));
                            commands.CloseComponent();

                            commands.OpenComponent<DxButton>(161);
                            commands.AddAttribute(162, "Text", "New Task");
                            commands.AddAttribute(163, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, DoCreateTask));
                            // Set once in OnInitializedAsync and not re-evaluated afterwards.
                            commands.AddAttribute(164, "Enabled", canCreateNew);
                            commands.AddAttribute(165, "IconCssClass", "oi oi-plus");
                            commands.CloseComponent();
                        }));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            form.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// The order of the steps matters: the EditContext must exist before the form can render, and
    /// the PropertyChanged subscription comes after TaskTypeChanged so the model changes made
    /// during startup do not raise SearchArgsChanged.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            AllowableSearchTypes = new List<EnumData>() {
            new EnumData{Id = TaskFinderSearchType.AssignedToMe, Description = EnumHelper.GetEnumDescription(TaskFinderSearchType.AssignedToMe)},
            new EnumData{Id = TaskFinderSearchType.AssignedByMe, Description = EnumHelper.GetEnumDescription(TaskFinderSearchType.AssignedByMe)},
           };
            EditContext = new EditContext(SearchArgs);

            canCreateNew = await TaskSvc.BuildCreatableTaskTypesAndCheckCanCreateAny();

            // A task type preset by the parent gets its tag list now, and a preset TaskTagId that
            // is not accessible for that type is cleared.
            if (SearchArgs.Type.HasValue)
                await TaskTypeChanged(SearchArgs.Type);

            // Attached last; the writes to Type and TaskTagId made above therefore reach the
            // parent only through the model object it already holds, not through
            // SearchArgsChanged.
            SearchArgs.PropertyChanged += CallSearchArgsChanged;
        });
    }
    /// <summary>
    /// Reloads Tags for the new type and then reconciles the selected tag. For example, with
    /// TaskTagId 7 and a new type whose tags lack id 7, TaskTagId becomes null. With a null type
    /// the list is emptied, so any selected tag is cleared as well.
    /// </summary>
    private async Task TaskTypeChanged(TaskType? taskType)
    {
        // Clears the existing list object in place; when the new type is null, Tags stays empty,
        // or stays null if it was never loaded.
        Tags?.Clear();
        if (taskType.HasValue)
        {
            var results = await TaskTagRepo.ListAccessibleByTaskType((int)taskType.Value, null);
            // Sorting by Tag gives the combo alphabetical order, which its StartsWith search then
            // filters.
            Tags = results.Result.OrderBy(x => x.Tag).ToList();
        }

        if (SearchArgs.TaskTagId != null)
        {
            // Covers all three cases in one test: no list, an empty list, or a list without the
            // selected id.
            if (Tags == null || !Tags.Any() || Tags.Find(x => x.TaskTagId == SearchArgs.TaskTagId) == null)
                SearchArgs.TaskTagId = null;
        }

        // Type is stored only after the tags are settled, so when it raises PropertyChanged the
        // parent receives a model whose tag already matches the type.
        SearchArgs.Type = taskType;
    }

    /// <summary>
    /// Replaces the model with a fresh one and moves all state that refers to it: the event
    /// subscription, the EditContext, the patient editor's display and the parent's reference.
    /// </summary>
    private void ClearAll()
    {
        // Detached from the old model first so it can no longer report changes after it has been
        // discarded.
        SearchArgs.PropertyChanged -= CallSearchArgsChanged;
        // The page is kept: it is required, and the Search button validates the new model.
        SearchArgs = new TaskFinderSearchArgsModel { Page = SearchArgs.Page };
        // A new EditContext is needed because the old one still validates the discarded model.
        EditContext = new EditContext(SearchArgs);
        SearchArgs.PropertyChanged += CallSearchArgsChanged;
        // The patient editor keeps its own display state, which a fresh model alone would not
        // reset.
        patFinder.ClearPatient();

        // Hands the new instance to the parent so its bound copy points to the same object this
        // component now edits.
        SearchArgsChanged.InvokeAsync(SearchArgs);
    }

    /// <summary>
    /// Forwards the whole model whichever property changed; the sender and the property name are
    /// ignored.
    /// </summary>
    private void CallSearchArgsChanged(object? sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
        SearchArgsChanged.InvokeAsync(SearchArgs);
    }

    /// <summary>
    /// Detaches from the current model. Because ClearAll moves the subscription on each
    /// replacement, this is the only model still holding the handler.
    /// </summary>
    public void Dispose()
    {
        SearchArgs.PropertyChanged -= CallSearchArgsChanged;
    }
}
