// Stand-in for the framework's exposure record (EXPOSURE).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.SportsMedicine
{
    [ClassDescription(TableName = "EXPOSURE", FriendlyName = "Exposure")]
    public class ExposureBLL : EntityBase
    {
        [PropertyDescription(FieldName = "EXPOSURE_ID", Label = "Exposure ID")] public int? ExposureId { get; set; }
        [PropertyDescription(FieldName = "EVENT_DATE", Required = true, Label = "Event Date")] public DateTime? EventDate { get; set; }
        [PropertyDescription(FieldName = "EVENT_TIME", Label = "Event Time")] public DateTime? EventTime { get; set; }
        [PropertyDescription(FieldName = "SPORT_NAME", Label = "Sport Name")] public string SportName { get; set; }
        [PropertyDescription(FieldName = "SPORT_ID", Required = true, Label = "Sport ID")] public int? SportId { get; set; }
        [PropertyDescription(FieldName = "EVENT_TYPE", Label = "Event Type")] public DranelixEventTypeCode? EventType { get; set; }
        [PropertyDescription(FieldName = "SPORT_SEASON_ID", Required = true, Label = "Sport Season ID")] public int? SportSeasonId { get; set; }
        [PropertyDescription(FieldName = "SPORT_SURFACE_ID", Label = "Sport Surface Id")] public int? SportSurfaceId { get; set; }
        [PropertyDescription(FieldName = "TOTAL_ATHLETES", Label = "Total Athletes")] public int? TotalAthletes { get; set; }
        [PropertyDescription(FieldName = "NUMBER_ATHLETES", Label = "Number of Athletes")] public int? NumberAthletes { get; set; }
        [PropertyDescription(FieldName = "EVENT_ORDER", Label = "Event Order")] public DranelixEventOrder? EventOrder { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
