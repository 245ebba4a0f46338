// Stand-in for the framework's appt type division record (APPT_TYPE_DIVISION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "APPT_TYPE_DIVISION", FriendlyName = "Appt Type Division")]
    public class ApptTypeDivisionBLL : EntityBase
    {
        [PropertyDescription(FieldName = "APPT_TYPE_DIVISION_ID", Label = "Appointment Type Division_ID")] public int? ApptTypeDivisionId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_TYPE_ID", Required = true, Label = "Appointment Type ID")] public int? AppointmentTypeId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Required = true, Label = "Division")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "CHART_TEMPLATE_ID", Required = true, Label = "Chart_Template_ID")] public int? ChartTemplateId { get; set; }
        [PropertyDescription(FieldName = "HIDE_FROM_PORTAL", Label = "Hide From Portal")] public bool? HideFromPortal { get; set; }
    }
}
