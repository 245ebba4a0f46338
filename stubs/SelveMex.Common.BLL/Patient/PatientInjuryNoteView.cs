// Stand-in for the framework's patient injury note view (the PATIENT_INJURY_NOTE_VIEW view of db/schema.sql: a note with its trainer's name) and its service.
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_INJURY_NOTE_VIEW", KeyField = "PATIENT_INJURY_NOTE_ID", FriendlyName = "Patient Injury Note View", DataAudited = false)]
    public class PatientInjuryNoteView : ORMapping.EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_INJURY_NOTE_ID", Label = "Patient Injury Note Id")] public int? PatientInjuryNoteId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_INJURY_ID", Label = "Patient Injury Id")] public int? PatientInjuryId { get; set; }
        [PropertyDescription(FieldName = "NOTE_TYPE", Label = "Note Type")] public InjuryNoteType? NoteType { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "ATHLETIC_TRAINER_ID", Label = "Athletic Trainer Id")] public int? AthleticTrainerId { get; set; }
        [PropertyDescription(FieldName = "ATHLETIC_TRAINER", Label = "Athletic Trainer")] public string AthleticTrainer { get; set; }
    }

    public class PatientInjuryNoteViewSvc : ViewSvcBase<PatientInjuryNoteView>
    {
        public PatientInjuryNoteViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The notes of the injury, the latest first.</summary>
        public List<PatientInjuryNoteView> Search(TransBLL trans, PatientInjuryNoteViewSearchArgs args)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_INJURY_ID", args.PatientInjuryId);
            return Search(trans, "CREATE_DATE DESC, PATIENT_INJURY_NOTE_ID DESC", preds);
        }
    }
}
