/*
 * Shows a patient's secure-message conversations in a paged DevExpress grid that BuildRenderTree
 * builds by hand. The selected conversation and the page index stay in two-way sync with the
 * parent through their change callbacks. On init the component reads three preferences that decide
 * what each row's action button offers, and it subscribes to docking events so that closing a
 * new-message page reloads the list. SearchAndFilter is the single reload path: it fetches the
 * patient's conversations, may narrow them to one encounter, repairs the selection, sizes the
 * encounter column and then raises ListRefreshed. Changes to PatientId or FilterByEncounterId
 * start it, as do the row actions, and Dispose detaches the docking handler.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Docking;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.SecureMessage;
using TorsaNia.UI.Code.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Telerik.Blazor.Components;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.SecureMessages
{
    public class PatientMessageList : PhsComponentBase, IDisposable
    {
        [Inject] private DockingSvc DockingSvc { get; set; }
        [Inject] private ICachedPrefRepo PrefRepo { get; set; }
        [Inject] private IMsgConversationViewRepo MsgViewRepo { get; set; }
        [Inject] private IDialogSvc DlgSvc { get; set; }
        [Inject] LayoutConfigSvc GridConfigSvc { get; set; }

        [Parameter] public int PatientId { get; set; }
        [Parameter] public MsgConversationViewModel SelectedConversation { get; set; }
        [Parameter] public EventCallback<MsgConversationViewModel> SelectedConversationChanged { get; set; }
        [Parameter] public int GridPageIndex { get; set; }
        [Parameter] public EventCallback<int> GridPageIndexChanged { get; set; }
        [Parameter] public EventCallback ListRefreshed { get; set; }
        [Parameter] public int? EncounterId { get; set; }
        [Parameter] public bool FilterByEncounterId { get; set; }
        /// <summary>
        /// Tracks whether a search has run to success, so the empty-list alert is not shown before
        /// the first load finishes or after a failed fetch.
        /// </summary>
        private SearchStateTracker SearchState { get; } = new();
        public List<MsgConversationViewModel> Messages { get; private set; } = new();
        /// <summary>
        /// Captured during rendering and used by SetPageIndex to clear the grid's own selection.
        /// </summary>
        DxGrid gridRef;

        /// <summary>
        /// The setter writes the parameter locally and raises SelectedConversationChanged, so the
        /// grid and the parent both see the new selection.
        /// </summary>
        private MsgConversationViewModel SelectedItem
        {
            get => SelectedConversation;
            set
            {
                SelectedConversation = value;
                SelectedConversationChanged.InvokeAsync(value);
            }
        }

        private bool patientSecureMessageNewPref = false;
        private bool canReassign = false;
        private bool canAssociateWithEncounter = false;

        /// <summary>
        /// Fixed page size of 10 rows, passed to the grid on every render.
        /// </summary>
        private int PageSize { get => 10; }

        /// <summary>
        /// Rendered as the encounter column's MinWidth; SearchAndFilter switches it between 80 and
        /// 180.
        /// </summary>
        private int encounterColumnMinWidth = 80;

        /// <summary>
        /// Kept in a field so that Dispose can unsubscribe the same delegate instance that
        /// OnInitializedAsync subscribed.
        /// </summary>
        private Action<RemoveDockedPageArgs> dockedPageRemovedHandler;

        /// <summary>
        /// Sequence numbers are hard-coded and must stay unique and stable within each builder for
        /// Blazor's diffing, so a new column needs unused numbers.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            // An empty list hides the grid with CSS but still renders it, so the grid reference is
            // still captured.
            builder.AddAttribute(1, "class", Messages.Count > 0 ? "" : "d-none");

            var viewModelType = typeof(MsgConversationViewModel);

            builder.OpenComponent<DxGrid>(2);
            builder.AddComponentParameter(3, "Data", Messages);
            builder.AddComponentParameter(4, "KeyFieldName", "MsgConversationId");
            builder.AddComponentParameter(5, "SelectedDataItem", SelectedItem);
            // The grid reports selection as object; anything that is not a
            // MsgConversationViewModel becomes null through the as cast.
            builder.AddComponentParameter(6, "SelectedDataItemChanged",
                EventCallback.Factory.Create<object>(this, (object v) => SelectedItem = v as MsgConversationViewModel));
            builder.AddComponentParameter(7, "PageIndex", GridPageIndex);
            builder.AddComponentParameter(8, "PageIndexChanged", EventCallback.Factory.Create<int>(this, SetPageIndex));
            builder.AddComponentParameter(9, "PageSize", PageSize);
            builder.AddComponentParameter(10, "AllowSelectRowByClick", true);
            // Lets GetRowStyles bold rows that have unread messages.
            builder.AddComponentParameter(11, "CustomizeElement", (Action<GridCustomizeElementEventArgs>)GetRowStyles);
            // Column resizing and sorting are only enabled while the layout config service is in
            // config mode.
            builder.AddComponentParameter(12, "ColumnResizeMode",
                GridConfigSvc.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
            builder.AddComponentParameter(13, "AllowSort", GridConfigSvc.IsConfigMode);

            // Renders nothing for data items that are not MsgConversationViewModel. A reassignment
            // reloads the whole list, while a closed conversation goes to UpdateItemsAndSelection
            // with its id so the selection keeps its position.
            RenderFragment<GridDataColumnCellDisplayTemplateContext> actionsTemplate = context => cellBuilder =>
            {
                if (context.DataItem is MsgConversationViewModel message)
                {
                    cellBuilder.OpenComponent<MessageListActionsButton>(20);
                    cellBuilder.AddComponentParameter(21, "PatientId", PatientId);
                    cellBuilder.AddComponentParameter(22, "Message", message);
                    cellBuilder.AddComponentParameter(23, "DoSearchAndFilter", EventCallback.Factory.Create(this, SearchAndFilter));
                    cellBuilder.AddComponentParameter(24, "OnMsgReassigned", EventCallback.Factory.Create<int>(this, SearchAndFilter));
                    cellBuilder.AddComponentParameter(25, "OnMsgClosed", EventCallback.Factory.Create<int>(this, UpdateItemsAndSelection));
                    cellBuilder.AddComponentParameter(26, "PatientSecureMessageNewPref", patientSecureMessageNewPref);
                    cellBuilder.AddComponentParameter(27, "CanReassign", canReassign);
                    cellBuilder.AddComponentParameter(28, "CanAssociateWithEncounter", canAssociateWithEncounter);
                    cellBuilder.CloseComponent();
                }
            };

            RenderFragment columns = columnsBuilder =>
            {
                columnsBuilder.OpenComponent<DxGridDataColumn>(15);
                columnsBuilder.AddComponentParameter(16, "Caption", "Actions");
                columnsBuilder.AddComponentParameter(17, "Width", "8em");
                columnsBuilder.AddComponentParameter(18, "ShowInColumnChooser", false);
                // The template is passed with AddAttribute instead of AddComponentParameter.
                columnsBuilder.AddAttribute(19, "CellDisplayTemplate", actionsTemplate);
                columnsBuilder.CloseComponent();

                columnsBuilder.OpenComponent<DxGridDataColumn>(30);
                columnsBuilder.AddComponentParameter(31, "FieldName", "DivisionName");
                columnsBuilder.AddComponentParameter(32, "MinWidth", 80);
                columnsBuilder.AddComponentParameter(33, "Caption", CaptionFor(viewModelType, "DivisionName"));
                columnsBuilder.CloseComponent();

                columnsBuilder.OpenComponent<DxGridDataColumn>(35);
                columnsBuilder.AddComponentParameter(36, "FieldName", "CreateDate");
                columnsBuilder.AddComponentParameter(37, "MinWidth", 80);
                columnsBuilder.AddComponentParameter(38, "DisplayFormat", "MM/dd/yyyy");
                columnsBuilder.AddComponentParameter(39, "Caption", CaptionFor(viewModelType, "CreateDate"));
                columnsBuilder.CloseComponent();

                columnsBuilder.OpenComponent<DxGridDataColumn>(41);
                columnsBuilder.AddComponentParameter(42, "FieldName", "ConversationTypeText");
                columnsBuilder.AddComponentParameter(43, "MinWidth", 100);
                columnsBuilder.AddComponentParameter(44, "Caption", CaptionFor(viewModelType, "ConversationTypeText"));
                columnsBuilder.CloseComponent();

                columnsBuilder.OpenComponent<DxGridDataColumn>(46);
                columnsBuilder.AddComponentParameter(47, "Caption", "Subject");
                columnsBuilder.AddComponentParameter(48, "Width", "200px");
                columnsBuilder.AddComponentParameter(49, "FieldName", "Subject");
                columnsBuilder.CloseComponent();

                columnsBuilder.OpenComponent<DxGridDataColumn>(51);
                columnsBuilder.AddComponentParameter(52, "FieldName", "OwnerDisplayName");
                columnsBuilder.AddComponentParameter(53, "MinWidth", 80);
                columnsBuilder.AddComponentParameter(54, "Caption", CaptionFor(viewModelType, "OwnerDisplayName"));
                columnsBuilder.CloseComponent();

                columnsBuilder.OpenComponent<DxGridDataColumn>(56);
                columnsBuilder.AddComponentParameter(57, "FieldName", "StatusTypeText");
                columnsBuilder.AddComponentParameter(58, "MinWidth", 100);
                columnsBuilder.AddComponentParameter(59, "Caption", CaptionFor(viewModelType, "StatusTypeText"));
                columnsBuilder.CloseComponent();

                columnsBuilder.OpenComponent<DxGridDataColumn>(61);
                columnsBuilder.AddComponentParameter(62, "FieldName", "DaysSinceLastMessageDisplay");
                columnsBuilder.AddComponentParameter(63, "MinWidth", 130);
                columnsBuilder.AddComponentParameter(64, "Caption", CaptionFor(viewModelType, "DaysSinceLastMessageDisplay"));
                columnsBuilder.CloseComponent();

                columnsBuilder.OpenComponent<DxGridDataColumn>(66);
                columnsBuilder.AddComponentParameter(67, "Caption", "Patient");
                columnsBuilder.AddComponentParameter(68, "MinWidth", 80);
                columnsBuilder.AddComponentParameter(69, "FieldName", "PatientDisplayName");
                columnsBuilder.CloseComponent();

                columnsBuilder.OpenComponent<DxGridDataColumn>(71);
                columnsBuilder.AddComponentParameter(72, "FieldName", "PatientAka");
                columnsBuilder.AddComponentParameter(73, "MinWidth", 80);
                columnsBuilder.AddComponentParameter(74, "Caption", CaptionFor(viewModelType, "PatientAka"));
                columnsBuilder.CloseComponent();

                columnsBuilder.OpenComponent<DxGridDataColumn>(76);
                columnsBuilder.AddComponentParameter(77, "Caption", "Inst. ID");
                columnsBuilder.AddComponentParameter(78, "MinWidth", 80);
                columnsBuilder.AddComponentParameter(79, "FieldName", "PatientInstId");
                columnsBuilder.CloseComponent();

                columnsBuilder.OpenComponent<DxGridDataColumn>(81);
                columnsBuilder.AddComponentParameter(82, "FieldName", "EncounterString");
                // Reads the width set by the last SearchAndFilter, so the column only widens on
                // the render after a search.
                columnsBuilder.AddComponentParameter(83, "MinWidth", encounterColumnMinWidth);
                columnsBuilder.AddComponentParameter(84, "Caption", CaptionFor(viewModelType, "EncounterString"));
                columnsBuilder.CloseComponent();
            };

            builder.AddAttribute(14, "Columns", columns);
            // Assigned on render; SetPageIndex depends on it, so paging happens only after the
            // grid has rendered.
            builder.AddComponentReferenceCapture(85, value => gridRef = (DxGrid)value);
            builder.CloseComponent();
            builder.CloseElement();

            // The alert needs both an empty list and a successful search, so a failed fetch shows
            // neither grid rows nor the message.
            if (Messages?.Count == 0 && SearchState.Succeeded)
            {
                builder.OpenComponent<PhsAlert>(86);
                builder.AddComponentParameter(87, "CssClass", "mt-3");
                builder.AddComponentParameter(88, "Message", "No Secure Messages");
                builder.CloseComponent();
            }
        }

        protected override async Task OnInitializedAsync()
        {
            // Wraps the async handler in an Action because DockedPageRemoved takes
            // Action<RemoveDockedPageArgs>.
            dockedPageRemovedHandler = (x) => HandleDockedPageRemoved(x);
            DockingSvc.DockedPageRemoved += dockedPageRemovedHandler;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Fetches the three preferences in one call through the IPrefRepo interface and
                // unwraps the result.
                var prefs = (await ((IPrefRepo)PrefRepo).GetMany(new PrefName[] {
                    PrefName.PatientSecureMessageNew,
                    PrefName.PatientSecureMessageReassign,
                    PrefName.EncounterView })).Result;

                patientSecureMessageNewPref = prefs.GetBoolPref(PrefName.PatientSecureMessageNew);
                canReassign = prefs.GetBoolPref(PrefName.PatientSecureMessageReassign);
                // Associating a message with an encounter needs both the new-message preference
                // and the encounter-view preference; either one false disables it.
                canAssociateWithEncounter = prefs.GetBoolPref(PrefName.PatientSecureMessageNew) && prefs.GetBoolPref(PrefName.EncounterView);
            });
        }

        public async override Task SetParametersAsync(ParameterView parameters)
        {
            // Set only when an incoming value differs from the current one, so a re-render from
            // the parent with unchanged values does not refetch.
            var doSearch = false;
            foreach (var param in parameters) //Need to look for the parameters coming in. Would be better to use SetParameterAsync, but InputRadioGroup doesn't set value until after that, so we miss the opportunity to run the search
            {
                if (param.Name == nameof(FilterByEncounterId) && FilterByEncounterId != (bool)param.Value)
                {
                    FilterByEncounterId = (bool)param.Value;
                    doSearch = true;
                }
                if (param.Name == nameof(PatientId) && PatientId != (int)param.Value)
                {
                    PatientId = (int)param.Value;
                    doSearch = true;
                }
            }

            //set the params
            await base.SetParametersAsync(parameters);

            // The search runs after base.SetParametersAsync, so it sees every parameter from this
            // update, including EncounterId.
            if (doSearch)
            {
                await SearchAndFilter();
            }
        }

        /// <summary>
        /// Detaches the docking handler so the service no longer calls into a disposed component.
        /// </summary>
        public void Dispose()
        {
            DockingSvc.DockedPageRemoved -= dockedPageRemovedHandler;
        }

        /// <summary>
        /// Public and shared by parameter changes, the row action buttons and closed new-message
        /// pages.
        /// </summary>
        public async Task SearchAndFilter()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                SearchState.StartSearch();

                var svcResult = await MsgViewRepo.GetForPatient(PatientId);
                // On a failed fetch, Messages, the selection and SearchState are left as they
                // were, and ListRefreshed is not raised.
                if (!svcResult.Success)
                {
                    return;
                }

                // Example: with EncounterId 42 and FilterByEncounterId true, only conversations
                // whose EncounterId is 42 remain. If either condition is false, the full result is
                // used.
                Messages = EncounterId.HasValue && FilterByEncounterId ? svcResult.Result.Where(x => x.EncounterId == EncounterId).ToList() : svcResult.Result;

                // The previous selection survives only if a conversation with the same
                // MsgConversationId is still present; otherwise the first row is selected. An
                // empty list clears the selection and leaves the encounter column width unchanged.
                if (Messages?.Any() == true)
                {
                    if (SelectedConversation == null || Messages.Find(x => x.MsgConversationId == SelectedConversation.MsgConversationId) == null)
                    {
                        SelectedItem = Messages.First();
                    }

                    //widen the encounter column if we're displaying encounterstrings
                    encounterColumnMinWidth = Messages.Find(x => !string.IsNullOrEmpty(x.EncounterString)) != null ? 180 : 80;
                }
                else
                {
                    SelectedItem = null;
                }

                SearchState.SearchSucceeded();
                // Re-renders with the new data before the parent is notified through
                // ListRefreshed.
                StateHasChanged();

                if (ListRefreshed.HasDelegate)
                {
                    await ListRefreshed.InvokeAsync();
                }
            });
        }

        private async Task HandleDockedPageRemoved(RemoveDockedPageArgs args)
        {
            // Only closing a NewMessage docked page reacts; any other page type is ignored.
            if(args.RemovedPage.PageType == typeof(NewMessage))
            {
                if (args.AddedItemId.HasValue)
                {
                    // A newly added conversation resets the grid to page 0 and tells the parent
                    // before reloading. Then it overrides the selection SearchAndFilter chose with
                    // the new conversation's id, which becomes null if the new item is not in the
                    // list, for example when the encounter filter excludes it.
                    GridPageIndex = 0;
                    await GridPageIndexChanged.InvokeAsync(GridPageIndex);
                    await SearchAndFilter();
                    SelectedItem = Messages.FirstOrDefault(x => x.MsgConversationId == args.AddedItemId);
                    StateHasChanged();
                }
                else
                {
                    // The page was closed without adding a message, so the list reloads and the
                    // current page and selection are kept where possible.
                    await SearchAndFilter();
                }
            }
        }

        /// <summary>
        /// A page change clears the selection in three places: the local parameter, the parent
        /// through its callback, and the grid itself through gridRef.
        /// </summary>
        private async Task SetPageIndex(int index)
        {
            GridPageIndex = index;
            await GridPageIndexChanged.InvokeAsync(index);
            SelectedConversation = null;
            await SelectedConversationChanged.InvokeAsync(null);
            gridRef.ClearSelection();
        }

        private async Task UpdateItemsAndSelection(int id)
        {
            // The closed conversation's position is recorded before the reload so the row at the
            // same position can be selected afterwards.
            var index = Messages.FindIndex(x => x.MsgConversationId.Value == id);
            await SearchAndFilter();

            if (!Messages.Any())
            {
                return;
            }

            // Example: the closed item was at index 3 and the reload returns 5 rows, so row 3 is
            // selected. If it returns 3 rows, index 3 equals Count, so ElementAt(2), the last row,
            // is selected.
            var item = index < Messages.Count ? Messages[index] : Messages.ElementAt(index - 1);
            SelectedItem = item;
        }

        void GetRowStyles(GridCustomizeElementEventArgs e)
        {
            if (e != null)
            {
                // Rows whose HasUnreadUserMessages value is true get fw-bold. A null, false or
                // missing value gives an empty class.
                e.CssClass = (bool?)e.Grid?.GetRowValue(e.VisibleIndex, "HasUnreadUserMessages") == true ? "fw-bold" : "";
            }
        }
    }
}
