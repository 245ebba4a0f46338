/*
 * Supplies the in-house medication type to the shared interface mapper base, which narrows the
 * finder's medication interfaces to that type when building lookups.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Interfaces;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    /// <summary>
    /// Gets the list of In-House Interfaces
    /// </summary>
    public class InHouseMedInterfaceMapper : MedInterfaceMapperBase
    {
        public InHouseMedInterfaceMapper(MedicationInterfaceFinder finder)
            : base(finder)
        {
        }

        public override MedicationType MedicationType
        {
            get { return MedicationType.INHOUSE; }
        }
    }
}
