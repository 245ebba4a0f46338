// Stand-in for the framework's plan finder view (the PLAN_FINDER_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.FinderSearch
{
    [ClassDescription(TableName = "PLAN_FINDER_VIEW", KeyField = "PLAN_ID", FriendlyName = "Plan Finder View", DataAudited = false)]
    public class PlanFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "PLAN_ID", Label = "Plan ID")] public int? PlanId { get; set; }
        [PropertyDescription(FieldName = "NAME", Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ADDRESS1", Label = "Address")] public string Address1 { get; set; }
        [PropertyDescription(FieldName = "ADDRESS2", Label = "Address 2")] public string Address2 { get; set; }
        [PropertyDescription(FieldName = "CITY", Label = "City")] public string City { get; set; }
        [PropertyDescription(FieldName = "ZIP_CODE", Label = "Zip Code")] public string ZipCode { get; set; }
        [PropertyDescription(FieldName = "PHONE", Label = "Phone")] public string Phone { get; set; }
        [PropertyDescription(FieldName = "FAX", Label = "Fax")] public string Fax { get; set; }
        [PropertyDescription(FieldName = "PLAN_TYPE", Label = "Plan Type")] public PlanType? PlanType { get; set; }
        [PropertyDescription(FieldName = "COVERAGE_TYPE", Label = "Coverage Type")] public CoverageType? CoverageType { get; set; }
        [PropertyDescription(FieldName = "SUBCODE", Label = "Subcode")] public string Subcode { get; set; }
        [PropertyDescription(FieldName = "EFFECTIVE_DATE", Label = "Effective Date")] public DateTime? EffectiveDate { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Label = "Expiration")] public DateTime? ExpirationDate { get; set; }
        [PropertyDescription(FieldName = "PREMIUM", Label = "Premium")] public decimal? Premium { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "PLAN_ID_NUMBER", Label = "Plan ID Number")] public string PlanIdNumber { get; set; }
        [PropertyDescription(FieldName = "INST_PIN", Label = "Inst. PIN")] public string InstPin { get; set; }
        [PropertyDescription(FieldName = "INST_GROUP", Label = "Inst. Group")] public string InstGroup { get; set; }
        [PropertyDescription(FieldName = "INTERFACE_ID", Label = "Interface ID")] public string InterfaceId { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "STATE", Label = "State")] public string State { get; set; }
        [PropertyDescription(FieldName = "AUTO_BURSAR", Label = "Auto Bursar")] public bool? AutoBursar { get; set; }
        [PropertyDescription(FieldName = "CONTACT_DISPLAY_NAME", Label = "Contact")] public string ContactDisplayName { get; set; }
        [PropertyDescription(FieldName = "FEE_SCHEDULE_NAME", Label = "Fee Schedule")] public string FeeScheduleName { get; set; }
        [PropertyDescription(FieldName = "SECONDARY", Label = "Secondary")] public bool? Secondary { get; set; }
    }
}

namespace SelveMex.Common.BLL.FinderSearch
{
    using System.Collections.Generic;

    /// <summary>Finds plans by PlanFinderSearchArgs: texts match their beginning, lists any of their values; by name.</summary>
    public class PlanFinderViewSvc
    {
        private readonly IEntityFinder finder;

        public PlanFinderViewSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public List<PlanFinderView> Search(PlanFinderSearchArgs args)
        {
            var preds = new List<Predicate>();
            void Text(string field, string value)
            {
                if (!string.IsNullOrEmpty(value)) preds.Add(new Predicate(field, Operator.BeginsWith, value));
            }
            void Value(string field, object value)
            {
                if (value != null) preds.Add(new Predicate(field, Operator.Equal, value));
            }
            void AnyOf(string field, List<int> values)
            {
                if (values != null && values.Count > 0) preds.Add(new Predicate(field, Operator.In, values));
            }
            Value("PLAN_ID", args.PlanId);
            Text("NAME", args.Name);
            Text("ADDRESS1", args.Address1);
            Text("ADDRESS2", args.Address2);
            Text("CITY", args.City);
            Text("ZIP_CODE", args.ZipCode);
            Text("PHONE", args.Phone);
            Text("FAX", args.Fax);
            Value("EFFECTIVE_DATE", args.EffectiveDate);
            Value("EXPIRATION_DATE", args.ExpirationDate);
            Text("PLAN_ID_NUMBER", args.PlanIdNumber);
            Value("PREMIUM", args.Premium);
            Text("SUBCODE", args.SubCode);
            Text("INTERFACE_ID", args.InterfaceId);
            Text("INST_PIN", args.InstitutionPIN);
            if (args.ActiveOnly) preds.Add(new Predicate("ACTIVE", Operator.Equal, true));
            AnyOf("STATE_ID", args.StateIds);
            AnyOf("COVERAGE_TYPE", args.CoverageTypes);
            AnyOf("PLAN_TYPE", args.PlanTypes);
            return finder.Search<PlanFinderView>("NAME", preds.ToArray());
        }
    }
}
