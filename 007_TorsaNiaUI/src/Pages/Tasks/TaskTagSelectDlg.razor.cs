/*
 * Shows, in a paged grid inside a SelectChrome, the task tags that belong to every follow-up task
 * type allowed after the given TaskType, and hands the tag the user picks to the chrome's Select.
 * A change to the TaskType parameter is caught in SetParametersAsync, which starts
 * TaskTypeChanged. That method first asks the completion-tag repository for the allowed follow-up
 * types, then gathers tags per type, sorts them and re-renders. The grid and chrome references are
 * captured during rendering, and the Tag link uses the chrome reference to complete the selection.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;


namespace TorsaNia.UI.Pages.Tasks
{
    public class TaskTagSelectDlg : DialogComponentBase
    {
        #region Parameter
        /// <summary>
        /// Drives which tags are listed; a new value triggers a reload only when it differs from
        /// the current one.
        /// </summary>
        [Parameter]
        public TaskType? TaskType { get; set; }
        #endregion


        #region Injects
        [Inject] private ITaskTagCompletionTagRepo TagCompRepo { get; set; }
        [Inject] private ITaskTagRepo TaskTagRepo { get; set; }
        #endregion

        #region Local Vars
        /// <summary>
        /// Null until the first load finishes, then replaced as a whole list on each reload.
        /// </summary>
        private List<TaskTagModel> tagList;
        private DxGrid gridRef;
        /// <summary>
        /// Captured during rendering, so it is only set once the dialog has rendered.
        /// </summary>
        private SelectChrome dlgRef;
        #endregion

        #region Layout
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SelectChrome>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(chromeBuilder =>
            {
                chromeBuilder.OpenComponent<DxGrid>(2);
                chromeBuilder.AddComponentParameter(3, "Data", tagList);
                chromeBuilder.AddComponentParameter(4, "style", "max-height: 100%");
                chromeBuilder.AddComponentParameter(5, "KeyFieldName", "TaskTagId");
                chromeBuilder.AddComponentParameter(6, "PagerVisible", true);
                chromeBuilder.AddComponentParameter(7, "PageSize", 15);
                // Row clicks do not select, so a choice is made only through the link in the Tag
                // column.
                chromeBuilder.AddComponentParameter(8, "AllowSelectRowByClick", false);
                chromeBuilder.AddComponentParameter(9, "TextWrapEnabled", false);
                chromeBuilder.AddAttribute(10, "Columns", (RenderFragment)(columnBuilder =>
                {
                    columnBuilder.OpenComponent<DxGridDataColumn>(11);
                    columnBuilder.AddComponentParameter(12, "Caption", "Task Type");
                    columnBuilder.AddComponentParameter(13, "FieldName", "TaskType");
                    // Shows the enum's description text rather than its raw name.
                    columnBuilder.AddAttribute(14, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cellBuilder =>
                    {
                        if (context.DataItem is TaskTagModel item)
                        {
                            cellBuilder.AddContent(15, item.TaskType.GetEnumDescription());
                        }
                    }));
                    columnBuilder.CloseComponent();

                    columnBuilder.OpenComponent<DxGridDataColumn>(17);
                    columnBuilder.AddComponentParameter(18, "Caption", "Tag");
                    columnBuilder.AddComponentParameter(19, "FieldName", "Tag");
                    columnBuilder.AddAttribute(20, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cellBuilder =>
                    {
                        if (context.DataItem is TaskTagModel tag)
                        {
                            cellBuilder.OpenComponent<PhsNavLink>(21);
                            // Each link closes over its own row's model, so the click passes
                            // exactly that tag to OkClicked.
                            cellBuilder.AddComponentParameter(22, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OkClicked(tag)));
                            cellBuilder.AddAttribute(23, "ChildContent", (RenderFragment)(linkBuilder =>
                            {
                                linkBuilder.AddContent(24, tag.Tag);
                            }));
                            cellBuilder.CloseComponent();
                        }
                    }));
                    columnBuilder.CloseComponent();

                    columnBuilder.OpenComponent<DxGridDataColumn>(26);
                    columnBuilder.AddComponentParameter(27, "Caption", "Active");
                    columnBuilder.AddComponentParameter(28, "FieldName", "Active");
                    columnBuilder.AddComponentParameter(29, "Width", "6em");
                    columnBuilder.CloseComponent();
                }));
                chromeBuilder.AddComponentReferenceCapture(30, value => gridRef = (DxGrid)value);
                chromeBuilder.CloseComponent();
            }));
            builder.AddComponentReferenceCapture(31, value => dlgRef = (SelectChrome)value);
            builder.CloseComponent();
        }
        #endregion

        #region Parameter Change Handlers
        public override Task SetParametersAsync(ParameterView parameters)
        {
            foreach (var parameter in parameters)
            {
                switch (parameter.Name)
                {
                    // The guard skips reloads when the parent re-renders with the same type, e.g.
                    // passing the same TaskType twice loads once.
                    case nameof(TaskType) when TaskType != (TaskType?)parameter.Value:
                        // Assigned before TaskTypeChanged runs, because that method reads the
                        // TaskType property for its repository call.
                        TaskType = (TaskType?)parameter.Value;
                        TaskTypeChanged();
                        break;
                }
            }
            // The base call still applies every parameter, including TaskType, to the component.
            return base.SetParametersAsync(parameters);
        }
        #endregion

        #region Load Dropdowns

        private async Task TaskTypeChanged()
        {
            // Tags are gathered into a local list and published only after all follow-up types are
            // read, so the grid never shows a partial set.
            var tags = new List<TaskTagModel>();
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Returns the task types permitted as follow-ups to the current type, and each one
                // is queried for its tags below.
                var fus = await TagCompRepo.ListAllowableFollowupTypes((int)TaskType);
                foreach (var type in fus.Result)
                {
                    var tr = await TaskTagRepo.ListByTaskType((int)type, true);
                    tags.AddRange(tr.Result);
                }
            });
            // Sorted to match what the grid shows: first by the type's description, then
            // alphabetically by tag, e.g. two types' tags come out grouped by type, each group in
            // tag order.
            tagList = tags.OrderBy(x => x.TaskType.GetEnumDescription()).ThenBy(x => x.Tag).ToList();
            // Needed because this load does not run from a component event handler, so Blazor
            // would not re-render the grid on its own.
            StateHasChanged();
        }
        #endregion

        #region Button Click Events
        private async Task OkClicked(TaskTagModel model)
        {
            // Passes the chosen tag to the chrome, which handles returning the selection from the
            // dialog.
            await dlgRef?.Select(model);
        }
        #endregion
    }
}
