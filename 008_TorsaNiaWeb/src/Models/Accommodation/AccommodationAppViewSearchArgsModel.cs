/*
 * Holds the filter and paging input for searching accommodation applications and turns the filters
 * into an AccommodationAppViewArgs through ToArgs. Paging and ordering stay on this object through
 * PagedSearchArgsBase. Rows are keyed by the application id column and sorted by submitted date
 * unless another order is chosen.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Accommodation;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Accommodation
{
    [TypeScriptCodeGen]
    public class AccommodationAppViewSearchArgsModel : PagedSearchArgsBase
    {
        [PropertyDescription(Label = "Status")]
        public AccommodationApplicationStatus? Status { get; set; }

        [PropertyDescription(Label = "Submitted From")]
        public DateTime? SubmittedFrom { get; set; }

        [PropertyDescription(Label = "Submitted To")]
        public DateTime? SubmittedTo { get; set; }

        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Assigned To Id")]
        public int? AssignedToId { get; set; }

        [PropertyDescription(Label = "Site Id")]
        public int? SiteId { get; set; }

        public override string UniqueField => "ACCOMMODATION_APPLICATION_ID";
        protected override SortFields DefaultSortOrder => new SortFields(new SortField("SUBMITTED_DATE"));

        /// <summary>
        /// Copies only the six filter values, nulls included, so an unset filter stays null in the
        /// args. Paging and sort settings are not carried over.
        /// </summary>
        public AccommodationAppViewArgs ToArgs()
        {
            return new AccommodationAppViewArgs()
            {
                Status = Status,
                PatientId = PatientId,
                AssignedToId = AssignedToId,
                SiteId = SiteId,
                SubmittedFrom = SubmittedFrom,
                SubmittedTo = SubmittedTo
            };
        }
    }
}
