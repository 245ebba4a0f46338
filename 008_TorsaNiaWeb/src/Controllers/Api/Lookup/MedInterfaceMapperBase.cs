/*
 * Base for mappers that list the medication interfaces of a single medication type, which each
 * subclass chooses through the abstract MedicationType property. GetLookups filters the finder's
 * full interface list by that type and marks every item active, so includeInactive has no effect.
 * Get scans the same list for the requested id.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Interfaces;
using TorsaNia.Web.Models.Lookup;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public abstract class MedInterfaceMapperBase : LookupMapperBase 
    {
        private readonly MedicationInterfaceFinder finder;

        public abstract MedicationType MedicationType { get; }

        protected MedInterfaceMapperBase(MedicationInterfaceFinder finder)
        {
            this.finder = finder;
        }

        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            return finder.GetMedInterfaces()
                .Where(i => i.MedicationType == MedicationType)
                .Select(i => new LookupItem
                {
                    Id = i.InterfaceId,
                    Description = i.Name,
                    Active = true,
                })
                .ToList();
        }

        public override LookupItem Get(int id)
        {
            // Each call rebuilds the whole filtered list and returns NotFoundItem when no
            // interface has the id.
            return GetLookups(false).FirstOrDefault(i => i.Id == id) ?? NotFoundItem;
        }
    }
}
