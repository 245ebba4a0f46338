// Stand-in for the framework's imm exposure record (IMM_EXPOSURE).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "IMM_EXPOSURE", FriendlyName = "Imm Exposure")]
    public class ImmExposureBLL : EntityBase, Patient.IPatientEntity
    {
        [PropertyDescription(FieldName = "IMM_EXPOSURE_ID", Label = "Imm Exposure ID")] public int? ImmExposureId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "EXPOSURE_TYPE", Required = true, Label = "Exposure Type")] public ImmExposure? ExposureType { get; set; }
        [PropertyDescription(FieldName = "EXPOSURE_DATE", Required = true, Label = "Exposure Date")] public DateTime? ExposureDate { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
    }
}
