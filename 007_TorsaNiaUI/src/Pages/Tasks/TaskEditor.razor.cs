/*
 * Renders a task editing form built in code through a render tree and bound to the TaskModel
 * parameter through an EditContext. On initialization it records the starting status, seeds the
 * assignee ids, loads the task types and accessible tags, and loads follow-up tags, then focuses
 * either the type combo or the tag combo. Changing the type clears the tag, the linked patient and
 * the linked-object info before reloading tags. Changing the tag copies its defaults onto the task
 * and reloads follow-ups, and both raise TaskChanged with the edited model. Save chooses between
 * TaskSvc.Process, a new-task save built by CreateModel, or a plain save of a task that started
 * complete. The Enable properties decide which editors are writable, mostly from DoNotCreate,
 * IsNew, the parent task and the initial status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Tasks;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.User;
using TaskStatus = TorsaNia.UI.Code.Data.TaskStatus;

namespace TorsaNia.UI.Pages.Tasks;

/// <summary>
/// When Task is not supplied, OnInitializedAsync skips all setup, EditContext stays null and
/// BuildRenderTree renders nothing.
/// </summary>
[Route("/test/task")]
public class TaskEditor : CyvirenComponentBase
{
    [Inject]
    private TaskSvc TaskSvc { get; set; }

    [Inject]
    private IDialogSvc DlgSvc { get; set; }

    [Inject]
    private ICachedLookupRepo LookupRepo { get; set; }

    [Inject]
    private ITaskTagRepo TaskTagRepo { get; set; }

    [Inject]
    private ITaskRepo TaskRepo { get; set; }

    /// <summary>
    /// The model being edited. Every editor writes straight into it, and it is passed back out
    /// through TaskChanged.
    /// </summary>
    [Parameter] public TaskModel Task { get; set; }
    [Parameter] public EventCallback<TaskModel> TaskChanged { get; set; }
    /// <summary>
    /// Raised with the result of validating the whole model after each field change reported by the
    /// EditContext, so it first fires on the first edit, not when the form opens.
    /// </summary>
    [Parameter] public EventCallback<bool> ValidChanged { get; set; }
    [Parameter] public bool IsFollowup { get; set; }
    /// <summary>
    /// When true, the type combo and the patient finder are read-only.
    /// </summary>
    [Parameter] public bool IsFromSourceObject { get; set; }

    private EditContext EditContext { get; set; }
    /// <summary>
    /// Ids bound to the user picker. SelectedAssigneesChanged keeps them in step with
    /// Task.TaskAssignees.
    /// </summary>
    private List<int> SelectedUsers { get; set; } = new();
    /// <summary>
    /// Holds all creatable types for a new task, or only the current type for an existing one.
    /// </summary>
    private List<EnumData> CreatableTaskTypes { get; set; } = new();
    /// <summary>
    /// Tags offered by the Tag combo for the current type, sorted by tag text. It stays null until
    /// a type is known.
    /// </summary>
    private List<TaskTagModel> Tags { get; set; }
    /// <summary>
    /// The status when the editor opened. Later status edits leave it unchanged, so Save and the
    /// Enable rules still treat a task that started complete as complete.
    /// </summary>
    private TaskStatus? InitialStatus { get; set; }
    /// <summary>
    /// Bound to the Create Individual Tasks checkbox. CreateModel copies it into
    /// NewTaskModel.CreateIndividualTasks.
    /// </summary>
    private bool createIndTasks;
    /// <summary>
    /// Follow-up tag rows for the selected tag, shown in the grid. The list is replaced on each tag
    /// load and cleared in place when no tag is chosen.
    /// </summary>
    private List<TaskTagHelperModel> FollowupTasks { get; set; } = new();
    private bool followUpGroupExpanded;
    /// <summary>
    /// The tag combo binds to this field rather than to Task.TaskTagId. TaskTagChanged copies its
    /// id and defaults onto the task.
    /// </summary>
    private TaskTagModel selectedTaskTag;
    /// <summary>
    /// Captured when the patient finder first renders. TaskTypeChanged and PatientIdChanged call
    /// ClearPatient on it.
    /// </summary>
    private CyvirenPatientFinderEditor patientFinder;

    /// <summary>
    /// The type can be chosen only for a new top-level task that is not DoNotCreate and was not
    /// opened from a source object.
    /// </summary>
    private bool EnableTaskType => !IsFromSourceObject && !Task.DoNotCreate && Task.IsNew && !Task.ParentTaskId.HasValue;
    private bool EnableTaskTag => Task.TaskType.HasValue && !Task.DoNotCreate && Task.IsNew && !Task.ParentTaskId.HasValue;
    /// <summary>
    /// General tasks have no linked object, so the patient finder stays read-only for them.
    /// </summary>
    private bool EnableLinkedObject => !IsFromSourceObject && !Task.DoNotCreate && Task.IsNew && !Task.ParentTaskId.HasValue && Task.TaskType != TaskType.General;
    private bool EnableCriticality => !Task.DoNotCreate && Task.IsNew;
    private bool EnableDescription => !Task.DoNotCreate && Task.IsNew;
    /// <summary>
    /// Status can be edited only on existing tasks that did not start complete. A new task cannot
    /// set it, and a task that opened as complete keeps it fixed.
    /// </summary>
    private bool EnableStatus => !Task.DoNotCreate && !Task.IsNew && InitialStatus != TaskStatus.Complete;
    private bool EnableDueDate => !Task.DoNotCreate && InitialStatus != TaskStatus.Complete;
    private bool EnableCreateIndTasks => !Task.DoNotCreate && Task.IsNew;
    /// <summary>
    /// A tag whose RequiresSignOff is true locks the checkbox, because TaskTagChanged already set
    /// sign-off from the tag. With no tag, or with a tag that does not require sign-off, the user
    /// may toggle it.
    /// </summary>
    private bool EnableRequiresSignOff => !Task.DoNotCreate && InitialStatus != TaskStatus.Complete && (selectedTaskTag == null || selectedTaskTag.RequiresSignOff == false);
    /// <summary>
    /// The sign-off type can be picked only while sign-off is ticked, and the same tag lock
    /// applies.
    /// </summary>
    private bool EnableSignOffType => !Task.DoNotCreate && InitialStatus != TaskStatus.Complete && Task.RequiresSignOff == true && (selectedTaskTag == null || selectedTaskTag.RequiresSignOff == false);

    protected override async Task OnInitializedAsync()
    {
        if (Task != null)
        {
            InitialStatus = Task.Status;

            EditContext = new EditContext(Task);
            // Validates the whole model on every field change, not only the changed field, and
            // reports the result without awaiting it.
            EditContext.OnFieldChanged += (_, _) =>
            {
                var isValid = EditContext.Validate();
                ValidChanged.InvokeAsync(isValid);
            };

            var selectedUsers = new List<int>();
            // Each assignee is expected to carry a DravivelUserId, because .Value throws
            // InvalidOperationException on a null one.
            Task.TaskAssignees.ForEach(a =>
            {
                selectedUsers.Add(a.DravivelUserId.Value);
            });
            SelectedUsers = selectedUsers;

            if (Task.IsNew)
            {
                // A new task may pick from all creatable types, listed alphabetically by
                // description.
                var tmpTaskTypes = await TaskSvc.GetCreatableTaskTypes();
                CreatableTaskTypes = tmpTaskTypes.OrderBy(x => x.Description).ToList();
            }
            else
            {
                // An existing task cannot change type, so the list holds only its current type so
                // that the combo can display it.
                CreatableTaskTypes = new List<EnumData> {new() {Id = Task.TaskType, Description = Task.TaskType.GetEnumDescription() }};
            }

            if (Task.TaskType != null)
            {
                // Loads the tags for the type, passing the current tag id as well, and sorts them
                // by tag text.
                var tagResult = await TaskTagRepo.ListAccessibleByTaskType((int)Task.TaskType, Task.TaskTagId);
                Tags = tagResult.Result.OrderBy(x => x.Tag).ToList();
            }

            if (Task.TaskTagId.HasValue)
            {
                // Resolves the task's tag against the loaded list. The result is null if that tag
                // is not in the list.
                selectedTaskTag = Tags.Find(x => x.TaskTagId == Task.TaskTagId);

                if (Task.IsNew)
                {
                    // For a new task this reapplies the tag's defaults (sign-off, sign-off type,
                    // criticality and description) over the model, and loads follow-ups.
                    await TaskTagChanged();
                }
                else
                {
                    // An existing task keeps its own field values, and only the follow-up list is
                    // loaded.
                    var task = await TaskTagRepo.GetFollowupTaskTags(Task.TaskTagId.Value);

                    FollowupTasks = task.Result;
                }

                // The follow-up group starts expanded only when there is at least one follow-up.
                followUpGroupExpanded = FollowupTasks.Any();
            }
        }

        // Need to give components a chance to initialize before accessing.
        await System.Threading.Tasks.Task.Delay(200);

        // Focuses the type combo while the type is still editable, otherwise the tag combo. With
        // no task, the tag combo class is used.
        var comboClass = Task != null && EnableTaskType ? "task-type-combo" : "task-tag-combo";

        await SelectByClassName(comboClass, null);
    }

    /// <summary>
    /// Resets everything that depends on the type and then loads the tags for the new type. For
    /// example, switching from Lab to General leaves no tag and no follow-ups, and sets Details to
    /// N.A. Clearing the type leaves the tag list empty.
    /// </summary>
    private async Task TaskTypeChanged(TaskType? taskType)
    {
        Task.TaskType = taskType;

        Task.TaskTagId = null;

        selectedTaskTag = null;

        // With selectedTaskTag null, this sets RequiresSignOff to false, nulls SignOffType,
        // Criticality and Description, and empties FollowupTasks. It also raises TaskChanged, so a
        // type change raises it twice.
        await TaskTagChanged();

        Tags?.Clear();

        patientFinder.ClearPatient();

        Task.ClearLinkedObjectInfo();

        if (taskType != null)
        {
            // Task.TaskTagId was nulled above, so no current tag id is passed here.
            var tagResult = await TaskTagRepo.ListAccessibleByTaskType((int)Task.TaskType, Task.TaskTagId);
            Tags = tagResult.Result.OrderBy(x => x.Tag).ToList();

            if (taskType == TaskType.General)
            {
                // A General task has no linked object, and the read-only Details memo shows this
                // text instead.
                Task.LinkedObjectDetails = "N.A.";
            }
        }

        await TaskChanged.InvokeAsync(Task);
    }

    /// <summary>
    /// Copies the selected tag's defaults onto the task, or nulls them when no tag is selected.
    /// Picking a tag therefore overwrites any criticality and description already entered.
    /// </summary>
    private async Task TaskTagChanged()
    {
        Task.TaskTagId = selectedTaskTag?.TaskTagId;
        // Without a tag, sign-off falls back to false rather than null.
        Task.RequiresSignOff = selectedTaskTag?.RequiresSignOff ?? false;
        Task.SignOffType = selectedTaskTag?.SignOffType;
        Task.Criticality = selectedTaskTag?.DefaultCriticality;
        Task.Description = selectedTaskTag?.DefaultDescription;

        if (Task.TaskTagId.HasValue)
        {
            var task = await TaskTagRepo.GetFollowupTaskTags(Task.TaskTagId.Value);

            FollowupTasks = task.Result;
        }
        else
        {
            FollowupTasks.Clear();
        }

        // Expands the follow-up group when the new tag has follow-ups and collapses it when it has
        // none.
        followUpGroupExpanded = FollowupTasks.Any();

        await TaskChanged.InvokeAsync(Task);
    }

    /// <summary>
    /// Rebuilds the assignees from the picker ids. A null list leaves the task with no assignees
    /// and SelectedUsers null, and returns before TaskChanged is raised.
    /// </summary>
    private void SelectedAssigneesChanged(List<int> ids)
    {
        SelectedUsers = ids;

        Task.TaskAssignees.Clear();

        if (ids == null) return;

        foreach (var id in ids)
        {
            // Each new assignee row takes the task's own TaskId.
            Task.TaskAssignees.Add(new TaskDravivelUserModel
            {
                TaskId = Task.TaskId,
                DravivelUserId = id
            });
        }

        TaskChanged.InvokeAsync(Task);
    }

    /// <summary>
    /// Lets TaskSvc apply the patient as the linked object. On failure the finder is cleared and
    /// Task.PatientId keeps its previous value.
    /// </summary>
    private async Task PatientIdChanged(int? patientId)
    {
        if (!await TaskSvc.SetLinkedObject(Task, patientId))
        {
            patientFinder.ClearPatient();
            return;
        }

        Task.PatientId = patientId;
    }

    public bool CanCreateIndividualTasks() => createIndTasks;

    /// <summary>
    /// Returns the saved task or tasks, or null when saving fails. Existing tasks that did not
    /// start complete go through TaskSvc.Process outside ProcessingSvc.ShowAndInvoke. New tasks and
    /// tasks that started complete are saved inside it.
    /// </summary>
    public async Task<List<TaskModel>> Save()
    {
        if (!Task.IsNew && InitialStatus != TaskStatus.Complete)
        {
            var task = await TaskSvc.Process(Task);
            return task == null ? null : new List<TaskModel>() { task };
        }

        return await ProcessingSvc.ShowAndInvoke(async () =>
        {
            if (Task.IsNew)
            {
                var rsr = await TaskRepo.Save(CreateModel());

                // The property pattern also covers a null response, which falls through to return
                // null.
                if (rsr is { Success: true })
                {
                    return rsr.Result;
                }
            }
            else if (InitialStatus == TaskStatus.Complete)
            {
                // A task that started complete is saved as-is, wrapped as CurrentTask with nothing
                // else set.
                var task = new TaskSaveModel
                {
                    CurrentTask = Task
                };
                var rsr = await TaskRepo.Save(task);

                if (rsr is { Success: true })
                {
                    return new List<TaskModel> { rsr.Result };
                }
            }

            return null;
        });
    }

    /// <summary>
    /// Builds the new-task payload from Task and the checkbox state, then sets LinkedObjectId from
    /// the id field that matches the task type. Appointment, Financial, General, ILink,
    /// SecureMessage and Transcription leave LinkedObjectId untouched. A null type, or any value
    /// not listed, throws ArgumentOutOfRangeException.
    /// </summary>
    public NewTaskModel CreateModel()
    {
        var model = new NewTaskModel(Task)
        {
            CreateIndividualTasks = createIndTasks
        };

        switch (Task.TaskType)
        {
            case TaskType.Appointment: break;
            case TaskType.Financial: break;
            case TaskType.General: break;
            case TaskType.ILink: break;
            case TaskType.Lab:
                model.LinkedObjectId = Task.LabId;
                break;
            case TaskType.Patient:
                model.LinkedObjectId = Task.PatientId;
                break;
            case TaskType.Medication:
            // All three medication types link to the medication id.
            case TaskType.MedicationRefill:
            case TaskType.MedicationRenewal:
                model.LinkedObjectId = Task.MedicationId;
                break;
            case TaskType.Radiology:
                model.LinkedObjectId = Task.RadiologyId;
                break;
            case TaskType.ReferralOutbound:
                model.LinkedObjectId = Task.ReferralOutboundId;
                break;
            case TaskType.SecureMessage: break;
            case TaskType.Transcription: break;
            case TaskType.ImageIndexing:
                // Image indexing links to the patient image id, not to the patient id.
                model.LinkedObjectId = Task.PatientImageId;
                break;
            case TaskType.Encounter:
                model.LinkedObjectId = Task.EncounterId;
                break;
            case TaskType.Procedure:
                model.LinkedObjectId = Task.ProcedureId;
                break;
            case TaskType.Immunization:
                model.LinkedObjectId = Task.ImmunizationId;
                break;
            case TaskType.ReferralInbound:
                model.LinkedObjectId = Task.ReferralInboundId;
                break;
            case TaskType.LabResult:
                model.LinkedObjectId = Task.LabResultId;
                break;
            case TaskType.PatientForm:
                model.LinkedObjectId = Task.PatientFormId;
                break;
            case TaskType.DradaraRenewal:
                model.LinkedObjectId = Task.DradaraRenewalId;
                break;
            case TaskType.TreatmentPlan:
                model.LinkedObjectId = Task.TreatmentPlanId;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        return model;
    }

    /// <summary>
    /// Builds the form by hand: an EditForm on the EditContext, a DataAnnotationsValidator, and a
    /// DxFormLayout with four groups. AddGroup, AddItem and AddWideItem wrap each child in a
    /// region, so child sequence numbers can restart at 0 without clashing in the diff.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (EditContext == null) return;

        builder.OpenComponent<EditForm>(0);
        builder.AddComponentParameter(1, "EditContext", EditContext);
        // The EditContext passed to the child content is ignored, because the editors bind to Task
        // directly.
        builder.AddComponentParameter(2, "ChildContent", (RenderFragment<EditContext>)(_ => form =>
        {
            form.OpenComponent<DataAnnotationsValidator>(0);
            form.CloseComponent();

            form.OpenComponent<DxFormLayout>(1);
            form.AddComponentParameter(2, "CssClass", "row-margin-0");
            form.AddComponentParameter(3, "ChildContent", (RenderFragment)(layout =>
            {
                AddGroup(layout, 0, "Task Information", null, null, BuildTaskInformation);

                // The note memo is writable unless the task is DoNotCreate.
                AddGroup(layout, 1, "Add Note To History", "cyviren-layout-no-padding", null, group =>
                    AddWideItem(group, 0, "Template", item =>
                        AddMemo(item, 2, Task.DoNotCreate, Task.LogComment, value => Task.LogComment = value, () => Task.LogComment)));

                // The history memo is always read-only.
                AddGroup(layout, 2, "Task History", "cyviren-layout-no-padding", null, group =>
                    AddWideItem(group, 0, "Template", item =>
                        AddMemo(item, 4, true, Task.Log, value => Task.Log = value, () => Task.Log)));

                // The caption shows the follow-up count. Expanded is passed only for this group,
                // so the other groups keep the layout's default.
                AddGroup(layout, 3, $"Follow-up Tasks ({FollowupTasks.Count})", "cyviren-layout-no-padding", followUpGroupExpanded, group =>
                    AddWideItem(group, 0, "ChildContent", BuildFollowupGrid));
            }));
            form.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildTaskInformation(RenderTreeBuilder items)
    {
        // Each item spans 6 of 12 columns at medium width, which is half a row. Assigned User(s)
        // spans the full 12.
        AddItem(items, 0, "Type", 6, editor =>
        {
            editor.OpenComponent<CyvirenComboEnum<TaskType?>>(0);
            editor.AddComponentParameter(1, "InputCssClass", "task-type-combo");
            editor.AddComponentParameter(2, "Data", CreatableTaskTypes);
            editor.AddComponentParameter(3, "Value", Task.TaskType);
            editor.AddComponentParameter(4, "ValueExpression", (Expression<Func<TaskType?>>)(() => Task.TaskType));
            // Type changes go through TaskTypeChanged so that the dependent fields are reset.
            editor.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<TaskType?>(this, TaskTypeChanged));
            editor.AddComponentParameter(6, "ReadOnly", !EnableTaskType);
            editor.CloseComponent();
        });

        AddItem(items, 1, "Tag", 6, editor =>
        {
            editor.OpenComponent<CyvirenCombo<TaskTagModel>>(0);
            editor.AddComponentParameter(1, "Data", Tags);
            editor.AddComponentParameter(2, "TextFieldName", "Tag");
            editor.AddComponentParameter(3, "ReadOnly", !EnableTaskTag);
            editor.AddComponentParameter(4, "InputCssClass", "task-tag-combo");
            editor.AddComponentParameter(5, "Value", selectedTaskTag);
            // Sets the field first, because TaskTagChanged reads selectedTaskTag to fill the task.
            editor.AddComponentParameter(6, "ValueChanged", EventCallback.Factory.Create<TaskTagModel>(this, async tag =>
            {
                selectedTaskTag = tag;
                await TaskTagChanged();
            }));
            editor.AddComponentParameter(7, "ValueExpression", (Expression<Func<TaskTagModel>>)(() => selectedTaskTag));
            editor.CloseComponent();
        });

        AddItem(items, 2, "Patient", 6, editor =>
        {
            editor.OpenComponent<CyvirenPatientFinderEditor>(0);
            editor.AddComponentParameter(1, "PatientId", Task.PatientId);
            editor.AddComponentParameter(2, "PatientIdChanged", EventCallback.Factory.Create<int?>(this, PatientIdChanged));
            // The finder stays read-only until a type is chosen, and also whenever linking is not
            // allowed.
            editor.AddComponentParameter(3, "ReadOnly", !Task.TaskType.HasValue || !EnableLinkedObject);
            // Keeps the finder instance so the type and patient handlers can clear it.
            editor.AddComponentReferenceCapture(4, finder => patientFinder = (CyvirenPatientFinderEditor)finder);
            editor.CloseComponent();
        });

        AddItem(items, 3, "Criticality", 6, editor =>
        {
            editor.OpenComponent<CyvirenComboEnum<TaskCriticality?>>(0);
            editor.AddComponentParameter(1, "ReadOnly", !EnableCriticality);
            editor.AddComponentParameter(2, "Value", Task.Criticality);
            editor.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<TaskCriticality?>(this, value => Task.Criticality = value));
            editor.AddComponentParameter(4, "ValueExpression", (Expression<Func<TaskCriticality?>>)(() => Task.Criticality));
            editor.CloseComponent();
        });

        // Details is always read-only in this editor.
        AddItem(items, 4, "Details", 6, editor =>
            AddMemo(editor, 3, true, Task.LinkedObjectDetails, value => Task.LinkedObjectDetails = value, () => Task.LinkedObjectDetails));

        AddItem(items, 5, "Description", 6, editor =>
            AddMemo(editor, 3, !EnableDescription, Task.Description, value => Task.Description = value, () => Task.Description));

        AddItem(items, 6, "Status", 6, editor =>
        {
            editor.OpenComponent<CyvirenComboEnum<TaskStatus?>>(0);
            editor.AddComponentParameter(1, "ReadOnly", !EnableStatus);
            editor.AddComponentParameter(2, "Value", Task.Status);
            editor.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<TaskStatus?>(this, value => Task.Status = value));
            editor.AddComponentParameter(4, "ValueExpression", (Expression<Func<TaskStatus?>>)(() => Task.Status));
            editor.CloseComponent();
        });

        AddItem(items, 7, "Due By", 6, editor =>
        {
            editor.OpenComponent<CyvirenDateEdit>(0);
            editor.AddComponentParameter(1, "ReadOnly", !EnableDueDate);
            editor.AddComponentParameter(2, "Date", Task.DueDate);
            editor.AddComponentParameter(3, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => Task.DueDate = value));
            editor.AddComponentParameter(4, "DateExpression", (Expression<Func<DateTime?>>)(() => Task.DueDate));
            editor.CloseComponent();
        });

        AddItem(items, 8, "Assigned User(s)", 12, editor =>
        {
            editor.OpenComponent<UserPickerControl>(0);
            editor.AddComponentParameter(1, "DravivelUserIds", SelectedUsers);
            editor.AddComponentParameter(2, "DravivelUserIdsChanged", EventCallback.Factory.Create<List<int>>(this, SelectedAssigneesChanged));
            // Assignees stay editable even on tasks that started complete. Only DoNotCreate locks
            // them.
            editor.AddComponentParameter(3, "ReadOnly", Task.DoNotCreate);
            editor.CloseComponent();
        });

        AddItem(items, 9, "Create Individual Tasks", 6, editor =>
        {
            editor.OpenComponent<CyvirenCheckBox<bool>>(0);
            // The checkbox takes Enabled rather than ReadOnly, so the rule is passed without
            // negation.
            editor.AddComponentParameter(1, "Enabled", EnableCreateIndTasks);
            editor.AddComponentParameter(2, "AllowIndeterminateStateByClick", false);
            editor.AddComponentParameter(3, "Checked", createIndTasks);
            editor.AddComponentParameter(4, "CheckedChanged", EventCallback.Factory.Create<bool>(this, value => createIndTasks = value));
            editor.AddComponentParameter(5, "CheckedExpression", (Expression<Func<bool>>)(() => createIndTasks));
            editor.CloseComponent();
        });

        AddItem(items, 10, "Requires Sign Off", 6, editor =>
        {
            editor.OpenComponent<CyvirenCheckBox<bool?>>(0);
            editor.AddComponentParameter(1, "Enabled", EnableRequiresSignOff);
            editor.AddComponentParameter(2, "AllowIndeterminateStateByClick", false);
            editor.AddComponentParameter(3, "Checked", Task.RequiresSignOff);
            editor.AddComponentParameter(4, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value =>
            {
                Task.RequiresSignOff = value;
                // Unticking sign-off also clears the sign-off type, while ticking it keeps the
                // current type.
                Task.SignOffType = Task.RequiresSignOff == true ? Task.SignOffType : null;
            }));
            editor.AddComponentParameter(5, "CheckedExpression", (Expression<Func<bool?>>)(() => Task.RequiresSignOff));
            editor.CloseComponent();
        });

        AddItem(items, 11, "Sign Off Type", 6, editor =>
        {
            editor.OpenComponent<CyvirenComboEnum<SignOffType?>>(0);
            editor.AddComponentParameter(1, "ReadOnly", !EnableSignOffType);
            editor.AddComponentParameter(2, "Value", Task.SignOffType);
            editor.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<SignOffType?>(this, value => Task.SignOffType = value));
            editor.AddComponentParameter(4, "ValueExpression", (Expression<Func<SignOffType?>>)(() => Task.SignOffType));
            editor.CloseComponent();
        });
    }

    /// <summary>
    /// Lists the follow-up tags ten per page, sorted at first by task type.
    /// </summary>
    private void BuildFollowupGrid(RenderTreeBuilder grid)
    {
        grid.OpenComponent<DxGrid>(0);
        grid.AddComponentParameter(1, "Data", FollowupTasks);
        grid.AddComponentParameter(2, "AllowSort", true);
        grid.AddComponentParameter(3, "PageSize", 10);
        grid.AddComponentParameter(4, "Columns", (RenderFragment)(columns =>
        {
            columns.OpenComponent<DxGridDataColumn>(0);
            columns.AddComponentParameter(1, "FieldName", "TaskType");
            columns.AddComponentParameter(2, "Caption", "Task Type");
            columns.AddComponentParameter(3, "Width", "8rem");
            columns.AddComponentParameter(4, "SortIndex", 0);
            // Shows the enum description instead of the raw TaskType value.
            columns.AddComponentParameter(5, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(cell => content =>
            {
                if (cell.DataItem is TaskTagHelperModel helper)
                {
                    content.OpenElement(0, "div");
                    content.AddContent(1, helper.TaskType.GetEnumDescription());
                    content.CloseElement();
                }
            }));
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(6);
            columns.AddComponentParameter(7, "FieldName", "Tag");
            columns.AddComponentParameter(8, "Caption", "Tag");
            columns.AddComponentParameter(9, "MinWidth", 100);
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(10);
            columns.AddComponentParameter(11, "FieldName", "Required");
            columns.AddComponentParameter(12, "Caption", "Required");
            columns.AddComponentParameter(13, "Width", "4rem");
            columns.AddComponentParameter(14, "TextAlignment", GridTextAlignment.Center);
            columns.AddComponentParameter(15, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(cell => content =>
            {
                if (cell.DataItem is TaskTagHelperModel tag)
                {
                    content.OpenComponent<CyvirenCheckBox<bool?>>(0);
                    // The checkbox is disabled, so the Required flag is shown but not edited from
                    // the grid.
                    content.AddComponentParameter(1, "Enabled", false);
                    content.AddComponentParameter(2, "Checked", tag.Required);
                    content.AddComponentParameter(3, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => tag.Required = value));
                    content.AddComponentParameter(4, "CheckedExpression", (Expression<Func<bool?>>)(() => tag.Required));
                    content.CloseComponent();
                }
            }));
            columns.CloseComponent();
        }));
        grid.CloseComponent();
    }

    /// <summary>
    /// Emits one CyvirenMemo. The value expression identifies the bound property for validation,
    /// and the setter runs when the text changes.
    /// </summary>
    private void AddMemo(RenderTreeBuilder builder, int rows, bool readOnly, string text, Action<string> textChanged, Expression<Func<string>> textExpression)
    {
        builder.OpenComponent<CyvirenMemo>(0);
        builder.AddComponentParameter(1, "Rows", rows);
        builder.AddComponentParameter(2, "ReadOnly", readOnly);
        builder.AddComponentParameter(3, "Text", text);
        builder.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, textChanged));
        builder.AddComponentParameter(5, "TextExpression", textExpression);
        builder.CloseComponent();
    }

    /// <summary>
    /// CssClass and Expanded are passed only when given, so null leaves the component's default.
    /// </summary>
    private static void AddGroup(RenderTreeBuilder builder, int sequence, string caption, string cssClass, bool? expanded, RenderFragment content)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DxFormLayoutGroup>(0);
        builder.AddComponentParameter(1, "Caption", caption);
        if (cssClass != null)
        {
            builder.AddComponentParameter(2, "CssClass", cssClass);
        }
        if (expanded.HasValue)
        {
            builder.AddComponentParameter(3, "Expanded", expanded.Value);
        }
        builder.AddComponentParameter(4, "ChildContent", content);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private static void AddItem(RenderTreeBuilder builder, int sequence, string caption, int colSpanMd, RenderFragment content)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddComponentParameter(1, "Caption", caption);
        builder.AddComponentParameter(2, "ColSpanMd", colSpanMd);
        // The template ignores its context argument and renders the same fragment each time.
        builder.AddComponentParameter(3, "Template", (RenderFragment<object>)(_ => content));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Adds a full-width item with no padding. Its content goes into the named parameter: Template
    /// for the memos and ChildContent for the follow-up grid.
    /// </summary>
    private static void AddWideItem(RenderTreeBuilder builder, int sequence, string contentParameter, RenderFragment content)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddComponentParameter(1, "ColSpanXs", 12);
        builder.AddComponentParameter(2, "CssClass", "cyviren-layout-no-padding");
        builder.AddComponentParameter(3, contentParameter, (RenderFragment<object>)(_ => content));
        builder.CloseComponent();
        builder.CloseRegion();
    }
}
