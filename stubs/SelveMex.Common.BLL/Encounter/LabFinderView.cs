// Stand-in for the framework's lab finder view (the LAB_FINDER_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "LAB_FINDER_VIEW", KeyField = "LAB_ID", FriendlyName = "Lab Finder View", DataAudited = false)]
    public class LabFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "LAB_ID", Label = "Lab Id")] public int? LabId { get; set; }
        [PropertyDescription(FieldName = "ORDER_DATE", Label = "Order Date")] public DateTime? OrderDate { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "CODE", Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "ORDERING_PROVIDER_DISPLAY_NAME", Label = "Ordering Provider Display Name")] public string OrderingProviderDisplayName { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSIS", Label = "Diagnoses")] public string Diagnosis { get; set; }
        [PropertyDescription(FieldName = "TEST_DATE", Label = "Test Date")] public DateTime? TestDate { get; set; }
        [PropertyDescription(FieldName = "COLLECT_DATE", Label = "Collect Date")] public DateTime? CollectDate { get; set; }
        [PropertyDescription(FieldName = "COLLECTED_BY", Label = "Collected By")] public string CollectedBy { get; set; }
        [PropertyDescription(FieldName = "PERFORMED_DATE", Label = "Performed Date")] public DateTime? PerformedDate { get; set; }
        [PropertyDescription(FieldName = "RESULT_STATUS", Label = "Result Status")] public string ResultStatus { get; set; }
        [PropertyDescription(FieldName = "HAS_NOTES", Label = "Has Notes")] public string HasNotes { get; set; }
        [PropertyDescription(FieldName = "HAS_IMAGES", Label = "Has Images")] public string HasImages { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_DATE", Label = "Encounter Date")] public DateTime? EncounterDate { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS", Label = "Sign Off Status")] public string SignOffStatus { get; set; }
        [PropertyDescription(FieldName = "SHOULD_USE_ALT_TEXT_COLOR", Label = "Should Use Alt Text Color")] public bool ShouldUseAltTextColor { get; set; }
    }
}

namespace SelveMex.Common.BLL.Encounter
{
    using System.Collections.Generic;
    using System.Linq;
    using SelveMex.Common.BLL.User;
    using SelveMex.Common.Shared.DI;

    /// <summary>
    /// Finds labs by LabSearchArgs; unless AllowCrossDivisionAccess, only labs of the divisions the
    /// current user works in, and restricted labs only with IncludeRestricted.
    /// </summary>
    public class LabFinderViewSvc
    {
        private readonly IEntityFinder finder;
        private readonly DravivelUserBLL currentUser;

        public LabFinderViewSvc(IEntityFinder finder, [CurrentUser] DravivelUserBLL currentUser)
        {
            this.finder = finder;
            this.currentUser = currentUser;
        }

        public List<LabFinderView> Search(LabSearchArgs args)
        {
            var preds = new List<Predicate>();
            void Value(string field, object value)
            {
                if (value != null) preds.Add(new Predicate(field, Operator.Equal, value));
            }
            void Done(string field, bool? done)
            {
                if (done.HasValue) preds.Add(new Predicate(field, done.Value ? Operator.IsNotNull : Operator.IsNull));
            }
            Value("LAB_ID", args.LabId);
            Value("PATIENT_ID", args.PatientId);
            Value("ENCOUNTER_ID", args.EncounterId);
            Value("OUTSIDE_PROVIDER_ID", args.OutsideProviderId);
            Value("ORDERING_USER_ID", args.OrderingUserId);
            Value("ORDERING_PROVIDER_ID", args.OrderingProviderId);
            Value("CLINICAL_CODE_ID", args.ClinicalCodeId);
            if (args.EncounterDate.HasValue)
            {
                preds.Add(new Predicate("ENCOUNTER_DATE", Operator.GreaterThanEqual, args.EncounterDate.Value.Date));
                preds.Add(new Predicate("ENCOUNTER_DATE", Operator.LessThan, args.EncounterDate.Value.Date.AddDays(1)));
            }
            if (args.ActiveOnly) preds.Add(new Predicate("ACTIVE", Operator.Equal, true));
            Done("CERTIFIED_DATE", args.Certified);
            Done("PERFORMED_DATE", args.Performed);
            Done("COLLECT_DATE", args.Collected);
            if (args.RequestStatus != null && args.RequestStatus.Count > 0) preds.Add(new Predicate("REQUEST_STATUS", Operator.In, args.RequestStatus));
            if (args.TestDateFrom.HasValue) preds.Add(new Predicate("TEST_DATE", Operator.GreaterThanEqual, args.TestDateFrom.Value.Date));
            if (args.TestDateTo.HasValue) preds.Add(new Predicate("TEST_DATE", Operator.LessThan, args.TestDateTo.Value.Date.AddDays(1)));
            if (!args.IncludeRestricted) preds.Add(new Predicate("RESTRICTED", Operator.Equal, false));
            if (!args.AllowCrossDivisionAccess)
                preds.Add(new Predicate("DIVISION_ID", Operator.In, currentUser.UserAccessDivisions.Where(a => a.Active == true).Select(a => a.DivisionId).ToList()));
            return finder.Search<LabFinderView>("ORDER_DATE DESC", preds.ToArray());
        }
    }
}
