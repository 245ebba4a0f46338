/*
 * Carries the option lists returned for one sport: segments, locations, positions, activities,
 * specific and basic mechanisms, seasons and surfaces. Each list starts out empty, so a reader can
 * enumerate it before anything is assigned. The public setters still allow a list to be replaced
 * with null.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data
{
    public class InjuryEventSportChangeResultModelBase : ModelBase
    {

        /// <summary>
        /// Segments and SpecificMechanisms hold ActiveEnumModel items, while every other list holds
        /// LookupItemModel items.
        /// </summary>
        [PropertyDescription(Label = "Segments")]
        [DisplayName("Segments")]
        public virtual List<ActiveEnumModel> Segments { get; set; } = new List<ActiveEnumModel>();

        [PropertyDescription(Label = "Locations")]
        [DisplayName("Locations")]
        public virtual List<LookupItemModel> SportLocations { get; set; } = new List<LookupItemModel>();

        [PropertyDescription(Label = "Positions")]
        [DisplayName("Positions")]
        public virtual List<LookupItemModel> SportPositions { get; set; } = new List<LookupItemModel>();

        [PropertyDescription(Label = "Activities")]
        [DisplayName("Activities")]
        public virtual List<LookupItemModel> SportActivities { get; set; } = new List<LookupItemModel>();

        [PropertyDescription(Label = "Spec Mechs")]
        [DisplayName("Spec Mechs")]
        public virtual List<ActiveEnumModel> SpecificMechanisms { get; set; } = new List<ActiveEnumModel>();

        [PropertyDescription(Label = "Basic Mechs")]
        [DisplayName("Basic Mechs")]
        public virtual List<LookupItemModel> BasicMechanisms { get; set; } = new List<LookupItemModel>();

        [PropertyDescription(Label = "Sport Seasons")]
        [DisplayName("Sport Seasons")]
        public virtual List<LookupItemModel> SportSeasons { get; set; } = new List<LookupItemModel>();

        [PropertyDescription(Label = "Sport Surfaces")]
        [DisplayName("Sport Surfaces")]
        public virtual List<LookupItemModel> SportSurfaces { get; set; } = new List<LookupItemModel>();
    }
}
