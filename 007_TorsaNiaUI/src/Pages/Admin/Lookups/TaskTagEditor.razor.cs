/*
 * Renders an admin editor for one task tag: its attribute fields, a grid of follow-up tags created
 * when a task with this tag completes, and Save/Cancel buttons. OnInitializedAsync and
 * UniqueIdChanged load the tag and its follow-up rows when UniqueId is set, or build a blank tag
 * when it is null. Save does not write the tag itself; it confirms if no divisions are chosen and
 * then passes the model to OnSave. Follow-up rows are written at once through the completion-tag
 * repo when they are added, deleted or toggled, and the local list is patched to match. A new tag
 * must be saved before it can get follow-ups.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Tasks;
using TorsaNia.UI.Shared.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Admin.Lookups
{
    public class TaskTagEditor : CustomLookupEditorBase
    {
        [Inject] private ITaskRepo TaskRepo { get; set; }
        [Inject] private ITaskTagCompletionTagRepo TagCompRepo { get; set; }
        [Inject] private IMessageSvc MsgSvc {  get; set; }
        [Inject] private IDialogSvc DlgSvc { get; set; }
        [Inject] private ILookupRepo LookupRepo { get; set; }
        [Inject] private ICachedLookupRepo CachedLookupRepo { get; set; }

        /// <summary>
        /// Lookup of divisions. It feeds the tag box options and, for a new tag, supplies the
        /// default selection of every division.
        /// </summary>
        LookupResult divisions;
        /// <summary>
        /// Follow-up rows shown in the grid. Add, update and delete change this list in place after
        /// each successful repo call, so the grid matches what was saved.
        /// </summary>
        List<TaskTagCompletionTagModel> completionTasks;
        /// <summary>
        /// Task types offered in the Type combo, sorted by their enum description.
        /// </summary>
        List<EnumData> taskTypes;
        /// <summary>
        /// Starts as an empty model so the first render, before loading finishes, still has a
        /// non-null model to bind to.
        /// </summary>
        TaskTagModel taskTagModel = new TaskTagModel();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Adds a small gap between columns inside this layout's rows only, using the scoped
            // class set on the layout below.
            builder.AddMarkupContent(0, "<style>\r\n    .task-tag-editor-form-layout > .dxbl-row {\r\n        column-gap: .5rem;\r\n    }\r\n</style>\r\n\r\n");
            builder.OpenComponent<DxFormLayout>(1);
            builder.AddComponentParameter(2, "CssClass", "ps-2 task-tag-editor-form-layout");
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<DxFormLayoutGroup>(4);
                layout.AddComponentParameter(5, "Caption", "Task Tag Attributes");
                layout.AddComponentParameter(6, "ColSpanMd", 5);
                layout.AddAttribute(7, "ChildContent", (RenderFragment)(group =>
                {
                    AddLayoutItem(group, 8, "Type", item =>
                    {
                        item.OpenComponent<CyvirenComboEnum<TaskType?>>(0);
                        item.AddComponentParameter(1, "Data", taskTypes);
                        item.AddComponentParameter(2, "CssClass", "task-type-combo");
                        // The type can be chosen only while the tag is new; it becomes read-only
                        // once the tag exists.
                        item.AddComponentParameter(3, "ReadOnly", !taskTagModel.IsNew);
                        item.AddComponentParameter(4, "Value", taskTagModel.TaskType);
                        item.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<TaskType?>(this, value => taskTagModel.TaskType = value));
                        item.AddComponentParameter(6, "ValueExpression", (Expression<Func<TaskType?>>)(() => taskTagModel.TaskType));
                        item.CloseComponent();
                    });
                    AddLayoutItem(group, 9, "Tag", item =>
                        item.AddContent(0, DynamicControlHelper.GetTextBox(this, taskTagModel.Tag, val => taskTagModel.Tag = val, 100, "task-tag-name")));
                    AddLayoutItem(group, 10, "Default Criticality", item =>
                        item.AddContent(0, DynamicControlHelper.GetComboEnum(this, (Enum)taskTagModel.DefaultCriticality, val => taskTagModel.DefaultCriticality = (TaskCriticality?)val, typeof(TaskCriticality), "")));
                    AddLayoutItem(group, 11, "Default Description", item =>
                        item.AddContent(0, DynamicControlHelper.GetMemo(this, taskTagModel.DefaultDescription, val => taskTagModel.DefaultDescription = val, "")));
                    AddLayoutItem(group, 12, "Requires Sign Off", item =>
                        item.AddContent(0, DynamicControlHelper.GetCheckBox<bool?>(this, taskTagModel.RequiresSignOff, val => taskTagModel.RequiresSignOff = val, false, "")));
                    AddLayoutItem(group, 13, "Sign Off Type", item =>
                        item.AddContent(0, DynamicControlHelper.GetComboEnum(this, (Enum)taskTagModel.SignOffType, val => taskTagModel.SignOffType = (SignOffType?)val, typeof(SignOffType), "")));
                    AddLayoutItem(group, 14, "Applicable Divisions", item =>
                    {
                        item.OpenComponent<DxTagBox<LookupItemModel, int>>(0);
                        // Options come from the division lookup and are bound by Id, with
                        // Description shown as text, as set by the field names below.
                        item.AddComponentParameter(1, "Data", (IEnumerable<LookupItemModel>)divisions);
                        item.AddComponentParameter(2, "Values", (IEnumerable<int>)taskTagModel.DivisionIds);
                        // The tag box returns an IEnumerable, which is copied into a list so
                        // DivisionIds keeps its list form for the Any check in DoSave.
                        item.AddComponentParameter(3, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<int>>(this, x => taskTagModel.DivisionIds = x.ToList()));
                        item.AddComponentParameter(4, "ValuesExpression", (Expression<Func<IEnumerable<int>>>)(() => taskTagModel.DivisionIds));
                        item.AddComponentParameter(5, "ValueFieldName", "Id");
                        item.AddComponentParameter(6, "TextFieldName", "Description");
                        item.AddComponentParameter(7, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
                        item.CloseComponent();
                    });
                    AddLayoutItem(group, 15, "Active", item =>
                        item.AddContent(0, DynamicControlHelper.GetCheckBox<bool?>(this, taskTagModel.Active, val => taskTagModel.Active = val, false, "")));
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutGroup>(20);
                layout.AddComponentParameter(21, "CssClass", "cyviren-layout-no-padding");
                layout.AddComponentParameter(22, "ColSpanMd", 6);
                // The group header holds the caption and a plus button that starts
                // NewCompletionTask.
                layout.AddAttribute(23, "HeaderContentTemplate", (RenderFragment<IFormLayoutGroupInfo>)(info => header =>
                {
                    header.OpenElement(0, "div");
                    header.AddAttribute(1, "class", "d-flex w-100 justify-content-between align-items-center");
                    header.AddContent(2, "Upon completion of this Task, auto-generate the following Tasks");
                    header.OpenComponent<DxButton>(3);
                    header.AddComponentParameter(4, "IconCssClass", "oi oi-plus");
                    header.AddComponentParameter(5, "RenderStyleMode", ButtonRenderStyleMode.Text);
                    header.AddComponentParameter(6, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, NewCompletionTask));
                    header.AddAttribute(7, "aria-label", "add-task-button");
                    header.CloseComponent();
                    header.CloseElement();
                }));
                layout.AddAttribute(24, "Items", (RenderFragment)(items =>
                {
                    items.OpenComponent<DxFormLayoutItem>(0);
                    items.AddComponentParameter(1, "ColSpanLg", 12);
                    items.AddComponentParameter(2, "CssClass", "cyviren-layout-no-padding");
                    // The item's content is the follow-up grid, built by BuildCompletionGrid on
                    // each render.
                    items.AddAttribute(3, "ChildContent", (RenderFragment<object>)(context => BuildCompletionGrid));
                    items.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(30);
                layout.AddComponentParameter(31, "ColSpanLg", 12);
                layout.AddAttribute(32, "ChildContent", (RenderFragment<object>)(context => buttons =>
                {
                    buttons.OpenElement(0, "div");
                    buttons.AddAttribute(1, "class", "d-flex flex-row justify-content-start");
                    buttons.OpenComponent<DxButton>(2);
                    buttons.AddComponentParameter(3, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, DoSave));
                    buttons.AddComponentParameter(4, "Text", "Save");
                    buttons.CloseComponent();
                    buttons.OpenComponent<DxButton>(5);
                    // Cancel only raises OnCancelled. Edits already made to taskTagModel are not
                    // rolled back here.
                    buttons.AddComponentParameter(6, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnCancelled.InvokeAsync()));
                    buttons.AddComponentParameter(7, "Text", "Cancel");
                    buttons.AddComponentParameter(8, "RenderStyle", ButtonRenderStyle.Secondary);
                    buttons.AddComponentParameter(9, "CssClass", "ms-2");
                    buttons.CloseComponent();
                    buttons.CloseElement();
                }));
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds the follow-up grid from completionTasks. Each row has a Delete link and a
        /// Required checkbox, and both write to the repo straight away rather than waiting for
        /// Save.
        /// </summary>
        private void BuildCompletionGrid(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGrid>(0);
            builder.AddComponentParameter(1, "Data", completionTasks);
            builder.AddAttribute(2, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<DxGridDataColumn>(0);
                columns.AddComponentParameter(1, "Caption", "Actions");
                columns.AddComponentParameter(2, "Width", "6em");
                columns.AddComponentParameter(3, "ShowInColumnChooser", false);
                columns.AddAttribute(4, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
                {
                    cell.OpenElement(0, "div");
                    cell.AddAttribute(1, "class", "d-flex justify-content-around");
                    cell.OpenComponent<CyvirenNavLink>(2);
                    // The row's data item is passed to DeleteFollowup, which removes the row by
                    // its id only after the server delete succeeds.
                    cell.AddComponentParameter(3, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeleteFollowup(c.DataItem as TaskTagCompletionTagModel)));
                    cell.AddAttribute(4, "ChildContent", (RenderFragment)(link => link.AddContent(0, "Delete")));
                    cell.CloseComponent();
                    cell.CloseElement();
                }));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(10);
                columns.AddComponentParameter(11, "FieldName", "TaskTypeName");
                columns.AddComponentParameter(12, "Caption", "Task Type");
                columns.AddComponentParameter(13, "MinWidth", 100);
                columns.AddComponentParameter(14, "TextAlignment", GridTextAlignment.Left);
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(20);
                columns.AddComponentParameter(21, "FieldName", "TaskTagName");
                columns.AddComponentParameter(22, "Caption", "Tag");
                columns.AddComponentParameter(23, "MinWidth", 200);
                columns.AddComponentParameter(24, "TextAlignment", GridTextAlignment.Left);
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(30);
                columns.AddComponentParameter(31, "FieldName", "Required");
                columns.AddComponentParameter(32, "Caption", "Required");
                columns.AddComponentParameter(33, "Width", "12rem");
                columns.AddAttribute(34, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
                {
                    // The checkbox is drawn only when the row is a completion-tag model. Any other
                    // item leaves the cell empty.
                    if (c.DataItem is TaskTagCompletionTagModel compTag)
                    {
                        cell.OpenComponent<DxCheckBox<bool?>>(0);
                        cell.AddComponentParameter(1, "CssClass", "d-inline-block");
                        cell.AddComponentParameter(2, "AllowIndeterminateStateByClick", false);
                        cell.AddComponentParameter(3, "ReadOnly", false);
                        cell.AddComponentParameter(4, "Checked", compTag.Required);
                        cell.AddComponentParameter(5, "CheckedExpression", (Expression<Func<bool?>>)(() => compTag.Required));
                        // Each toggle saves that single row through UpdateBool. Indeterminate
                        // clicks are turned off above, so the value sent comes from a plain check
                        // or uncheck.
                        cell.AddComponentParameter(6, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, v => UpdateBool(compTag, v.Value)));
                        cell.CloseComponent();
                    }
                }));
                columns.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Wraps the content in a full-width form layout item with a caption. The region lets each
        /// caller's inner sequence numbers start at 0 without clashing with sibling items, so each
        /// item needs only its own outer sequence.
        /// </summary>
        private static void AddLayoutItem(RenderTreeBuilder builder, int sequence, string caption, RenderFragment content)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddComponentParameter(1, "Caption", caption);
            builder.AddComponentParameter(2, "ColSpanMd", 12);
            builder.AddAttribute(3, "ChildContent", (RenderFragment<object>)(context => content));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Loads everything while the processing indicator shows. When UniqueId is null it builds a
        /// new active tag that needs no sign-off and has no follow-ups; otherwise it fetches the
        /// stored tag and its follow-up rows. It then loads divisions, including the tag's current
        /// ones, and the working task types.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                taskTagModel = UniqueId == null ? new TaskTagModel { RequiresSignOff = false, Active = true } : (await LookupRepo.FullModel<TaskTagModel>(UniqueId.Value)).Result;

                completionTasks = UniqueId == null ? new List<TaskTagCompletionTagModel>() : (await TagCompRepo.List(UniqueId.Value)).Result;

                divisions = (await CachedLookupRepo.Get(LookupArg.Make(LookupName.Division, taskTagModel?.DivisionIds))).Result;
                var types = (await TaskRepo.GetWorkingTaskTypes()).Result;
                taskTypes = types.Select(x => new EnumData
                {
                    Description = x.GetEnumDescription(),
                    Id = x,
                })
                .OrderBy(x => x.Description).ToList();
            });

            // For a new tag all listed divisions are preselected and focus goes to the type combo.
            // An existing tag's type is read-only, so focus goes to the tag name instead.
            if (taskTagModel.IsNew)
            {
                // Takes each division's Id value, so a lookup entry with a null Id would throw
                // here.
                taskTagModel.DivisionIds = divisions.Select(x => x.Id.Value).ToList();
                await SelectByClassName("task-type-combo", "input");
            }
            else
            {
                await SelectByClassName("task-tag-name", "input");
            }
        }

        /// <summary>
        /// Watches for the UniqueId parameter before the base class applies parameters. When its
        /// value differs from the current one, the editor stores it and reloads. Other parameters
        /// pass straight through to the base call.
        /// </summary>
        public override Task SetParametersAsync(ParameterView parameters)
        {
            foreach (ParameterValue parameter in parameters)
            {
                switch (parameter.Name)
                {
                    case "UniqueId":
                        if (UniqueId != (int?)parameter.Value)
                        {
                            UniqueId = (int?)parameter.Value;
                            UniqueIdChanged();
                        }
                        break;
                }
            }

            return base.SetParametersAsync(parameters);
        }
        /// <summary>
        /// Reloads only the tag model and its follow-up rows for the new UniqueId. Divisions and
        /// task types stay as loaded in OnInitializedAsync. StateHasChanged then re-renders with
        /// the new data.
        /// </summary>
        protected async Task UniqueIdChanged()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                taskTagModel = UniqueId == null ? new TaskTagModel { RequiresSignOff = false, Active = true } : taskTagModel = (await LookupRepo.FullModel<TaskTagModel>(UniqueId.Value)).Result;

                completionTasks = UniqueId == null ? new List<TaskTagCompletionTagModel>() : (await TagCompRepo.List(UniqueId.Value)).Result;
            });

            StateHasChanged();
        }
        /// <summary>
        /// Asks the user to confirm when DivisionIds is null or empty, because the message says
        /// such a tag is visible to no users. Any answer other than Ok stops the save. Otherwise
        /// the model goes to OnSave and is persisted by whoever handles that event.
        /// </summary>
        private async Task DoSave()
        {
            if (taskTagModel.DivisionIds == null || !taskTagModel.DivisionIds.Any())
            {
                DialogResult result = await DlgSvc.ShowConfirmation("This Task Tag has no Applicable Divisions selected and will not be visible to any users. Do you still wish to save?");
                if (result != DialogResult.Ok)
                {
                    return;
                }
            }

            await OnSave.InvokeAsync(taskTagModel);
        }
        /// <summary>
        /// Adds one follow-up tag. A new tag is saved first through LookupRepo so it has a
        /// TaskTagId to link from; declining or a failed save ends here. The user then picks a tag
        /// in the dialog, which is given this tag's TaskType. The link is saved, and the returned
        /// row is added to the grid list.
        /// </summary>
        private async Task NewCompletionTask()
        {
            if (taskTagModel.IsNew)
            {
                DialogResult result = await DlgSvc.ShowConfirmation("You must save the Task Tag before adding follow-up Tasks.  Would you like to save it now?");
                if (result != DialogResult.Ok)
                {
                    return;
                }
                RepoServiceResultObject saveResult = await LookupRepo.Save(LookupName.TaskTag, taskTagModel);
                if (!saveResult.Success)
                {
                    return;
                }

                // The saved result replaces the local model, which brings in the id assigned by
                // the save. If the result is not a TaskTagModel, the cast gives null and the check
                // below stops.
                taskTagModel = saveResult.Result as TaskTagModel;
            }

            if (taskTagModel == null) return;

            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("TaskType", taskTagModel.TaskType);

            TaskTagModel model = await DlgSvc.ShowDlg<TaskTagSelectDlg, TaskTagModel>("Task Tags", parameters, ModalDlgSizes.Small);

            if (model == null) return;

            // Required is true unless the follow-up is this same tag, or this tag is
            // ReferralOutbound and the picked tag is Encounter. Example: tag 5 picking tag 5 gives
            // false; a ReferralOutbound tag picking an Encounter tag gives false; a
            // ReferralOutbound tag picking a different non-Encounter tag gives true.
            TaskTagCompletionTagModel newModel = new TaskTagCompletionTagModel
            {
                Required = taskTagModel.TaskTagId != model.TaskTagId && (taskTagModel.TaskType != TaskType.ReferralOutbound || model.TaskType != TaskType.Encounter),
                TaskTagId = taskTagModel.TaskTagId,
                SpawnedTaskTagId = model.TaskTagId
            };

            // The link is saved at once, independent of the main Save button. On failure nothing
            // is added to the list.
            RepoServiceResult<TaskTagCompletionTagModel> newCompTagResult = await TagCompRepo.Save(newModel);
            if (!newCompTagResult.Success) return;

            completionTasks.Add(newCompTagResult.Result);
        }
        /// <summary>
        /// Sets Required on the row object before saving, so the grid shows the new value even if
        /// the save fails. On success the row at the same index is replaced by the object the
        /// server returned.
        /// </summary>
        private async Task UpdateBool(TaskTagCompletionTagModel model, bool value)
        {
            model.Required = value;

            await ProcessingSvc.ShowAndInvoke(async () => 
            {
                RepoServiceResult<TaskTagCompletionTagModel> saveResult = await TagCompRepo.Save(model);
                if (saveResult.Success)
                {
                    int idx = completionTasks.IndexOf(model);
                    completionTasks[idx] = saveResult.Result;
                    MsgSvc.ShowSuccess("Required Updated", "Success");
                }
            });
        }
        /// <summary>
        /// Deletes by TaskTagCompletionTagId, cast from its nullable form. On success every list
        /// entry with that id is removed, and nothing changes locally if the delete fails.
        /// </summary>
        private async Task DeleteFollowup(TaskTagCompletionTagModel model)
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                RepoServiceResult<NoValueResponse> deleteResult = await TagCompRepo.Delete((int)model.TaskTagCompletionTagId);
                if (deleteResult.Success)
                {
                    completionTasks.RemoveAll(x => x.TaskTagCompletionTagId == model.TaskTagCompletionTagId);
                    MsgSvc.ShowSuccess("Follow-Up Task Deleted", "Success");
                }
            });
        }
    }
}
