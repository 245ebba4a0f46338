// Stand-in for the framework's immunization finder view (the IMMUNIZATION_FINDER_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "IMMUNIZATION_FINDER_VIEW", KeyField = "IMMUNIZATION_ID", FriendlyName = "Immunization Finder View", DataAudited = false)]
    public class ImmunizationFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "IMMUNIZATION_ID", Label = "ImmunizationId")] public int? ImmunizationId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "PatientId")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ORDERING_USER_ID", Label = "OrderingUserId")] public int? OrderingUserId { get; set; }
        [PropertyDescription(FieldName = "IMMUNIZATION_DATE", Label = "Immunization Date")] public DateTime? ImmunizationDate { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "CODE", Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSES", Label = "Diagnoses")] public string Diagnoses { get; set; }
        [PropertyDescription(FieldName = "HAS_NOTE", Label = "Notes")] public string HasNote { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_DATE", Label = "Encounter Date")] public DateTime? EncounterDate { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS", Label = "Signoff Status")] public string SignOffStatus { get; set; }
    }
}

namespace SelveMex.Common.BLL.Encounter
{
    using System.Collections.Generic;

    public class ImmunizationFinderViewSvc
    {
        private readonly IEntityFinder finder;

        public ImmunizationFinderViewSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The patient's immunizations, the latest first.</summary>
        public List<ImmunizationFinderView> GetByPatientId(int patientId) =>
            finder.Search<ImmunizationFinderView>("IMMUNIZATION_DATE DESC", new Predicate("PATIENT_ID", Operator.Equal, patientId));
    }
}
