/*
 * Search filters for the whiteboard. To the schedule base arguments it adds a flag for unroomed
 * appointments, plus location and provider id lists that start empty rather than null.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Whiteboard
{
    [TypeScriptCodeGen]
    public class WhiteboardSearchArgs : ScheduleModelBase
    {
        [PropertyDescription(Label = "Include Unroomed")]
        public bool IncludeUnRoomed { get; set; }

        [PropertyDescription(Label = "Location Ids")]
        public List<int> LocationIds { get; set; } = new List<int>();

        [PropertyDescription(Label = "Provider Ids")]
        public List<int> ProviderIds { get; set; } = new List<int>();
    }
}
