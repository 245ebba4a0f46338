// Stand-in for the framework's appointment series record (APPOINTMENT_SERIES).
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "APPOINTMENT_SERIES", FriendlyName = "Appointment Series")]
    public partial class AppointmentSeriesBLL : EntityBase
    {
        [PropertyDescription(FieldName = "APPOINTMENT_SERIES_ID", Label = "Appointment Series Id")] public int? AppointmentSeriesId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 40, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "RECURRENCE_PATTERN_STORAGE", Label = "Reccurrence Pattern Storage")] public byte[] RecurrencePatternStorage { get; set; }
        [PropertyDescription(FieldName = "SHOW_IN_LIST", Required = true, Label = "Show In List")] public bool? ShowInList { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "Division")] public int? DivisionId { get; set; }
        public BindingListCachedDelete<PatientSeriesBLL> AllPatientSeries => Children<PatientSeriesBLL>("APPOINTMENT_SERIES_ID");
        /// <summary>The class of the row (its name), for the classes that share APPOINTMENT_SERIES.</summary>
        [PropertyDescription(FieldName = "TYPE_DISCRIM", MaxLength = 60)] public string TypeDiscrim { get; set; }
    }
}
