// Stand-in for the framework's vaccine quick add view (the VACCINE_QUICK_ADD_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "VACCINE_QUICK_ADD_VIEW", KeyField = "CUSTOM_VACCINE_TYPE_ID", FriendlyName = "Vaccine Quick Add View", DataAudited = false)]
    public class VaccineQuickAddView : EntityBase
    {
        [PropertyDescription(FieldName = "CUSTOM_VACCINE_TYPE_ID", Label = "Custom Vaccine Type")] public int? CustomVaccineTypeId { get; set; }
        [PropertyDescription(FieldName = "IMM_VACCINE_TYPE", Label = "Vaccine Type")] public ImmVaccineType? ImmVaccineType { get; set; }
        [PropertyDescription(FieldName = "IMM_VACCINE_TYPE_TEXT", Label = "Vaccine")] public string ImmVaccineTypeText { get; set; }
        [PropertyDescription(FieldName = "VACCINE_DATE1", Label = "Date 1")] public DateTime? VaccineDate1 { get; set; }
        [PropertyDescription(FieldName = "VACCINE_DATE2", Label = "Date 2")] public DateTime? VaccineDate2 { get; set; }
        [PropertyDescription(FieldName = "VACCINE_DATE3", Label = "Date 3")] public DateTime? VaccineDate3 { get; set; }
        [PropertyDescription(FieldName = "VACCINE_DATE4", Label = "Date 4")] public DateTime? VaccineDate4 { get; set; }
        [PropertyDescription(FieldName = "VACCINE_DATE5", Label = "Date 5")] public DateTime? VaccineDate5 { get; set; }
    }
}
