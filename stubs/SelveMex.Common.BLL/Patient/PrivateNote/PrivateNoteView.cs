// Stand-in for the framework's private note view (the PRIVATE_NOTE_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient.PrivateNote
{
    [ClassDescription(TableName = "PRIVATE_NOTE_VIEW", KeyField = "PRIVATE_NOTE_ID", FriendlyName = "Private Note View", DataAudited = false)]
    public class PrivateNoteView : EntityBase
    {
        [PropertyDescription(FieldName = "PRIVATE_NOTE_ID", Label = "Private Note Id")] public int? PrivateNoteId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter Id")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_DATE", Label = "Encounter Date")] public DateTime? EncounterDate { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "Division Id")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "DIVISION", Label = "Division")] public string Division { get; set; }
        [PropertyDescription(FieldName = "NOTE_TYPE_ID", Label = "Private Note Type Id")] public int? NoteTypeId { get; set; }
        [PropertyDescription(FieldName = "NOTE_TYPE", Label = "Note Type")] public string NoteType { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID", Label = "Dravivel User Id")] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER", Label = "Create User")] public string DravivelUser { get; set; }
    }
}

namespace SelveMex.Common.BLL.Patient.PrivateNote
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Finds a patient's private notes that the searching user may read: written by the user or a user in
    /// DravivelUserIdList (those the user is a proxy for), in no division or one of DivisionIdList.
    /// </summary>
    public class PrivateNoteViewSvc
    {
        private readonly IEntityFinder finder;

        public PrivateNoteViewSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public List<PrivateNoteView> Search(PrivateNoteViewSearchArgs args)
        {
            var preds = new List<Predicate>();
            if (args.PatientId.HasValue) preds.Add(new Predicate("PATIENT_ID", Operator.Equal, args.PatientId));
            var writers = new List<int>(args.DravivelUserIdList ?? new List<int>());
            if (args.UserId.HasValue) writers.Add(args.UserId.Value);
            preds.Add(new Predicate("DRAVIVEL_USER_ID", Operator.In, writers));
            return finder.Search<PrivateNoteView>("PRIVATE_NOTE_ID DESC", preds.ToArray())
                .Where(n => n.DivisionId == null || args.DivisionIdList == null || args.DivisionIdList.Contains(n.DivisionId.Value))
                .ToList();
        }

        /// <summary>Whether the note is one the search finds.</summary>
        public bool AccessCheck(PrivateNoteViewSearchArgs args, int privateNoteId) => Search(args).Any(n => n.PrivateNoteId == privateNoteId);
    }
}
