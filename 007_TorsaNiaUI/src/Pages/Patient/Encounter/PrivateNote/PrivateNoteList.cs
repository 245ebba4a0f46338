/*
 * Shows a patient's private notes in a DevExpress grid, with an "Add Note" button above it and a
 * panel below that shows the full text of the selected note. On initialisation the component reads
 * preferences, and only if the private-notes access preference passes does it load the current
 * user and the note list. Add, edit and delete each go through a dialog or confirmation, then call
 * LoadData to rebuild Items. Selection and page index are component state fed back into the grid.
 * Rows that belong to the current encounter are rendered bold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.PrivateNote;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter.PrivateNote
{
    public class PrivateNoteList : CyvirenComponentBase
    {
        /// <summary>
        /// Three-row layout: the button row and the grid or alert size to their content, and the
        /// note text row fills the remaining height. pre-wrap keeps the line breaks of the note
        /// text.
        /// </summary>
        private const string Styles = @"<style>
    .private-note-container {
        display: grid;
        grid-template-rows: auto auto 1fr; /* First and second rows fit content, third row takes remaining space */
        grid-template-columns: 1fr; /* One column */
        height: 100%; /* Full height to ensure the third row takes up the remaining space */
    }

    .private-note-container .note-row {
        overflow: auto; /* Allow scrolling if the content overflows */
        margin-top: .5rem;
        margin-left : .3rem;
        margin-right : .3rem;
        white-space: pre-wrap;
    }
</style>

";

        [Inject] private ICachedPrefRepo PrefRepo { get; set; }
        [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; }

        [Inject] private IAuditSvc AuditSvc { get; set; }
        [Inject] private IDialogSvc DlgSvc { get; set; }
        [Inject] private IPrivateNoteViewRepo PrivateNoteRepo { get; set; }
        [Inject] private IPrivateNoteRepo NoteRepo { get; set; }

        /// <summary>
        /// Cascaded by the name "PatientId". Used both to load the list and to stamp new notes.
        /// </summary>
        [CascadingParameter(Name = "PatientId")]
        public int PatientId { get; set; }
        /// <summary>
        /// May be null, and so may its Encounter. CurrentEncounter is then null, so new notes get
        /// null EncounterId and DivisionId and no grid row is bolded.
        /// </summary>
        [CascadingParameter] public TorsaNia.UI.Code.Encounter.IEncounterSvc EncounterSvc { get; set; }

        PrefDictionary prefs;

        /// <summary>
        /// Bound into the grid. It is reset to 0 after a new note is saved, and each page change
        /// clears the selection.
        /// </summary>
        private int PageIndex { get; set; }
        public EncounterModel CurrentEncounter => EncounterSvc?.Encounter;


        List<PrivateNoteViewModel> Items { get; set; }


        /// <summary>
        /// Holds whatever object the grid reports as selected. SelectedPrivateNote is null when
        /// this is null or is not a PrivateNoteViewModel.
        /// </summary>
        object SelectedItemObject { get; set; }
        private PrivateNoteViewModel SelectedPrivateNote => SelectedItemObject as PrivateNoteViewModel;



        DravivelUserModel CurrentUser { get; set; }


        /// <summary>
        /// Sequence numbers are literal constants so Blazor's diff can match frames between
        /// renders. Keep each one fixed and unique within this method when editing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, Styles);

            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "private-note-container");

            builder.OpenElement(3, "div");
            builder.OpenComponent<DxButton>(4);
            builder.AddComponentParameter(5, "Text", "Add Note");
            builder.AddComponentParameter(6, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, Add));
            builder.AddComponentParameter(7, "CssClass", "mt-2 mb-2");
            builder.CloseComponent();
            builder.CloseElement();

            // The grid appears only when the list has at least one item. A null or empty list
            // shows the "No Notes" alert, but only after loading ends, so the first render shows
            // neither.
            if (Items?.Count > 0)
            {
                builder.OpenComponent<DxGrid>(8);
                builder.AddComponentParameter(9, "Data", Items);
                builder.AddComponentParameter(10, "KeyFieldName", "PrivateNoteId");
                builder.AddComponentParameter(11, "CustomizeElement", new Action<GridCustomizeElementEventArgs>(Grid_CustomizeElement));
                builder.AddComponentParameter(12, "AllowSort", false);
                builder.AddComponentParameter(13, "AllowSelectRowByClick", true);
                builder.AddComponentParameter(14, "PageSize", 10);
                builder.AddComponentParameter(15, "PageIndex", PageIndex);
                builder.AddComponentParameter(16, "PageIndexChanged", EventCallback.Factory.Create<int>(this, OnPageIndexChanged));
                builder.AddComponentParameter(17, "SelectedDataItem", SelectedItemObject);
                // Writing the selection back makes the next render fill the note panel below with
                // that row's text.
                builder.AddComponentParameter(18, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, value => SelectedItemObject = value));
                builder.AddAttribute(19, "Columns", (RenderFragment)BuildColumns);
                builder.CloseComponent();
            }
            else if (!loading)
            {
                builder.OpenComponent<CyvirenAlert>(20);
                builder.AddComponentParameter(21, "CssClass", "mt-2");
                builder.AddComponentParameter(22, "Message", "No Notes");
                builder.CloseComponent();
            }

            builder.OpenElement(23, "div");
            builder.AddAttribute(24, "class", "note-row");
            // Renders empty content when no note is selected.
            builder.AddContent(25, SelectedPrivateNote?.Note);
            builder.CloseElement();

            builder.CloseElement();
        }

        private void BuildColumns(RenderTreeBuilder builder)
        {
            var viewType = typeof(PrivateNoteViewModel);

            builder.OpenComponent<DxGridCommandColumn>(0);
            builder.AddComponentParameter(1, "NewButtonVisible", false);
            builder.AddComponentParameter(2, "Caption", "Actions");
            builder.AddComponentParameter(3, "Width", "90px");
            // The template receives each row's context. Only rows whose DataItem is a
            // PrivateNoteViewModel get an actions menu; other rows render an empty cell.
            builder.AddAttribute(4, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(c => actionsBuilder =>
            {
                if (c.DataItem is PrivateNoteViewModel model)
                    BuildActions(actionsBuilder, model);
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(5);
            builder.AddComponentParameter(6, "MinWidth", 80);
            builder.AddComponentParameter(7, "DisplayFormat", "MM/dd/yyyy");
            builder.AddComponentParameter(8, "FieldName", "CreateDate");
            builder.AddComponentParameter(9, "Caption", CaptionFor(viewType, "CreateDate"));
            // With AllowSort false on the grid, this fixed descending date sort is the only
            // ordering, so the newest notes land on page 0.
            builder.AddComponentParameter(10, "SortIndex", 1);
            builder.AddComponentParameter(11, "SortOrder", GridColumnSortOrder.Descending);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(12);
            builder.AddComponentParameter(13, "MinWidth", 120);
            builder.AddComponentParameter(14, "FieldName", "NoteType");
            builder.AddComponentParameter(15, "Caption", CaptionFor(viewType, "NoteType"));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(16);
            builder.AddComponentParameter(17, "MinWidth", 120);
            builder.AddComponentParameter(18, "FieldName", "Encounter");
            builder.AddComponentParameter(19, "Caption", CaptionFor(viewType, "Encounter"));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(20);
            builder.AddComponentParameter(21, "MinWidth", 100);
            builder.AddComponentParameter(22, "FieldName", "Division");
            builder.AddComponentParameter(23, "Caption", CaptionFor(viewType, "Division"));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(24);
            builder.AddComponentParameter(25, "Width", "100");
            builder.AddComponentParameter(26, "FieldName", "DravivelUser");
            builder.AddComponentParameter(27, "Caption", CaptionFor(viewType, "DravivelUser"));
            builder.CloseComponent();
        }

        private void BuildActions(RenderTreeBuilder builder, PrivateNoteViewModel model)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "h-100 d-flex align-items-center w-auto");

            builder.OpenComponent<CyvirenDropDownButton>(2);
            builder.AddComponentParameter(3, "Text", "Actions");
            builder.AddComponentParameter(4, "SizeMode", SizeMode.Small);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(items =>
            {
                items.OpenComponent<DxContextMenuItem>(0);
                items.AddComponentParameter(1, "IconCssClass", "oi oi-pencil ");
                items.AddComponentParameter(2, "Text", "View/Edit");
                items.AddComponentParameter(3, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => Edit(model)));
                items.CloseComponent();

                items.OpenComponent<DxContextMenuItem>(4);
                items.AddComponentParameter(5, "IconCssClass", "oi oi-trash");
                items.AddComponentParameter(6, "Text", "Delete");
                items.AddComponentParameter(7, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => Delete(model)));
                items.CloseComponent();

                items.OpenComponent<DxContextMenuItem>(8);
                items.AddComponentParameter(9, "Text", "Audit");
                // Only administrators see Audit. If CurrentUser was never loaded (preference off
                // or fetch failed), it is hidden.
                items.AddComponentParameter(10, "Visible", CurrentUser?.IsAdministrator ?? false);
                items.AddComponentParameter(11, "IconCssClass", "hi hi-audit");
                items.AddComponentParameter(12, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAudit(model)));
                items.AddComponentParameter(13, "BeginGroup", true);
                items.CloseComponent();
            }));
            builder.CloseComponent();

            builder.CloseElement();
        }

        /// <summary>
        /// Everything runs inside ProcessingSvc.ShowAndInvoke. If the preference call fails or
        /// access is denied, Items stays null and loading still becomes false, so the alert shows.
        /// The Add button is rendered regardless.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                loading = true;
                // Two preferences are fetched, but only EnableEncounterPrivateNotes is checked
                // here.
                var prefsres = await ((IPrefRepo)PrefRepo).GetMany(PrefName.EnableEncounterPrivateNotes, PrefName.PrivateNotesTabName);
                prefs = prefsres.Result;
                if (prefsres.Success && prefs != null && prefs.GetAccessPref(PrefName.EnableEncounterPrivateNotes))
                {
                    var userres = await CurrentUserRepo.GetFullModel();
                    CurrentUser = userres.Result;
                    await LoadData();
                }
                loading = false;
            });
        }

        

        Task EncounterChanged(TorsaNia.UI.Code.Commands.CommandBase arg)
        {
            return LoadData();
        }

        /// <summary>
        /// Starts true so the first render, before any data arrives, does not flash the "No Notes"
        /// alert.
        /// </summary>
        bool loading = true;

        /// <summary>
        /// Replaces Items with the patient's full list. On a failed result the previous list is
        /// kept unchanged. StateHasChanged requests a render with the new list immediately instead
        /// of waiting for the calling handler to finish.
        /// </summary>
        public async Task LoadData()
        {   
            await ProcessingSvc.ShowAndInvoke(async () =>
            {

                var res = await PrivateNoteRepo.GetForPatient(PatientId);

                if (!res.Success)
                    return;
                
                Items = res.Result;

                StateHasChanged();

            });
        }

        private void Grid_CustomizeElement(GridCustomizeElementEventArgs e)
        {
            // Reads EncounterId from the row by field name, and the pattern requires an int.
            // Example: the current encounter is 42, so a row with EncounterId 42 gets fw-bold. A
            // row with a null EncounterId, or no current encounter, never matches.
            if (e.ElementType == GridElementType.DataRow && e.Grid.GetRowValue(e.VisibleIndex, "EncounterId") is int enid && enid == CurrentEncounter?.EncounterId)
            {
                e.CssClass = "fw-bold";
                Console.WriteLine("EncounterId: " + enid);
            }
        }

        /// <summary>
        /// The grid holds view models, so the full PrivateNoteModel is fetched by id before
        /// editing. A failed fetch just returns without opening the editor.
        /// </summary>
        async Task Edit(PrivateNoteViewModel model)
        {
            var res = await NoteRepo.Get(model.PrivateNoteId.Value);

            if (!res.Success)
                return;

            await ShowEditor(res.Result);
        }

        /// <summary>
        /// A new note is prefilled with the current encounter and division, which may be null, plus
        /// the cascaded patient.
        /// </summary>
        async Task Add()
        {
            var newnote = new PrivateNoteModel()
            {
                EncounterId = CurrentEncounter?.EncounterId,
                DivisionId = CurrentEncounter?.DivisionId,
                PatientId = PatientId
            };

            await ShowEditor(newnote);
        }

        /// <summary>
        /// IsNew is read before the dialog is shown. The list is reloaded even when the dialog
        /// returns null, so the grid matches the server either way.
        /// </summary>
        async Task ShowEditor(PrivateNoteModel note)
        {
            bool isNew = note.IsNew;

            var dlgParams = new Dictionary<string, object> {
                { "PrivateNote", note },
                { "CurrentUser", CurrentUser }
            };

            var editRes = await DlgSvc.ShowDlg<PrivateNoteEditorDlg, PrivateNoteModel>("Note Editor", dlgParams, ModalDlgSizes.Medium);

            await LoadData();
            if (editRes == null)
                return;

            // Re-selects the saved note by id in the freshly loaded list. If it is not found,
            // selection becomes null.
            SelectedItemObject = Items?.FirstOrDefault(i => i.PrivateNoteId == editRes.PrivateNoteId);

            // A newly created note sorts first by date, so returning to page 0 keeps it visible.
            if (isNew)
                PageIndex = 0; 

        }

        async Task Delete(PrivateNoteViewModel model)
        {
            // Anything other than Ok cancels, and nothing is deleted.
            if (await DlgSvc.ShowConfirmation("Are you sure you want to delete the Private Note?", false) != DialogResult.Ok)
                return;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var res = await NoteRepo.Delete(model.PrivateNoteId.Value);
                if (!res.Success)
                    return;

                await LoadData();

                // Cleared after the reload because the deleted row no longer exists. If the delete
                // fails, both the list and the selection stay as they were.
                SelectedItemObject = null;

            });
        }



        /// <summary>
        /// The selection is cleared so the note panel never shows text from a row on another page.
        /// </summary>
        private void OnPageIndexChanged(int newPageIndex)
        {
            PageIndex = newPageIndex;
            SelectedItemObject = null;
        }

        Task DoAudit(PrivateNoteViewModel note)
        {
            // The audit entity name "PrivateNote" plus the note id identify the history to show.
            // "Private Note" is the display title.
            return AuditSvc.ShowEntityAudits("PrivateNote", note.PrivateNoteId.Value, "Private Note");
        }
    }
}
