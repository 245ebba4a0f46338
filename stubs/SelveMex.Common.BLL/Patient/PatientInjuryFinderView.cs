// Stand-in for the framework's injury finder (the PATIENT_INJURY_FINDER_VIEW view of db/schema.sql: a patient's injury events and their injuries), its search arguments and service.
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_INJURY_FINDER_VIEW", KeyField = "PATIENT_INJURY_EVENT_ID", FriendlyName = "Patient Injury Finder View", DataAudited = false)]
    public class PatientInjuryFinderView : ORMapping.EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_INJURY_EVENT_ID", Label = "Injury Event Id")] public int? PatientInjuryEventId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_INJURY_ID", Label = "Injury Id")] public int? PatientInjuryId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "SPORT_ID", Label = "Sport Id")] public int? SportId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_SPORT_ID", Label = "Patient Sport Id")] public int? PatientSportId { get; set; }
        [PropertyDescription(FieldName = "SPORT_NAME", Label = "Sport")] public string SportName { get; set; }
        [PropertyDescription(FieldName = "GAME_STATUS", Label = "Game Status")] public string GameStatus { get; set; }
        [PropertyDescription(FieldName = "PRACTICE_STATUS", Label = "Practice Status")] public string PracticeStatus { get; set; }
        [PropertyDescription(FieldName = "ATHLETE_LAST_NAME", Label = "Last Name")] public string AthleteLastName { get; set; }
        [PropertyDescription(FieldName = "ATHLETE_FIRST_NAME", Label = "First Name")] public string AthleteFirstName { get; set; }
        [PropertyDescription(FieldName = "ATHLETE_DISPLAY_NAME", Label = "Athlete")] public string AthleteDisplayName { get; set; }
        [PropertyDescription(FieldName = "EVENT_TYPE_TEXT", Label = "Type")] public string EventTypeText { get; set; }
        [PropertyDescription(FieldName = "INJURY_DATE", Label = "Injury Date")] public DateTime? InjuryDate { get; set; }
        [PropertyDescription(FieldName = "TRAINER_FIRST_NAME", Label = "Trainer First Name")] public string TrainerFirstName { get; set; }
        [PropertyDescription(FieldName = "TRAINER_LAST_NAME", Label = "Trainer Last Name")] public string TrainerLastName { get; set; }
        [PropertyDescription(FieldName = "TRAINER_DISPLAY_NAME", Label = "Trainer")] public string TrainerDisplayName { get; set; }
        [PropertyDescription(FieldName = "RETURN_DATE", Label = "Return Date")] public DateTime? ReturnDate { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "CONCUSSION", Label = "Concussion")] public string Concussion { get; set; }
        [PropertyDescription(FieldName = "CLOSED_DATE", Label = "Closed Date")] public DateTime? ClosedDate { get; set; }
        [PropertyDescription(FieldName = "INJURY_NAME", Label = "Injury")] public string InjuryName { get; set; }
        [PropertyDescription(FieldName = "INJURY_ACTION_NAME", Label = "Action")] public string InjuryActionName { get; set; }
        [PropertyDescription(FieldName = "HAS_NOTE", Label = "Has Note")] public string HasNote { get; set; }
        [PropertyDescription(FieldName = "BODY_PART", Label = "Body Part")] public string BodyPart { get; set; }
        [PropertyDescription(FieldName = "BODY_AREA", Label = "Body Area")] public string BodyArea { get; set; }
        [PropertyDescription(FieldName = "INJURY_INFO", Label = "Injury Info")] public string InjuryInfo { get; set; }
        [PropertyDescription(FieldName = "INJURY_SIDE", Label = "Side")] public string InjurySide { get; set; }
        [PropertyDescription(FieldName = "INJURY_SITE", Label = "Site")] public string InjurySite { get; set; }
        [PropertyDescription(FieldName = "INJURY_AGE", Label = "Injury Age")] public int? InjuryAge { get; set; }
        [PropertyDescription(FieldName = "PREVENTIVE", Label = "Preventive")] public int? Preventive { get; set; }
        [PropertyDescription(FieldName = "EVENT_OPTIONS_INFO", Label = "Event Options")] public string EventOptionsInfo { get; set; }
        [PropertyDescription(FieldName = "INJURY_OPTIONS_INFO", Label = "Injury Options")] public string InjuryOptionsInfo { get; set; }
    }

    /// <summary>The search of the injury finder; a criterion left null (or empty) is not applied.</summary>
    public class PatientInjuryFinderViewSearchArgs
    {
        public List<int> SportIds { get; set; } = new List<int>();
        public bool? ActiveInSport { get; set; }
        /// <summary>Closed injuries (true) or open ones (false).</summary>
        public bool? InjuryClosed { get; set; }
        public int? AthleticTrainerId { get; set; }
        public int? PatientId { get; set; }
        public int? PatientInjuryEventId { get; set; }
        public int? PatientInjuryId { get; set; }
        /// <summary>Only the rows of an injury (not of an event without one).</summary>
        public bool? MustHavePatientInjury { get; set; }
        /// <summary>Injuries of a preventive body part (true) or of another (false).</summary>
        public bool? PreventiveInjury { get; set; }
        public PagingArg Paging { get; set; }
    }

    public class PatientInjuryFinderViewSvc : ViewSvcBase<PatientInjuryFinderView>
    {
        public PatientInjuryFinderViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The injuries matching the arguments, the latest first.</summary>
        public List<PatientInjuryFinderView> Search(TransBLL trans, PatientInjuryFinderViewSearchArgs args)
        {
            var preds = new SearchHelper();
            if (args.SportIds.Count > 0)
                preds.AddPredicate("SPORT_ID", args.SportIds, Operator.In);
            preds.AddPredicate("ACTIVE_IN_SPORT", args.ActiveInSport);
            if (args.InjuryClosed.HasValue)
                preds.AddPredicate("CLOSED_DATE", null, args.InjuryClosed.Value ? Operator.IsNotNull : Operator.IsNull);
            preds.AddPredicate("ATHLETIC_TRAINER_ID", args.AthleticTrainerId);
            preds.AddPredicate("PATIENT_ID", args.PatientId);
            preds.AddPredicate("PATIENT_INJURY_EVENT_ID", args.PatientInjuryEventId);
            preds.AddPredicate("PATIENT_INJURY_ID", args.PatientInjuryId);
            if (args.MustHavePatientInjury == true)
                preds.AddPredicate("PATIENT_INJURY_ID", null, Operator.IsNotNull);
            if (args.PreventiveInjury.HasValue)
                preds.AddPredicate("PREVENTIVE", args.PreventiveInjury.Value ? 1 : 0);
            return Search(trans, "INJURY_DATE DESC, PATIENT_INJURY_EVENT_ID DESC, PATIENT_INJURY_ID", preds, args.Paging);
        }
    }
}
