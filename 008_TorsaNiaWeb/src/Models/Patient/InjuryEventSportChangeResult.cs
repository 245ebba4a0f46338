/*
 * Result of a sport change on an injury event, holding one option list for each dependent field.
 * The TypeScript references tie Segments and SpecificMechanisms to ActiveEnumModel and the other
 * six lists to LookupItem, mirroring which selections in InjuryEventSportChangeArgs are enums and
 * which are ids.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Lookup;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen]
    public class InjuryEventSportChangeResult
    {     

        /// <summary>
        /// Every list starts null, because the class creates none; whoever fills the result decides
        /// whether an empty option set is sent as null or as an empty list.
        /// </summary>
        [PropertyDescription(Label = "Segments")]
        [TypeScriptCodeGenReference("ActiveEnumModel", "")]
        public List<ActiveEnumModel> Segments { get; set; }
      
        [PropertyDescription(Label = "Locations")]
        [TypeScriptCodeGenReference("LookupItem", "")]
        public List<LookupItem> SportLocations { get; set; }
      
        [PropertyDescription(Label = "Positions")]
        [TypeScriptCodeGenReference("LookupItem", "")]
        public List<LookupItem> SportPositions { get; set; }
       
        [PropertyDescription(Label = "Activities")]
        [TypeScriptCodeGenReference("LookupItem", "")]
        public List<LookupItem> SportActivities { get; set; }
       
        /// <summary>
        /// Enum-based like Segments, matching the enum-typed CurrentSpecificMechanism in the args.
        /// </summary>
        [PropertyDescription(Label = "Spec Mechs")]
        [TypeScriptCodeGenReference("ActiveEnumModel", "")]
        public List<ActiveEnumModel> SpecificMechanisms { get; set; }
       
        /// <summary>
        /// Lookup-based, matching the integer CurrentBasicMechanismId in the args.
        /// </summary>
        [PropertyDescription(Label = "Basic Mechs")]
        [TypeScriptCodeGenReference("LookupItem", "")]
        public List<LookupItem> BasicMechanisms { get; set; }
        
        [PropertyDescription(Label = "Sport Seasons")]
        [TypeScriptCodeGenReference("LookupItem", "")]
        public List<LookupItem> SportSeasons { get; set; }
      
        [PropertyDescription(Label = "Sport Surfaces")]
        [TypeScriptCodeGenReference("LookupItem", "")]
        public List<LookupItem> SportSurfaces { get; set; }

    }
}
