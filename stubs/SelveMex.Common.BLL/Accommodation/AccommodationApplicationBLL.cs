// Stand-in for the framework's accommodation application record (ACCOMMODATION_APPLICATION).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Accommodation
{
    [ClassDescription(TableName = "ACCOMMODATION_APPLICATION", FriendlyName = "Accommodation Application")]
    public class AccommodationApplicationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ACCOMMODATION_APPLICATION_ID", Label = "Accommodation Application ID")] public int? AccommodationApplicationId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "PHONE_NUMBER", MaxLength = 30, Label = "Phone Number")] public string PhoneNumber { get; set; }
        [PropertyDescription(FieldName = "EMAIL_ADDRESS", MaxLength = 60, Label = "Email Address")] public string EmailAddress { get; set; }
        [PropertyDescription(FieldName = "PREFERRED_PRONOUN", MaxLength = 60, Label = "Pronouns")] public string PreferredPronoun { get; set; }
        [PropertyDescription(FieldName = "TERM_ID", Label = "Term ID")] public int? TermId { get; set; }
        [PropertyDescription(FieldName = "SITE_ID", Label = "Site")] public int? SiteId { get; set; }
        [PropertyDescription(FieldName = "IMPACT1", Label = "Impact 1")] public string Impact1 { get; set; }
        [PropertyDescription(FieldName = "IMPACT2", Label = "Impact 2")] public string Impact2 { get; set; }
        [PropertyDescription(FieldName = "PREVIOUS_ACCOMMODATIONS", Label = "Previous Accommodations")] public string PreviousAccommodations { get; set; }
        [PropertyDescription(FieldName = "APPLICATION_STATUS", Label = "Application Status")] public AccommodationApplicationStatus? ApplicationStatus { get; set; }
        [PropertyDescription(FieldName = "REVIEWERS_NOTE", Label = "Reviewer's Note")] public string ReviewersNote { get; set; }
        [PropertyDescription(FieldName = "ASSIGNED_TO_ID", Label = "Assigned To")] public int? AssignedToId { get; set; }
        [PropertyDescription(FieldName = "SUBMITTED_DATE", Label = "Submitted Date")] public DateTime? SubmittedDate { get; set; }
        [PropertyDescription(FieldName = "OTHER_ACCOMMODATIONS_REQUESTED", Label = "Other Accommodations Requested")] public string OtherAccommodationsRequested { get; set; }
    }
}
