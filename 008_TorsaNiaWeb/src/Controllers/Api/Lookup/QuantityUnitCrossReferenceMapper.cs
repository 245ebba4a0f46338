/*
 * Turns the static QuantityUnitCrossReference.Names list into active lookup items numbered from 1
 * in list order.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Medication;
using TorsaNia.Web.Models.Lookup;
using SelveMex.Common.Shared.Interfaces.NCPDP2017071;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public class QuantityUnitCrossReferenceMapper : LookupMapperBase
    {
        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            // The counter is captured by the lambda, so ids follow position: the first name gets 1
            // and the second gets 2.
            var i = 1;
            return QuantityUnitCrossReference.Names.Select(
                x => new LookupItem
                {
                    Id = i++,
                    Description = x,
                    Active = true
                }).ToList();
        }

        public override LookupItem Get(int id)
        {
            // Get rebuilds the full list each call and returns NotFoundItem for an id outside 1 to
            // the name count.
            return GetLookups(true).FirstOrDefault(i => i.Id == id) ?? NotFoundItem;
        }
    }
}
