/*
 * Search result row for a sports medicine exposure, copied field by field from an
 * ExposureFinderView. Coded values such as event order, event type, season and surface come in
 * pairs, a numeric code and its display text, each copied separately from the view. The attributes
 * record each value's field name, label, logical field type and reporting flag.
 */
using System;
using SelveMex.Common.BLL.SportsMedicine;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.SportMedicine
{
    [TypeScriptCodeGen]
    public class ExposureFinderViewModel
    {
        /// <summary>
        /// Copies each view value unchanged, so nulls stay null. Nothing here checks that a code
        /// agrees with its text or that the counts agree with each other.
        /// </summary>
        public ExposureFinderViewModel(ExposureFinderView view)
        {
            ExposureId = view.ExposureId;
            SportId = view.SportId;
            SportName = view.SportName;
            EventDate = view.EventDate;
            EventTime = view.EventTime;
            EventOrder = view.EventOrder;
            EventOrderText = view.EventOrderText;
            EventType = view.EventType;
            EventTypeText = view.EventTypeText;
            Season = view.Season;
            SeasonText = view.SeasonText;
            Surface = view.Surface;
            SurfaceText = view.SurfaceText;
            TotalAthletes = view.TotalAthletes;
            NumberAthletes = view.NumberAthletes;
            Active = view.Active;
        }

        /// <summary>
        /// Exposure key, required and limited to nine digits with no decimal places; it is
        /// nullable, so an absent value stays null.
        /// </summary>
        [PropertyDescription(MaxLength = 9, Scale = 0, Required = true, FieldName = "EXPR_EXPOSURE_ID", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Exposure ID", Description = "DraviVel unique Number for the Exposure.", Hint = "DraviVel unique Number for the Exposure.")]
        public int? ExposureId { get; set; }

        /// <summary>
        /// Sport key with the same nine-digit limit. SportName below carries its display text under
        /// the same field name plus a text suffix.
        /// </summary>
        [PropertyDescription(MaxLength = 9, Scale = 0, Required = true, FieldName = "EXPR_SPORT_ID", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Sport ID", Description = "DraviVel unique number for the Sport.", Hint = "DraviVel unique number for the Sport.")]
        public int? SportId { get; set; }

        /// <summary>
        /// Display text for SportId, taken from the view as it is, not looked up here.
        /// </summary>
        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_SPORT_ID_TEXT", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Sport", Description = "The name of the sport.", Hint = "The name of the sport.")]
        public string SportName { get; set; }

        /// <summary>
        /// Date and time are held in two separate DateTime values, tagged with the Date and Time
        /// logical field types.
        /// </summary>
        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_EVENT_DATE", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Date, Reportable = true, Label = "Event Date", Description = "The date of the exposure.", Hint = "The date of the exposure.")]
        public DateTime? EventDate { get; set; }

        /// <summary>
        /// Kept apart from EventDate, so the two values are copied and reported independently.
        /// </summary>
        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_EVENT_TIME", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Time, Reportable = true, Label = "Event Time", Description = "The time of the exposure.", Hint = "The time of the exposure.")]
        public DateTime? EventTime { get; set; }

        /// <summary>
        /// Numeric position of the exposure among those on the same date. Its text companion below
        /// has the same label, so the two differ only by field name.
        /// </summary>
        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_EVENT_ORDER", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Event Order", Description = "The order in which the exposure occurred on the given date.", Hint = "The order in which the exposure occurred on the given date.")]
        public int? EventOrder { get; set; }

        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_EVENT_ORDER_TEXT", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Event Order", Description = "The order in which the exposure occurred on the given date.", Hint = "The order in which the exposure occurred on the given date.")]
        public string EventOrderText { get; set; }

        /// <summary>
        /// Numeric event type code; EventTypeText below holds its display text.
        /// </summary>
        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_EVENT_TYPE", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Event Type", Description = "The Event Type for the exposure.", Hint = "The Event Type for the exposure.")]
        public int? EventType { get; set; }

        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_EVENT_TYPE_TEXT", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Event Type", Description = "The Event Type for the exposure.", Hint = "The Event Type for the exposure.")]
        public string EventTypeText { get; set; }

        /// <summary>
        /// Season and Surface are codes whose field names end in ID, each followed by a matching
        /// text property.
        /// </summary>
        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_SPORT_SEASON_ID", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Season", Description = "The Season in which the exposure occurred.", Hint = "The Season in which the exposure occurred.")]
        public int? Season { get; set; }

        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_SPORT_SEASON_ID_TEXT", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Season", Description = "The Season in which the exposure occurred.", Hint = "The Season in which the exposure occurred.")]
        public string SeasonText { get; set; }

        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_SPORT_SURFACE_ID", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Surface", Description = "The surface upon which the exposure occurred.", Hint = "The surface upon which the exposure occurred.")]
        public int? Surface { get; set; }

        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_SPORT_SURFACE_ID_TEXT", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Surface", Description = "The surface upon which the exposure occurred.", Hint = "The surface upon which the exposure occurred.")]
        public string SurfaceText { get; set; }

        /// <summary>
        /// Roster size at the time of the exposure, kept separate from NumberAthletes, the count
        /// that took part.
        /// </summary>
        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_TOTAL_ATHLETES", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Number on Roster", Description = "Total athletes on the roster at the time of the exposure.", Hint = "Total athletes on the roster at the time of the exposure.")]
        public int? TotalAthletes { get; set; }

        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_NUMBER_ATHLETES", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Number Participating", Description = "Number of athletes participating in the exposure.", Hint = "Number of athletes participating in the exposure.")]
        public int? NumberAthletes { get; set; }

        /// <summary>
        /// Nullable, so an unknown status stays null instead of reading as inactive.
        /// </summary>
        [PropertyDescription(MaxLength = -1, FieldName = "EXPR_ACTIVE", LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Reportable = true, Label = "Active", Description = "Indicates status of exposure.", Hint = "Indicates status of exposure.")]
        public bool? Active { get; set; }
    }
}
