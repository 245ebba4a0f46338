/*
 * Shows the injury notes for one patient injury in a DevExpress grid, with a button for adding a
 * note and a per-row Actions menu for viewing, editing or deleting one. Permission preferences for
 * the note entity are fetched once at initialization and decide which buttons are enabled. Rows
 * are fetched whenever a different PatientInjuryId arrives, because SetParametersAsync starts
 * LoadData. After a dialog returns a saved note, the list reloads. The render tree is built by
 * hand: the command bar comes first, then the grid when rows exist, or else an empty-list alert
 * once a load has succeeded.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Newtonsoft.Json.Linq;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Sport
{
    /// <summary>
    /// The base class supplies Items, SelectedItem, GridPageIndex, PageSize, GridRef and the
    /// selection and delete helpers used below.
    /// </summary>
    public class InjuryNoteList : PhsSelectableGridBase<PatientInjuryNoteViewModel>
    {
        /// <summary>
        /// A change to this value triggers a reload through SetParametersAsync rather than through
        /// OnParametersSet.
        /// </summary>
        [Parameter] public int PatientInjuryId { get; set; }

        /// <summary>
        /// Stays null until OnInitializedAsync finishes, so every button gated on it renders
        /// disabled until then.
        /// </summary>
        private EntityPrefDictionary prefs;
        /// <summary>
        /// Separates "not loaded yet" from "loaded and empty", so the empty alert does not flash
        /// before the first fetch returns.
        /// </summary>
        private bool initialized;

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        private IPatientInjuryNoteRepo InjuryNoteRepo { get; set; }

        [Inject]
        private IPatientInjuryNoteViewRepo InjuryNoteViewRepo { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CommandContainer>(0);
            builder.AddAttribute(1, "CssClass", "mb-2 mt-1");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(x =>
            {
                x.OpenComponent<DxButton>(3);
                x.AddAttribute(4, nameof(DxButton.Text), "New Injury Note");
                x.AddAttribute(5, nameof(DxButton.Click), EventCallback.Factory.Create<MouseEventArgs>(this, DoNewInjuryNote));
                // Stays disabled while prefs is null or when CanAdd is false.
                x.AddAttribute(6, nameof(DxButton.Enabled), prefs?.CanAdd ?? false);
                x.CloseComponent();
            }));
            builder.CloseComponent();

            // A null Items makes the comparison false, so an unloaded list falls through to the
            // alert check.
            if (Items?.Count > 0)
            {
                // Used only for CaptionFor lookups of the column captions.
                var t = typeof(PatientInjuryNoteViewModel);

                builder.OpenComponent<DxGrid>(7);
                builder.AddAttribute(8, nameof(DxGrid.Data), Items);
                builder.AddAttribute(9, "style", "max-height: 100%; height: fit-content;");
                // Matches GetUniqueId, so grid keys and selection ids refer to the same field.
                builder.AddAttribute(10, nameof(DxGrid.KeyFieldName), "PatientInjuryNoteId");
                builder.AddAttribute(11, nameof(DxGrid.AllowSort), false);
                builder.AddAttribute(12, nameof(DxGrid.AllowSelectRowByClick), true);
                builder.AddAttribute(13, nameof(DxGrid.PageIndex), GridPageIndex);
                // Page changes go through the base helper instead of updating GridPageIndex
                // directly.
                builder.AddAttribute(14, nameof(DxGrid.PageIndexChanged), EventCallback.Factory.Create<int>(this, SetPageIndexAndClearSelection));
                builder.AddAttribute(15, nameof(DxGrid.SelectedDataItem), SelectedItem);
                builder.AddAttribute(16, nameof(DxGrid.SelectedDataItemChanged), EventCallback.Factory.Create<object>(this, v => SetSelectedDataItem(v)));
                builder.AddAttribute(17, nameof(DxGrid.PageSize), PageSize);
                builder.AddAttribute(18, nameof(DxGrid.Columns), (RenderFragment)(x =>
                {
                    x.OpenComponent<DxGridCommandColumn>(19);
                    x.AddAttribute(20, nameof(DxGridCommandColumn.NewButtonVisible), false);
                    x.AddAttribute(21, nameof(DxGridCommandColumn.Caption), "Actions");
                    x.AddAttribute(22, nameof(DxGridCommandColumn.Width), "90px");
                    x.AddAttribute(23, nameof(DxGridCommandColumn.CellDisplayTemplate), (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)GetActionTemplate);
                    x.CloseComponent();

                    x.OpenComponent<DxGridDataColumn>(24);
                    x.AddAttribute(25, nameof(DxGridDataColumn.Width), "120");
                    x.AddAttribute(26, nameof(DxGridDataColumn.Caption), PhsComponentBase.CaptionFor(t, "NoteType"));
                    // This column has no FieldName, so the template renders the enum's description
                    // text instead of the raw enum value.
                    x.AddAttribute(27, nameof(DxGridDataColumn.CellDisplayTemplate), (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => y =>
                    {
                        if (context.DataItem is PatientInjuryNoteViewModel note)
                        {
                            y.AddContent(28, EnumHelper.GetEnumDescription(note.NoteType));
                        }
                    }));
                    x.CloseComponent();

                    x.OpenComponent<DxGridDataColumn>(29);
                    x.AddAttribute(30, nameof(DxGridDataColumn.Width), "120");
                    x.AddAttribute(31, nameof(DxGridDataColumn.FieldName), "AthleticTrainer");
                    x.AddAttribute(32, nameof(DxGridDataColumn.Caption), PhsComponentBase.CaptionFor(t, "AthleticTrainer"));
                    x.CloseComponent();

                    x.OpenComponent<DxGridDataColumn>(33);
                    x.AddAttribute(34, nameof(DxGridDataColumn.MinWidth), 120);
                    x.AddAttribute(35, nameof(DxGridDataColumn.FieldName), "Note");
                    x.AddAttribute(36, nameof(DxGridDataColumn.Caption), PhsComponentBase.CaptionFor(t, "Note"));
                    // Secondary sort: rows with the same CreateDate are ordered by Note text, A
                    // before B.
                    x.AddAttribute(37, nameof(DxGridDataColumn.SortIndex), 1);
                    x.AddAttribute(38, nameof(DxGridDataColumn.SortOrder), GridColumnSortOrder.Ascending);
                    x.CloseComponent();

                    x.OpenComponent<DxGridDataColumn>(39);
                    x.AddAttribute(40, nameof(DxGridDataColumn.Width), "120");
                    x.AddAttribute(41, nameof(DxGridDataColumn.FieldName), "CreateDate");
                    x.AddAttribute(42, nameof(DxGridDataColumn.Caption), PhsComponentBase.CaptionFor(t, "CreateDate"));
                    x.AddAttribute(43, nameof(DxGridDataColumn.DisplayFormat), "MM/dd/yyyy");
                    // Primary sort is newest date first; AllowSort is false, so users cannot
                    // change this order.
                    x.AddAttribute(44, nameof(DxGridDataColumn.SortIndex), 0);
                    x.AddAttribute(45, nameof(DxGridDataColumn.SortOrder), GridColumnSortOrder.Descending);
                    x.CloseComponent();
                }));
                // Stores the grid instance in GridRef for the base class.
                builder.AddComponentReferenceCapture(46, value => GridRef = (DxGrid)value);
                builder.CloseComponent();
                // Returning here keeps the empty alert out of a render that has rows.
                return;
            }

            // Set only by a successful load, so a failed fetch shows nothing under the button.
            if (initialized)
            {
                builder.OpenComponent<PhsAlert>(47);
                builder.AddAttribute(48, "CssClass", "mt-2");
                builder.AddAttribute(49, "Message", "No Injury Notes");
                builder.CloseComponent();
            }
        }
        
        /// <summary>
        /// Returns null for a null item or a note that has no id yet.
        /// </summary>
        protected override int? GetUniqueId(PatientInjuryNoteViewModel item)
            => item?.PatientInjuryNoteId;


        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Result here is the property of the awaited repo response, and its success flag
                // is not checked before use.
                this.prefs = (await PrefRepo.ForEntity(PatientInjuryNoteModelBase.EntityName)).Result;
            });
        }

        public override async Task SetParametersAsync(ParameterView parameters)
        {
            // Runs before base.SetParametersAsync assigns the properties, so PatientInjuryId still
            // holds the old value for comparison. If the first incoming value equals the default
            // 0, no load happens.
            foreach (ParameterValue param in parameters)
            {
                if (param.Name == nameof(PatientInjuryId))
                {
                    if ((int)param.Value != PatientInjuryId)
                    {
                        // Assigned before LoadData so the fetch uses the new id. LoadData is not
                        // awaited, so the base call continues while the fetch runs.
                        PatientInjuryId = (int)param.Value;
                        LoadData();
                    }
                }
            }

            // The base call assigns every parameter, including PatientInjuryId again with the same
            // value.
            await base.SetParametersAsync(parameters);
        }

        public override async Task LoadData()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var result = await InjuryNoteViewRepo.GetForInjury(PatientInjuryId);
                // On failure, Items and initialized keep their previous values.
                if (!result.Success) return;

                Items = result.Result;
                initialized = true;
                // Re-renders with the new rows before SetItems runs.
                StateHasChanged();

                await this.SetItems(result.Result);
            });
        }

        public async Task DoNewInjuryNote()
        {
            // Passing no note id makes the dialog edit a new note for this injury.
            var prms = new Dictionary<string, object> { { nameof(PatientInjuryId), PatientInjuryId } };
            var result = await DlgSvc.ShowDlg<InjuryNoteEditDlg, PatientInjuryNoteModel>("Injury Note Editor", prms, ModalDlgSizes.Medium);

            // A null result means the dialog was closed without saving.
            if (result == null) return;

            // Selecting the new id before the reload lets the refreshed grid highlight the added
            // note. Calling Value throws if the saved note came back without an id.
            await this.ClearSelectionAndSetSelectedId(result.PatientInjuryNoteId.Value);
            await this.LoadData();

        }

        async Task ViewNote(int? noteId)
        {
            // Adding InjuryNoteId to the parameters opens the existing note instead of a blank
            // one.
            var prms = new Dictionary<string, object>
            {
                    { "PatientInjuryId", PatientInjuryId },
                { "InjuryNoteId", noteId }
            };
            var result = await DlgSvc.ShowDlg<InjuryNoteEditDlg, PatientInjuryNoteModel>("Injury Note Editor", prms, ModalDlgSizes.Medium);
            if (result == null) return;

            await this.LoadData();
        }

        async Task OnDelete(PatientInjuryNoteViewModel note)
        {
            // The base helper shows this confirmation text and passes the id to the repo's Delete
            // method.
            await this.ProcessDelete(InjuryNoteRepo.Delete, note.PatientInjuryNoteId.Value, "Are you sure you want to delete this Injury Note?");
        }

        RenderFragment GetActionTemplate(GridCommandColumnCellDisplayTemplateContext c)
        {
            return GetActions(c.DataItem);
        }

        /// <summary>
        /// Data items of any other type render an empty cell.
        /// </summary>
        RenderFragment GetActions(object b)
        {
            return x =>
            {
                if (b is PatientInjuryNoteViewModel note)
                {
                    x.OpenElement(0, "div");
                    x.AddAttribute(1, "class", "h-100 d-flex align-items-center w-auto");

                    x.OpenComponent<PhsDropDownButton>(2);
                    x.AddAttribute(3, nameof(PhsDropDownButton.Text), "Actions");
                    x.AddAttribute(4, nameof(PhsDropDownButton.SizeMode), SizeMode.Small);
                    x.AddAttribute(5, nameof(PhsDropDownButton.ChildContent), (RenderFragment)(y =>
                    {
                        // This nested fragment starts its own sequence numbers from 0.
                        y.OpenComponent<DxContextMenuItem>(0);
                        y.AddAttribute(1, nameof(DxContextMenuItem.IconCssClass), "oi oi-pencil ");
                        y.AddAttribute(2, nameof(DxContextMenuItem.Text), "View/Edit");
                        y.AddAttribute(3, nameof(DxContextMenuItem.Click), EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => this.ViewNote(note.PatientInjuryNoteId)));
                        // Disabled while prefs is null or when CanView is false. Delete below is
                        // gated the same way on CanDelete.
                        y.AddAttribute(4, nameof(DxContextMenuItem.Enabled), prefs?.CanView ?? false);
                        y.CloseComponent();

                        y.OpenComponent<DxContextMenuItem>(5);
                        y.AddAttribute(6, nameof(DxContextMenuItem.IconCssClass), "oi oi-trash");
                        y.AddAttribute(7, nameof(DxContextMenuItem.Text), "Delete");
                        y.AddAttribute(8, nameof(DxContextMenuItem.Click), EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => this.OnDelete(note)));
                        y.AddAttribute(9, nameof(DxContextMenuItem.Enabled), prefs?.CanDelete ?? false);
                        y.CloseComponent();
                    }));
                    x.CloseComponent();

                    x.CloseElement();
                }
            };
        }
    }
}
