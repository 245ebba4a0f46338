// Stand-in for the framework's search arguments of the finders (the encounter finder, the patient health documents of a patient, the lab finder, the radiology finder).
using System;
using System.Collections.Generic;

namespace SelveMex.Common.BLL.Encounter
{
    /// <summary>The search of the encounter finder; a criterion left null is not applied.</summary>
    public class EncounterSearchArgs
    {
        public int? PatientId { get; set; }
    }

    /// <summary>The search of the patient health documents of a patient; a criterion left null is not applied.</summary>
    public class EncounterPatientHealthSearchArgs
    {
        public int? PatientId { get; set; }
    }

    /// <summary>The search of the lab finder; a criterion left null is not applied.</summary>
    public class LabSearchArgs
    {
        public int? LabId { get; set; }
        public int? PatientId { get; set; }
        public int? EncounterId { get; set; }
        public DateTime? EncounterDate { get; set; }
        public int? OutsideProviderId { get; set; }
        public int? OrderingUserId { get; set; }
        public int? OrderingProviderId { get; set; }
        public int? ClinicalCodeId { get; set; }
        public bool ActiveOnly { get; set; }
        public bool? Certified { get; set; }
        public bool? Performed { get; set; }
        public bool? Collected { get; set; }
        public List<int> RequestStatus { get; set; }
        public DateTime? TestDateFrom { get; set; }
        public DateTime? TestDateTo { get; set; }
        public bool IncludeRestricted { get; set; }
        public bool AllowCrossDivisionAccess { get; set; }
    }

    /// <summary>The search of the radiology finder; a criterion left null is not applied.</summary>
    public class RadiologySearchArgs
    {
        public int? RadiologyId { get; set; }
        public int? PatientId { get; set; }
        public int? EncounterId { get; set; }
        public DateTime? EncounterDate { get; set; }
        public int? OutsideProviderId { get; set; }
        public int? OrderingProviderId { get; set; }
        public int? OrderingUserId { get; set; }
        public int? ClinicalCodeId { get; set; }
        public bool ActiveOnly { get; set; }
        public DateTime? TestDateFrom { get; set; }
        public DateTime? TestDateTo { get; set; }
        public bool? Completed { get; set; }
        public bool? ToBeCompleted { get; set; }
        public List<RadRequestStatus> RequestStatuses { get; set; }
        public bool IncludeRestricted { get; set; }
    }
}
