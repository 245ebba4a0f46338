// Stand-in for the framework's accommodation app view (the ACCOMMODATION_APP_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Accommodation
{
    [ClassDescription(TableName = "ACCOMMODATION_APP_VIEW", KeyField = "ACCOMMODATION_APPLICATION_ID", FriendlyName = "Accommodation App View", DataAudited = false)]
    public class AccommodationAppView : EntityBase
    {
        [PropertyDescription(FieldName = "ACCOMMODATION_APPLICATION_ID", Label = "Accommodation App Id")] public int? AccommodationApplicationId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "LAST_NAME", Label = "Last Name")] public string LastName { get; set; }
        [PropertyDescription(FieldName = "FIRST_NAME", Label = "First Name")] public string FirstName { get; set; }
        [PropertyDescription(FieldName = "DISPLAY_NAME", Label = "Name")] public string DisplayName { get; set; }
        [PropertyDescription(FieldName = "PHONE_NUMBER", Label = "Phone #")] public string PhoneNumber { get; set; }
        [PropertyDescription(FieldName = "EMAIL_ADDRESS", Label = "Email")] public string EmailAddress { get; set; }
        [PropertyDescription(FieldName = "PREFERRED_PRONOUN", Label = "Pronoun")] public string PreferredPronoun { get; set; }
        [PropertyDescription(FieldName = "TERM", Label = "Term")] public string Term { get; set; }
        [PropertyDescription(FieldName = "YEAR", Label = "Year")] public string Year { get; set; }
        [PropertyDescription(FieldName = "SITE", Label = "Site")] public string Site { get; set; }
        [PropertyDescription(FieldName = "IMPACT1", Label = "Impact 1")] public string Impact1 { get; set; }
        [PropertyDescription(FieldName = "IMPACT2", Label = "Impact 2")] public string Impact2 { get; set; }
        [PropertyDescription(FieldName = "PREVIOUS_ACCOMMODATIONS", Label = "Prev Accomodations")] public string PreviousAccommodations { get; set; }
        [PropertyDescription(FieldName = "STATUS", Label = "Status")] public string Status { get; set; }
        [PropertyDescription(FieldName = "PATIENT_RESTRICTED", Label = "Patient Restricted")] public bool? PatientRestricted { get; set; }
        [PropertyDescription(FieldName = "ASSIGNED_TO", Label = "Assigned To")] public string AssignedTo { get; set; }
        [PropertyDescription(FieldName = "REVIEWERS_NOTE", Label = "Note")] public string ReviewersNote { get; set; }
        [PropertyDescription(FieldName = "SUBMITTED_DATE", Label = "Submitted Date")] public DateTime? SubmittedDate { get; set; }
        [PropertyDescription(FieldName = "OTHER_ACCOMMODATIONS_REQUESTED", Label = "Others Requested")] public string OtherAccommodationsRequested { get; set; }
    }
}

namespace SelveMex.Common.BLL.Accommodation
{
    using System.Collections.Generic;

    /// <summary>Finds accommodation applications by the criteria of AccommodationAppViewArgs, oldest submission first.</summary>
    public class AccommodationAppViewSvc
    {
        public List<AccommodationAppView> Search(TransBLL trans, AccommodationAppViewArgs args)
        {
            var preds = new List<Predicate>();
            if (args.PatientId.HasValue) preds.Add(new Predicate("PATIENT_ID", Operator.Equal, args.PatientId));
            if (args.Status.HasValue) preds.Add(new Predicate("APPLICATION_STATUS", Operator.Equal, (int)args.Status));
            if (args.AssignedToId.HasValue) preds.Add(new Predicate("ASSIGNED_TO_ID", Operator.Equal, args.AssignedToId));
            if (args.SiteId.HasValue) preds.Add(new Predicate("SITE_ID", Operator.Equal, args.SiteId));
            if (args.SubmittedFrom.HasValue) preds.Add(new Predicate("SUBMITTED_DATE", Operator.GreaterThanEqual, args.SubmittedFrom.Value.Date));
            if (args.SubmittedTo.HasValue) preds.Add(new Predicate("SUBMITTED_DATE", Operator.LessThan, args.SubmittedTo.Value.Date.AddDays(1)));
            return EntityBase.Search<AccommodationAppView>(trans, "SUBMITTED_DATE", preds.ToArray());
        }
    }
}
