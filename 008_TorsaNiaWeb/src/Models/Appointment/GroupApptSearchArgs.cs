/*
 * Paged search arguments for group appointments, keyed uniquely on APPOINTMENT_ID and sorted by
 * START_DATE by default.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class GroupApptSearchArgs : PagedSearchArgsBase
    {
        public override string UniqueField => "APPOINTMENT_ID";

        protected override SortFields DefaultSortOrder => new SortFields(new SortField("START_DATE"));
    }
}
