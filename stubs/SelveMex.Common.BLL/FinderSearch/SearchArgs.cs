// Stand-in for the framework's search arguments of the finders (the patient finder and its pages, the appointment finder, the plan finder, the patient plan finder, the patient sport finder, the exposure finder).
using System;
using System.Collections.Generic;
using SelveMex.Common.Shared.Enums;

namespace SelveMex.Common.BLL.FinderSearch
{
    /// <summary>The search of the patient finder; a criterion left null is not applied.</summary>
    public class PatientFinderSearchArgs
    {
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string InstitutionId { get; set; }
    }

    /// <summary>One page of the patient finder, in the sort order: Page counts from 1.</summary>
    public class PatientFinderPagingArg
    {
        public string SortExpression { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
    }

    /// <summary>The search of the appointment finder; a criterion left null is not applied.</summary>
    public class AppointmentFinderSearchArgs
    {
        public int? AppointmentId { get; set; }
        public int? PatientId { get; set; }
        public List<int> PrimaryProviderIds { get; set; } = new List<int>();
        public List<int> DivisionIds { get; set; } = new List<int>();
        public DynamicUsersType? DynamicSearchUsersType { get; set; }
        public DynamicDate? DynamicSearchDate { get; set; }
        public DateTime? StartDateFrom { get; set; }
        public DateTime? StartDateTo { get; set; }
        public bool? HasCheckIn { get; set; }
        public bool IncludeAdminAppts { get; set; }
        public bool IncludeOtherProvidersInAppointmentList { get; set; }
        public DateTime? UpdateDate { get; set; }
        /// <summary>The resources (division accesses) whose appointments are wanted besides those of PrimaryProviderIds.</summary>
        public List<int> ResourceDivisionAccessIds { get; set; } = new List<int>();
    }

    /// <summary>The search of the plan finder; a criterion left null is not applied.</summary>
    public class PlanFinderSearchArgs
    {
        public int? PlanId { get; set; }
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string PlanIdNumber { get; set; }
        public decimal? Premium { get; set; }
        public string SubCode { get; set; }
        public string InterfaceId { get; set; }
        public string InstitutionPIN { get; set; }
        public bool ActiveOnly { get; set; }
        public List<int> StateIds { get; set; } = new List<int>();
        public List<int> CoverageTypes { get; set; } = new List<int>();
        public List<int> PlanTypes { get; set; } = new List<int>();
    }

    /// <summary>The search of the patient plan finder; a criterion left null is not applied.</summary>
    public class PatientPlanFinderSearchArgs
    {
        public int? PatientPlanId { get; set; }
        public int? PatientId { get; set; }
    }

    /// <summary>The search of the patient sport finder; a criterion left null is not applied.</summary>
    public class PatientSportSearchArgs
    {
        public int? PatientId { get; set; }
    }

    /// <summary>The search of the exposure finder; a criterion left null is not applied.</summary>
    public class ExposureSearchArgs
    {
        public int? SportId { get; set; }
        public DateTime? From { get; set; }
        public DateTime? To { get; set; }
        public bool? Active { get; set; }
    }
}
