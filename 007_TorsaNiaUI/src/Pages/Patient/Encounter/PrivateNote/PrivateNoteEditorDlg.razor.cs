/*
 * Edits a patient's private note in a dialog. Encounter, division, note type and note text editors
 * sit inside an OkCancelChrome frame. OnInitializedAsync loads the division and note type lookups,
 * and the form body stays empty until that finishes. Picking an encounter copies that encounter's
 * division onto the note and locks the division field. Any division change clears the note type
 * and rebuilds the type list from the full set. Pressing OK saves through the note repository and
 * hands the saved result to the chrome's Select.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Organization;
using TorsaNia.UI.Code.Data.PrivateNote;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter.PrivateNote
{
    public class PrivateNoteEditorDlg : DialogComponentBase
    {
        #region Dependancy injection


        [Inject] private IPrivateNoteRepo NoteRepo { get; set; }

        [Inject] private IEncounterRepo EncRepo { get; set; }

        [Inject] private ILookupRepo LookupRepo { get; set; }

        [Inject] private IDivisionRepo DivRepo { get; set; }
        #endregion

        /// <summary>
        /// Must be set before the first render of the form, because the encounter editor reads
        /// PatientId.Value, which throws if the id is null.
        /// </summary>
        [Parameter, Required()]
        public PrivateNoteModel PrivateNote {get;set;}

        /// <summary>
        /// OnInitializedAsync reads DravivelUserId.Value to load this user's divisions, so that id
        /// must be present.
        /// </summary>
        [Parameter, Required()]
        public DravivelUserModel CurrentUser { get; set; }


        /// <summary>
        /// Captured at sequence 49 during rendering and used by OkClicked to finish the dialog with
        /// the saved note.
        /// </summary>
        private OkCancelChrome dlgRef;


        /// <summary>
        /// Filled once during initialization and never cleared, so it keeps the same instance the
        /// division combo binds to.
        /// </summary>
        private LookupResult Divisions { get; } = new();
        /// <summary>
        /// Holds every note type along with its DivisionId. FilteredNoteTypes is rebuilt from this
        /// list whenever the division changes.
        /// </summary>
        private List<PrivateNoteTypeModel> NoteTypes { get; set; } = new();

        /// <summary>
        /// Cleared and refilled in place by FilterNoteTypes, so the note type combo keeps the same
        /// object across refilters.
        /// </summary>
        private LookupResult FilteredNoteTypes { get; set; } = new();

        /// <summary>
        /// Set only at the end of the loading block. Until then the chrome shows no form, so no
        /// editor binds to a half-filled lookup.
        /// </summary>
        private bool loaded = false;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            // Both the OK button and the cancel confirmation follow the note's Dirty flag, and
            // both are off while the note is null.
            builder.AddComponentParameter(1, "EnableOkButton", this.PrivateNote?.Dirty ?? false);
            builder.AddComponentParameter(2, "ConfirmCancel", this.PrivateNote?.Dirty ?? false);
            builder.AddComponentParameter(3, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
            {
                if (!loaded)
                {
                    return;
                }

                content.OpenComponent<DxFormLayout>(5);
                content.AddAttribute(6, "ChildContent", (RenderFragment)(layout =>
                {
                    // Encounter
                    layout.OpenComponent<DxFormLayoutItem>(7);
                    layout.AddComponentParameter(8, "Caption", "Encounter");
                    layout.AddAttribute(9, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<EncounterFinderControl>(10);
                        item.AddComponentParameter(11, "PatientId", this.PrivateNote.PatientId.Value);
                        item.AddComponentParameter(12, "InputCssClass", "enc-input-field");
                        item.AddComponentParameter(13, "EncounterId", this.PrivateNote.EncounterId);
                        // The new id is stored before AfterEncounterSet runs, because that method
                        // reads the id back from the note.
                        item.AddComponentParameter(14, "EncounterIdChanged", EventCallback.Factory.Create<int?>(this, async value =>
                        {
                            this.PrivateNote.EncounterId = value;
                            await AfterEncounterSet();
                        }));
                        item.CloseComponent();
                    }));
                    layout.CloseComponent();

                    // Division
                    layout.OpenComponent<DxFormLayoutItem>(16);
                    layout.AddComponentParameter(17, "Caption", "Division");
                    layout.AddAttribute(18, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenComboLookup>(19);
                        item.AddComponentParameter(20, "Data", Divisions);
                        // Once an encounter is chosen, the division comes from that encounter, so
                        // the combo is locked to keep the two from disagreeing.
                        item.AddComponentParameter(21, "ReadOnly", this.PrivateNote?.EncounterId.HasValue ?? false);
                        item.AddComponentParameter(22, "Value", this.PrivateNote.DivisionId);
                        item.AddComponentParameter(23, "ValueChanged", EventCallback.Factory.Create<int?>(this, value =>
                        {
                            this.PrivateNote.DivisionId = value;
                            // A new division can make the current note type invalid, so
                            // AfterDivisionSet clears the type and refilters the list.
                            AfterDivisionSet();
                        }));
                        item.AddComponentParameter(24, "ValueExpression", (Expression<Func<int?>>)(() => this.PrivateNote.DivisionId));
                        item.CloseComponent();
                    }));
                    layout.CloseComponent();

                    // Note type
                    layout.OpenComponent<DxFormLayoutItem>(26);
                    layout.AddComponentParameter(27, "Caption", "Note Type");
                    layout.AddAttribute(28, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenComboLookup>(29);
                        // This is the filtered list, so it offers only types for the note's
                        // division or types with no division.
                        item.AddComponentParameter(30, "Data", FilteredNoteTypes);
                        item.AddComponentParameter(31, "Value", this.PrivateNote.PrivateNoteTypeId);
                        item.AddComponentParameter(32, "ValueChanged", EventCallback.Factory.Create<int?>(this, value =>
                        {
                            this.PrivateNote.PrivateNoteTypeId = value;
                        }));
                        item.AddComponentParameter(33, "ValueExpression", (Expression<Func<int?>>)(() => this.PrivateNote.PrivateNoteTypeId));
                        item.CloseComponent();
                    }));
                    layout.CloseComponent();

                    // Note text
                    layout.OpenComponent<DxFormLayoutGroup>(35);
                    layout.AddComponentParameter(36, "ColSpanMd", 12);
                    layout.AddComponentParameter(37, "Caption", "Note");
                    layout.AddComponentParameter(38, "CssClass", "cyviren-layout-no-padding");
                    layout.AddAttribute(39, "ChildContent", (RenderFragment)(group =>
                    {
                        group.OpenComponent<DxFormLayoutItem>(40);
                        group.AddComponentParameter(41, "ColSpanMd", 12);
                        group.AddComponentParameter(42, "CssClass", "cyviren-layout-no-padding");
                        group.AddAttribute(43, "ChildContent", (RenderFragment<object>)(context => item =>
                        {
                            item.OpenComponent<CyvirenMemo>(44);
                            item.AddComponentParameter(45, "Rows", 10);
                            item.AddComponentParameter(46, "Text", this.PrivateNote.Note);
                            item.AddComponentParameter(47, "TextChanged", EventCallback.Factory.Create<string>(this, value =>
                            {
                                this.PrivateNote.Note = value;
                            }));
                            item.AddComponentParameter(48, "TextExpression", (Expression<Func<string>>)(() => this.PrivateNote.Note));
                            item.CloseComponent();
                        }));
                        group.CloseComponent();
                    }));
                    layout.CloseComponent();
                }));
                content.CloseComponent();
            }));
            builder.AddComponentReferenceCapture(49, r => dlgRef = (OkCancelChrome)r);
            builder.CloseComponent();
        }

        protected async override Task OnInitializedAsync()
        {
            // Divisions and note types are loaded together; the loaded flag flips only after both
            // lists and the initial filter are done.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Load divisions
                var res = await DivRepo.ForProvider(this.CurrentUser.DravivelUserId.Value);
                var providerDivisions = res.Result;
                // The note's saved division may not be among this provider's divisions. For
                // example, with the provider having {3, 5} and the note using 8, division 8 is
                // fetched and added so the combo can still show the current value.
                if ((this.PrivateNote.DivisionId != null) &&
                    (providerDivisions.All(n => n.DivisionId != this.PrivateNote.DivisionId.Value)))
                {
                    var didRes = (await DivRepo.Get(this.PrivateNote.DivisionId.Value)).Result;
                    providerDivisions.Add(didRes);
                }

                // The list is sorted by name before being copied into lookup items. A null Active
                // becomes false.
                providerDivisions.OrderBy(x => x.Name).ForEach(l =>
                {
                    Divisions.Add(new LookupItemModel()
                    {
                        Description = l.Name,
                        Id = l.DivisionId,
                        Active = l.Active.GetValueOrDefault()
                    });
                });


                // Loads the full note type model rather than plain lookup items, because filtering
                // needs each type's DivisionId.
                var noteTypes = await LookupRepo.FullModel<PrivateNoteTypeModel>();
                this.NoteTypes = noteTypes.Result;

                // Handles a note type on the note that is missing from the loaded list. It is
                // fetched by id and appended so the existing selection still resolves.
                if ((this.PrivateNote.PrivateNoteTypeId != null) &&
                    (this.NoteTypes.All(n => n.PrivateNoteTypeId != this.PrivateNote.PrivateNoteTypeId.Value)))
                {
                    var typRes = (await LookupRepo.FullModel<PrivateNoteTypeModel>(this.PrivateNote.PrivateNoteTypeId.Value)).Result;
                    this.NoteTypes.Add(typRes);
                }

               

                // Unlike AfterDivisionSet, this first filter leaves PrivateNoteTypeId alone, so a
                // note being reopened keeps its saved type.
                FilterNoteTypes();
                loaded = true;

            });

            // A re-render is requested so the now-loaded form appears, and only then is focus
            // moved to the encounter input. That input carries this class name through its
            // InputCssClass parameter.
            StateHasChanged();
            await FocusByClassName("enc-input-field");
        }

        #region event handlers

        private async Task AfterEncounterSet()
        {
            int? encounterId = this.PrivateNote.EncounterId;
            // Clearing the encounter also clears the division. That in turn clears the note type
            // and empties the type list, because there is no division left to filter by.
            if (encounterId == null)
            {
                
               this.PrivateNote.DivisionId = null;
               AfterDivisionSet();
            }
            else
            {
                var e = (await this.EncRepo.Get(encounterId.Value)).Result;

                // The division is replaced only when it differs, so choosing another encounter in
                // the same division keeps the chosen note type. If Get returns null, the division
                // becomes null.
                if (e?.DivisionId != this.PrivateNote.DivisionId)
                {
                    this.PrivateNote.DivisionId = e?.DivisionId;
                    AfterDivisionSet();
                }
            }
        }

        /// <summary>
        /// With no division the list ends up empty. With division 4, it keeps types whose
        /// DivisionId is 4 or null. Clearing first stops repeated calls from adding duplicates.
        /// </summary>
        private void FilterNoteTypes()
        {
            // Returns early, leaving FilteredNoteTypes exactly as it was.
            if (this.NoteTypes == null)
            {
                return;
            }
            this.FilteredNoteTypes.Clear();

            (this.PrivateNote.DivisionId.HasValue
                ? this.NoteTypes.Where(n => n.DivisionId == this.PrivateNote.DivisionId || n.DivisionId == null).ToList()
                : new()).ForEach(f =>
            {
                this.FilteredNoteTypes.Add(new LookupItemModel()
                {
                    Id = f.PrivateNoteTypeId,
                    Description = f.Name,
                    Active = f.Active.GetValueOrDefault()
                });
            }

            );
        }

        private void AfterDivisionSet()
        {
            // The type is cleared before refiltering, because the old type may belong to a
            // different division than the new one.
            this.PrivateNote.PrivateNoteTypeId = null;
            FilterNoteTypes();
        }


        /// <summary>
        /// If the save reports failure, the method returns before Select, so the dialog stays open
        /// with the edits kept. On success, the chrome's Select receives the saved result.
        /// </summary>
        private async void OkClicked()
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {

                    var res = await NoteRepo.Save(this.PrivateNote);
                    if (!res.Success)
                    {
                        return;
                    }


                    await dlgRef.Select(res.Result);
                });
            }
        #endregion



    }
}
