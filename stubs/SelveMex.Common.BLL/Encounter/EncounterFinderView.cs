// Stand-in for the framework's encounter finder view (the ENCOUNTER_FINDER_VIEW view of db/schema.sql)
// and the service that searches it (the encounters of a patient).
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "ENCOUNTER_FINDER_VIEW", KeyField = "ENCOUNTER_ID", FriendlyName = "Encounter Finder View", DataAudited = false)]
    public class EncounterFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter Id")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_RESTRICTED", Label = "Patient Restricted")] public bool? PatientRestricted { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "Division Id")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_TYPE", Label = "Encounter Type")] public EncounterType? EncounterType { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_DATE", Label = "Encounter Date")] public DateTime? EncounterDate { get; set; }
        [PropertyDescription(FieldName = "PROVIDER_NAME", Label = "Provider Name")] public string ProviderName { get; set; }
        [PropertyDescription(FieldName = "DIVISION_NAME", Label = "Division Name")] public string DivisionName { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_REASONS", Label = "Reason For Encounter")] public string EncounterReasons { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS", Label = "Sign Off Status")] public string SignOffStatus { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Label = "Restricted")] public bool? Restricted { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ID", Label = "Appt. ID")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "APPT_STATUS", Label = "Appt. Status")] public AppointmentStatus? ApptStatus { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_TYPE_TEXT", Label = "Appt. Type")] public string AppointmentTypeText { get; set; }
        [PropertyDescription(FieldName = "CHECK_OUT", Label = "Check Out")] public DateTime? CheckOut { get; set; }
        [PropertyDescription(FieldName = "EXAM_OUT", Label = "Exam Out")] public DateTime? ExamOut { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_TAG_NAME", Label = "Encounter Tag")] public string EncounterTagName { get; set; }
        [PropertyDescription(FieldName = "LAST_ADDENDUM_DATE", Label = "Last Addendum Date")] public DateTime? LastAddendumDate { get; set; }
        [PropertyDescription(FieldName = "PROVIDER_OF_RECORD_NAME", Label = "Provider of Record")] public string ProviderOfRecordName { get; set; }
        [PropertyDescription(FieldName = "PUBLISHED_TO_PORTAL", Label = "Published To Portal")] public string PublishedToPortal { get; set; }
        [PropertyDescription(FieldName = "CHART_TEMPLATE_NAME", Label = "Template")] public string ChartTemplateName { get; set; }
    }

    public class EncounterFinderViewSvc : ViewSvcBase<EncounterFinderView>
    {
        public EncounterFinderViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The encounters matching the arguments (those of the patient), the latest first.</summary>
        public List<EncounterFinderView> Search(EncounterSearchArgs args)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", args.PatientId);
            return Search("ENCOUNTER_DATE DESC, ENCOUNTER_ID DESC", preds);
        }
    }

    public class RadiologyFinderViewSvc : ViewSvcBase<RadiologyFinderView>
    {
        public RadiologyFinderViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The radiology orders matching every criterion given, the latest test first.</summary>
        public List<RadiologyFinderView> Search(RadiologySearchArgs args)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("RADIOLOGY_ID", args.RadiologyId);
            preds.AddPredicate("PATIENT_ID", args.PatientId);
            preds.AddPredicate("ENCOUNTER_ID", args.EncounterId);
            preds.AddPredicate("OUTSIDE_PROVIDER_ID", args.OutsideProviderId);
            preds.AddPredicate("ORDERING_PROVIDER_ID", args.OrderingProviderId);
            preds.AddPredicate("ORDERING_USER_ID", args.OrderingUserId);
            preds.AddPredicate("CLINICAL_CODE_ID", args.ClinicalCodeId);
            if (args.EncounterDate.HasValue)
            {
                preds.AddPredicate("ENCOUNTER_DATE", args.EncounterDate.Value.Date, Operator.GreaterThanEqual);
                preds.AddPredicate("ENCOUNTER_DATE", args.EncounterDate.Value.Date.AddDays(1), Operator.LessThan);
            }
            if (args.ActiveOnly) preds.AddPredicate("ACTIVE", true);
            if (args.TestDateFrom.HasValue) preds.AddPredicate("TEST_DATE", args.TestDateFrom.Value.Date, Operator.GreaterThanEqual);
            if (args.TestDateTo.HasValue) preds.AddPredicate("TEST_DATE", args.TestDateTo.Value.Date.AddDays(1), Operator.LessThan);
            if (args.Completed == true || args.ToBeCompleted == false) preds.AddPredicate(new Predicate("COMPLETED_DATE", Operator.IsNotNull));
            if (args.Completed == false || args.ToBeCompleted == true) preds.AddPredicate(new Predicate("COMPLETED_DATE", Operator.IsNull));
            if (args.RequestStatuses != null && args.RequestStatuses.Count > 0) preds.AddPredicate("REQUEST_STATUS", args.RequestStatuses, Operator.In);
            if (!args.IncludeRestricted) preds.AddPredicate("RESTRICTED", false);
            return Search("TEST_DATE DESC, RADIOLOGY_ID DESC", preds);
        }
    }
}
