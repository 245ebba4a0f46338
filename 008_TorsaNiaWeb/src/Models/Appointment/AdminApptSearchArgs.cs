/*
 * Paged search arguments for admin appointments, naming APPOINTMENT_ID as the unique field and
 * START_DATE as the default sort column.
 */
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class AdminApptSearchArgs : PagedSearchArgsBase
    {
        public override string UniqueField
        {
            get
            {
                return "APPOINTMENT_ID";
            }
        }

        protected override SortFields DefaultSortOrder
        {
            get
            {
                return new SortFields(new SortField("START_DATE"));
            }
        }
    }
}
