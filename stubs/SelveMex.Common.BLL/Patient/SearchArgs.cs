// Stand-in for the framework's search arguments of the finders (the patient image finder, the patient eligibility finder, the injury notes of a patient injury).
using System.Collections.Generic;

namespace SelveMex.Common.BLL.Patient
{
    /// <summary>The search of the patient image finder; a criterion left null is not applied.</summary>
    public class PatientImageSearchArgs
    {
        public int? PatientImageId { get; set; }
        public int? PatientId { get; set; }
        public int? EncounterId { get; set; }
        public int? ReferralOutboundId { get; set; }
        public int? ReferralInboundId { get; set; }
        public int? LabId { get; set; }
        public int? RadiologyId { get; set; }
        public int? AppointmentId { get; set; }
        public int? AccommodationApplicationId { get; set; }
        public int? PatientInjuryId { get; set; }
        public List<int> ImgTypeIds { get; set; }
        public bool ExcludeExistingEncounterNoteImages { get; set; }
        public bool? PublishedToPortal { get; set; }
    }

    /// <summary>The search of the patient eligibility finder; a criterion left null is not applied.</summary>
    public class PatientEligibilitySearchArgs
    {
        public int? PatientEligibilityId { get; set; }
        public int? PatientId { get; set; }
        public int? EligibilityId { get; set; }
        public bool? ActiveOnly { get; set; }
    }

    /// <summary>The search of the injury notes of a patient injury; a criterion left null is not applied.</summary>
    public class PatientInjuryNoteViewSearchArgs
    {
        public int? PatientInjuryId { get; set; }
    }
}
