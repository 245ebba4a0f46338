/*
 * Plain argument bag for changing the sport on an injury event. It carries a required SportId plus
 * the current selections for location, position, activity, basic mechanism, season, surface,
 * segment and specific mechanism. It has no behaviour of its own.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen]
    public class InjuryEventSportChangeArgs
    {
        /// <summary>
        /// Non-nullable, so a request that omits it arrives as 0 rather than null.
        /// </summary>
        [PropertyDescription(Label = "Sport Id")]
        public int SportId { get; set; }

        /// <summary>
        /// The current selections are nullable, so an empty selection can be sent as null.
        /// </summary>
        [PropertyDescription(Label = "Current Sport Location Id")]
        public int? CurrentSportLocationId { get; set; }
       
        [PropertyDescription(Label = "Current Sport Position Id")]
        public int? CurrentSportPositionId { get; set; }

        [PropertyDescription(Label = "Current Sport Position Id")]
        public int? CurrentSportActivityId { get; set; }
       
        [PropertyDescription(Label = "Current Mechanism Id")]
        public int? CurrentBasicMechanismId { get; set; }

        [PropertyDescription(Label = "Current Sport Seasone Id")]
        public int? CurrentSportSeasonId { get; set; }

        [PropertyDescription(Label = "Current Sport Surface Id")]
        public int? CurrentSportSurfaceId { get; set; }

        /// <summary>
        /// The segment and the specific mechanism are nullable enums rather than integer lookup
        /// ids, which matches the enum-based lists in the result.
        /// </summary>
        [PropertyDescription(Label = "Current Segment")]
        public DranelixInjurySegEventCode? CurrentSegment { get; set; }

        [PropertyDescription(Label = "Current Specific")]
        public DranelixInjuryMechSpecificCode? CurrentSpecificMechanism { get; set; }

    }
}
