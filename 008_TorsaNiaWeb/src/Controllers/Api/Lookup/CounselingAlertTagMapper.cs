/*
 * Builds lookup items for patient alert tags of the counseling alert type, reading them through
 * the injected entity finder. GetLookups always filters on the counseling alert type and adds an
 * active-only filter unless inactive tags are requested, then maps each result through MapItem.
 * Get loads a single tag by id and returns NotFoundItem when nothing loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Lookup;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    /// <summary>
    /// Maps all counseling alert tags
    /// </summary>
    public class CounselingAlertTagMapper : LookupMapperBase
    {
        private readonly IEntityFinder entityFinder;

        public CounselingAlertTagMapper(IEntityFinder entityFinder)
        {
            this.entityFinder = entityFinder;
        }

        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            var predicates = new List<Predicate>();

            if (!includeInactive)
            {
                predicates.Add(new Predicate("ACTIVE", Operator.Equal, true));
            }

            // The alert type is compared as its integer value, so the enum is cast before going
            // into the predicate.
            predicates.Add(new Predicate("ALERT_TYPE", Operator.Equal, (int)PatientAlertType.Counseling));

            var result = entityFinder.Search<PatientAlertTagBLL>("TAG", predicates.ToArray())
                .Select(MapItem).ToList();

            return result;
        }

        public override LookupItem Get(int id)
        {
            var result = entityFinder.SafeLoad<PatientAlertTagBLL>(id);

            // Get loads by id without the counseling-type filter used by GetLookups, so it
            // resolves any alert tag id that loads.
            return result == null ? NotFoundItem : MapItem(result);
        }

        private static LookupItem MapItem(PatientAlertTagBLL alert)
        {
            // UniqueNumber must hold a value or the Id assignment throws; a null Active flag maps
            // to active.
            var result = new LookupItem()
            {
                Id = alert.UniqueNumber.Value,
                Description = alert.Tag,
                Active = alert.Active.GetValueOrDefault(true),
                RowVersion = alert.RowVersion
            };
            return result;
        }
    }
}
