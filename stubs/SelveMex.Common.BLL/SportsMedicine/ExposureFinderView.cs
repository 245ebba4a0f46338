// Stand-in for the framework's exposure finder view (the EXPOSURE_FINDER_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.SportsMedicine
{
    [ClassDescription(TableName = "EXPOSURE_FINDER_VIEW", KeyField = "EXPR_EXPOSURE_ID", FriendlyName = "Exposure Finder View", DataAudited = false)]
    public class ExposureFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "EXPR_EXPOSURE_ID", Label = "Exposure ID")] public int? ExposureId { get; set; }
        [PropertyDescription(FieldName = "EXPR_SPORT_ID", Label = "Sport ID")] public int? SportId { get; set; }
        [PropertyDescription(FieldName = "EXPR_SPORT_ID_TEXT", Label = "Sport")] public string SportName { get; set; }
        [PropertyDescription(FieldName = "EXPR_EVENT_DATE", Label = "Event Date")] public DateTime? EventDate { get; set; }
        [PropertyDescription(FieldName = "EXPR_EVENT_TIME", Label = "Event Time")] public DateTime? EventTime { get; set; }
        [PropertyDescription(FieldName = "EXPR_EVENT_ORDER", Label = "Event Order")] public int? EventOrder { get; set; }
        [PropertyDescription(FieldName = "EXPR_EVENT_ORDER_TEXT", Label = "Event Order")] public string EventOrderText { get; set; }
        [PropertyDescription(FieldName = "EXPR_EVENT_TYPE", Label = "Event Type")] public int? EventType { get; set; }
        [PropertyDescription(FieldName = "EXPR_EVENT_TYPE_TEXT", Label = "Event Type")] public string EventTypeText { get; set; }
        [PropertyDescription(FieldName = "EXPR_SPORT_SEASON_ID", Label = "Season")] public int? Season { get; set; }
        [PropertyDescription(FieldName = "EXPR_SPORT_SEASON_ID_TEXT", Label = "Season")] public string SeasonText { get; set; }
        [PropertyDescription(FieldName = "EXPR_SPORT_SURFACE_ID", Label = "Surface")] public int? Surface { get; set; }
        [PropertyDescription(FieldName = "EXPR_SPORT_SURFACE_ID_TEXT", Label = "Surface")] public string SurfaceText { get; set; }
        [PropertyDescription(FieldName = "EXPR_TOTAL_ATHLETES", Label = "Number on Roster")] public int? TotalAthletes { get; set; }
        [PropertyDescription(FieldName = "EXPR_NUMBER_ATHLETES", Label = "Number Participating")] public int? NumberAthletes { get; set; }
        [PropertyDescription(FieldName = "EXPR_ACTIVE", Label = "Active")] public bool? Active { get; set; }
    }
}

namespace SelveMex.Common.BLL.SportsMedicine
{
    using System.Collections.Generic;
    using SelveMex.Common.BLL.FinderSearch;
    using SelveMex.Common.Shared.Util;

    /// <summary>Finds exposures by ExposureSearchArgs (dates inclusive), by event date, with the texts of their codes.</summary>
    public class ExposureFinderViewSvc
    {
        private readonly IEntityFinder finder;

        public ExposureFinderViewSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public List<ExposureFinderView> Search(ExposureSearchArgs args)
        {
            var preds = new List<Predicate>();
            if (args.SportId.HasValue) preds.Add(new Predicate("EXPR_SPORT_ID", Operator.Equal, args.SportId));
            if (args.From.HasValue) preds.Add(new Predicate("EXPR_EVENT_DATE", Operator.GreaterThanEqual, args.From.Value.Date));
            if (args.To.HasValue) preds.Add(new Predicate("EXPR_EVENT_DATE", Operator.LessThan, args.To.Value.Date.AddDays(1)));
            if (args.Active.HasValue) preds.Add(new Predicate("EXPR_ACTIVE", Operator.Equal, args.Active.Value));
            List<ExposureFinderView> views = finder.Search<ExposureFinderView>("EXPR_EVENT_DATE, EXPR_EVENT_TIME", preds.ToArray());
            foreach (ExposureFinderView v in views)
            {
                v.EventOrderText = v.EventOrder.HasValue ? EnumDescConverter.GetEnumDescription((DranelixEventOrder)v.EventOrder.Value) : null;
                v.EventTypeText = v.EventType.HasValue ? EnumDescConverter.GetEnumDescription((DranelixEventTypeCode)v.EventType.Value) : null;
            }
            return views;
        }
    }
}
