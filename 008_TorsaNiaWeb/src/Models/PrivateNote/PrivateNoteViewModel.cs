/*
 * Read-only display row for a private note, copied field by field from a PrivateNoteView. Ids and
 * dates are nullable, so a missing value in the view stays null instead of becoming 0 or a default
 * date. Unlike the other models here, this class does not derive from ModelBase. Id fields take
 * their descriptions from the matching business-object properties, while text fields shown next to
 * ids have labels of their own.
 */
using System;
using SelveMex.Common.BLL.Patient.PrivateNote;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.PrivateNote
{
    [TypeScriptCodeGen]
    public class PrivateNoteViewModel
    {
        public PrivateNoteViewModel()
        {
        }

        public PrivateNoteViewModel(PrivateNoteView view)
        {
            // The properties are assigned one by one, so a property added to this class stays
            // empty until a line for it is added here. A null view throws a NullReferenceException
            // on the first access.
            this.PrivateNoteId = view.PrivateNoteId;
            this.PatientId = view.PatientId;
            this.EncounterId = view.EncounterId;
            this.EncounterDate = view.EncounterDate;
            this.DivisionId = view.DivisionId;
            this.Division = view.Division;
            this.NoteTypeId = view.NoteTypeId;
            this.NoteType = view.NoteType;
            this.Note = view.Note;
            this.DravivelUserId = view.DravivelUserId;
            this.DravivelUser = view.DravivelUser;
            this.CreateDate = view.CreateDate;
            this.UpdateDate = view.UpdateDate;
        }

        [PropertyDescription(typeof(PrivateNoteBLL), nameof(PrivateNoteBLL.PrivateNoteId))]
        public int? PrivateNoteId { get; set; }

        [PropertyDescription(typeof(PrivateNoteBLL), nameof(PrivateNoteBLL.PatientId))]
        public int? PatientId { get; set; }

        [PropertyDescription(typeof(PrivateNoteBLL), nameof(PrivateNoteBLL.EncounterId))]
        public int? EncounterId { get; set; }

        /// <summary>
        /// This description points at EncounterBLL rather than PrivateNoteBLL, unlike the other id
        /// and date fields.
        /// </summary>
        [PropertyDescription(typeof(SelveMex.Common.BLL.Encounter.EncounterBLL), nameof(SelveMex.Common.BLL.Encounter.EncounterBLL.EncounterDate))]
        public DateTime? EncounterDate { get; set; }

        [PropertyDescription(typeof(PrivateNoteBLL), nameof(PrivateNoteBLL.DivisionId))]
        public int? DivisionId { get; set; }

        /// <summary>
        /// Division, NoteType and DravivelUser are display text sent alongside their ids, so they
        /// carry their own labels.
        /// </summary>
        [PropertyDescription(Label = "Division", Hint = "The Division associated with the Private Note.")]
        public string Division { get; set; }

        /// <summary>
        /// The property is named NoteTypeId, but its description comes from PrivateNoteTypeId on
        /// the business object.
        /// </summary>
        [PropertyDescription(typeof(PrivateNoteBLL), nameof(PrivateNoteBLL.PrivateNoteTypeId))]
        public int? NoteTypeId { get; set; }

        [PropertyDescription(Label = "Note Type", Hint = "The type of Private Note.")]
        public string NoteType { get; set; }

        [PropertyDescription(typeof(PrivateNoteBLL), nameof(PrivateNoteBLL.Note))]
        public string Note { get; set; }

        [PropertyDescription(typeof(PrivateNoteBLL), nameof(PrivateNoteBLL.DravivelUserId))]
        public int? DravivelUserId { get; set; }

        [PropertyDescription(Label = "Create User", Hint = "The author of the Private Note.")]
        public string DravivelUser { get; set; }

        /// <summary>
        /// The two dates below have their own labels and take no description from PrivateNoteBLL.
        /// </summary>
        [PropertyDescription(Label = "Create Date", Hint = "The date the Private Note was created.")]
        public DateTime? CreateDate { get; set; }

        [PropertyDescription(Label = "Update Date", Hint = "The date the Private Note was last updated.")]
        public DateTime? UpdateDate { get; set; }
    }
}
