// Stand-in for the framework's search arguments of the finders (the accommodation application finder).
using System;

namespace SelveMex.Common.BLL.Accommodation
{
    /// <summary>The search of the accommodation application finder; a criterion left null is not applied.</summary>
    public class AccommodationAppViewArgs
    {
        public int? PatientId { get; set; }
        public AccommodationApplicationStatus? Status { get; set; }
        public int? AssignedToId { get; set; }
        public int? SiteId { get; set; }
        public DateTime? SubmittedFrom { get; set; }
        public DateTime? SubmittedTo { get; set; }
    }
}
