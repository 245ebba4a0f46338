// Stand-in for the framework's lookups of an injury's body area, body part, injury, site and side: the active ones (and the one a record already holds), of the national sports injury coding (those with a code) or all.
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    public class PatientInjuryHelperSvc
    {
        private readonly IEntityFinder finder;

        public PatientInjuryHelperSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public List<BodyAreaBLL> GetDraneLixBodyAreas(bool isDranelix, int? idToInclude) =>
            Usable(finder.Search<BodyAreaBLL>(""), a => a.BodyAreaId, a => a.Active, a => !isDranelix || a.DranelixCode.HasValue, idToInclude);

        public List<BodyPartBLL> GetDraneLixBodyParts(bool isDranelix, int bodyAreaId, int? idToInclude) =>
            Usable(finder.Search<BodyPartBLL>("", new Predicate("BODY_AREA_ID", Operator.Equal, bodyAreaId)), p => p.BodyPartId, p => p.Active, p => !isDranelix || p.DranelixCode.HasValue, idToInclude);

        /// <summary>The coded injuries of the body part.</summary>
        public List<InjuryBLL> GetDraneLixInjuries(BodyPartBLL bodyPart, int? idToInclude) =>
            Usable(finder.Search<InjuryBLL>("", new Predicate("BODY_PART_ID", Operator.Equal, bodyPart.BodyPartId)), i => i.InjuryId, i => i.Active, i => i.DranelixCode.HasValue, idToInclude);

        /// <summary>The sites of the injury, or of the injuries of the body part.</summary>
        public List<InjurySiteBLL> GetDraneLixInjurySites(int? bodyPartId, int? injuryId, int? idToInclude)
        {
            List<int> injuries = injuryId.HasValue
                ? new List<int> { injuryId.Value }
                : finder.Search<InjuryBLL>("", new Predicate("BODY_PART_ID", Operator.Equal, bodyPartId)).Select(i => i.InjuryId.Value).ToList();
            return Usable(finder.Search<InjurySiteBLL>("", new Predicate("INJURY_ID", Operator.In, injuries)), s => s.InjurySiteId, s => s.Active, s => true, idToInclude);
        }

        public List<InjurySideBLL> GetDraneLixInjurySides(bool isDranelix, int? idToInclude) =>
            Usable(finder.Search<InjurySideBLL>(""), s => s.InjurySideId, s => s.Active, s => !isDranelix || s.DranelixCode.HasValue, idToInclude);

        private static List<T> Usable<T>(List<T> items, System.Func<T, int?> id, System.Func<T, bool?> active, System.Func<T, bool> coded, int? idToInclude) where T : EntityBase =>
            items.Where(x => (idToInclude.HasValue && id(x) == idToInclude) || (active(x) == true && coded(x))).ToList();
    }
}
