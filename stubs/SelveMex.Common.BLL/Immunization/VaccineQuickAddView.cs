// Stand-in for the framework's vaccine quick add view (the VACCINE_QUICK_ADD_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "VACCINE_QUICK_ADD_VIEW", KeyField = "CUSTOM_VACCINE_TYPE_ID", FriendlyName = "Vaccine Quick Add View", DataAudited = false)]
    public class VaccineQuickAddView : EntityBase
    {
        public VaccineQuickAddView()
        {
        }

        /// <summary>A row for the patient's vaccines of one type (the dates are set after).</summary>
        public VaccineQuickAddView(ImmVaccineType? immVaccineType, int? customVaccineTypeId, Patient.PatientBLL patient, string immVaccineTypeText)
        {
            ImmVaccineType = immVaccineType;
            CustomVaccineTypeId = customVaccineTypeId;
            PatientId = patient?.PatientId;
            ImmVaccineTypeText = immVaccineTypeText;
            ConnectionString = patient?.ConnectionString;
        }

        /// <summary>The patient a row built for one is for.</summary>
        public int? PatientId { get; set; }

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

namespace SelveMex.Common.BLL.Immunization
{
    using System.Collections.Generic;
    using System.Linq;
    using SelveMex.Common.BLL.Encounter;
    using SelveMex.Common.BLL.Patient;

    public class VaccineQuickAddViewSvc
    {
        private readonly IEntityFinder finder;

        public VaccineQuickAddViewSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The active vaccine types (by name), each with the dates the patient had it, the first five in order.</summary>
        public List<VaccineQuickAddView> GetList(PatientBLL patient)
        {
            List<ImmunizationBLL> given = finder.Search<ImmunizationBLL>("IMMUNIZATION_DATE",
                new Predicate("PATIENT_ID", Operator.Equal, patient.PatientId), new Predicate("CUSTOM_VACCINE_TYPE_ID", Operator.IsNotNull));
            List<VaccineQuickAddView> rows = finder.Search<VaccineQuickAddView>("IMM_VACCINE_TYPE_TEXT", new Predicate("ACTIVE", Operator.Equal, true));
            foreach (VaccineQuickAddView row in rows)
            {
                var dates = given.Where(i => i.CustomVaccineTypeId == row.CustomVaccineTypeId).Select(i => i.ImmunizationDate).ToList();
                row.VaccineDate1 = dates.ElementAtOrDefault(0);
                row.VaccineDate2 = dates.ElementAtOrDefault(1);
                row.VaccineDate3 = dates.ElementAtOrDefault(2);
                row.VaccineDate4 = dates.ElementAtOrDefault(3);
                row.VaccineDate5 = dates.ElementAtOrDefault(4);
            }
            return rows;
        }
    }
}
