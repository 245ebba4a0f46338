// Stand-in for the framework's lookups of an injury event (segments, locations, positions, activities, mechanisms, seasons, surfaces, outcomes): the active entries (and the one a record already holds), only the nationally coded ones for a sport that reports to the national sports injury coding; every code of a coded list (no per-sport table of codes is kept here).
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    /// <summary>A value of a coded list, whether it may still be chosen, and the text it is shown with (its description when null).</summary>
    public class ActiveEnumItem
    {
        public object Enum { get; set; }

        public bool? Active { get; set; }

        public string DescriptionOverride { get; set; }
    }

    public class PatientInjuryEventHelperSvc
    {
        private readonly IEntityFinder finder;

        public PatientInjuryEventHelperSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The codes of TEnum an event of the sport may have.</summary>
        public List<ActiveEnumItem> GetListEnumBySport<TEnum>(SportBLL sport, TEnum? current) where TEnum : struct => All<TEnum>();

        public List<TEntity> GetListGenBySport<TEntity, TCode>(int? currentId, SportBLL sport) where TEntity : EntityBase, new() => GetListGen<TEntity>(sport, currentId);

        /// <summary>The entries of the lookup TEntity usable for the sport.</summary>
        public List<TEntity> GetListGen<TEntity>(SportBLL sport, int? currentId) where TEntity : EntityBase, new() =>
            Usable(finder.Search<TEntity>(""), sport, currentId);

        /// <summary>The positions of the sport.</summary>
        public List<SportPositionBLL> GetPositionList(int? currentId, SportBLL sport) =>
            Usable(finder.Search<SportPositionBLL>("", new Predicate("SPORT_ID", Operator.Equal, sport.SportId)), sport, currentId);

        public List<ActiveEnumItem> GetSpecificMechanismList(int? basicMechanismId, SportBLL sport, DranelixInjuryMechSpecificCode? current) => All<DranelixInjuryMechSpecificCode>();

        public List<SportSurfaceBLL> GetSurfaceCode(int? currentId, SportBLL sport) => GetListGen<SportSurfaceBLL>(sport, currentId);

        public List<ActiveEnumItem> GetOutcomes(int? currentOutcome) => All<DranelixInjuryOutcomeCode>();

        private static List<ActiveEnumItem> All<TEnum>() =>
            Enum.GetValues(typeof(TEnum)).Cast<object>().Distinct().Select(v => new ActiveEnumItem { Enum = v, Active = true }).ToList();

        private static List<TEntity> Usable<TEntity>(List<TEntity> items, SportBLL sport, int? currentId) where TEntity : EntityBase =>
            items.Where(x => (currentId.HasValue && x.UniqueNumber == currentId)
                || (Read(x, "Active") as bool? == true && (sport.DranelixFlag != true || Read(x, "DranelixCode") != null))).ToList();

        private static object Read(EntityBase entity, string property) => entity.GetType().GetProperty(property)?.GetValue(entity);
    }
}
