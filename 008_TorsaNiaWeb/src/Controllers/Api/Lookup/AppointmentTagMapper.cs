using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using TorsaNia.Web.Models.Appointment;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    /// <summary>
    /// Maps the appointment tags, editable as the other lookups are.
    /// </summary>
    public class AppointmentTagMapper : DefaultLookupMapper<AppointmentTagBLL, AppointmentTagModel>
    {
        public AppointmentTagMapper(IEntityFinder entityFinder, IEntityFactory entityFactory)
            : base(entityFinder, entityFactory, e => new AppointmentTagModel(e))
        {
        }
    }
}
