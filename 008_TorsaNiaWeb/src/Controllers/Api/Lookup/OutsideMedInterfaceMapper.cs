/*
 * Supplies the outside medication type to the shared interface mapper base, which narrows the
 * finder's medication interfaces to that type when building lookups.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Interfaces;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    /// <summary>
    /// Gets the list of "OutSide" interfaces
    /// </summary>
    public class OutsideMedInterfaceMapper : MedInterfaceMapperBase
    {
        public OutsideMedInterfaceMapper(MedicationInterfaceFinder finder)
            : base(finder)
        {
        }

        public override MedicationType MedicationType
        {
            get { return MedicationType.OUTSIDE; }
        }
    }
}
