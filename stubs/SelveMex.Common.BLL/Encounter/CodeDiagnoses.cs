// Stand-in for the framework's code-diagnosis links: which of the encounter's diagnoses a procedure, immunization, lab, radiology order or medication is for.
using System.Linq;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    /// <summary>A code of the encounter that is linked to diagnoses.</summary>
    public interface IDiagnosedCode
    {
        void AddDiagnosis(DiagnosisBLL diagnosis);

        void RemoveDiagnosis(DiagnosisBLL diagnosis);
    }

    [ClassDescription(TableName = "PROCEDURE_DIAGNOSIS", FriendlyName = "Procedure Diagnosis")]
    public class ProcedureDiagnosisBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PROCEDURE_DIAGNOSIS_ID")] public int? ProcedureDiagnosisId { get; set; }
        [PropertyDescription(FieldName = "PROCEDURE_ID")] public int? ProcedureId { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSIS_ID", Required = true)] public int? DiagnosisId { get; set; }
    }

    public partial class ProcedureBLL : IDiagnosedCode
    {
        public BindingListCachedDelete<ProcedureDiagnosisBLL> AllProcedureDiagnoses => Children<ProcedureDiagnosisBLL>("PROCEDURE_ID");

        public void AddDiagnosis(DiagnosisBLL diagnosis)
        {
            if (AllProcedureDiagnoses.Any(d => d.DiagnosisId == diagnosis.DiagnosisId))
                return;
            var link = New<ProcedureDiagnosisBLL>(ConnectionString);
            link.DiagnosisId = diagnosis.DiagnosisId;
            AllProcedureDiagnoses.Add(link);
        }

        public void RemoveDiagnosis(DiagnosisBLL diagnosis) => AllProcedureDiagnoses.RemoveAll(d => d.DiagnosisId == diagnosis.DiagnosisId);
    }

    [ClassDescription(TableName = "IMMUNIZATION_DIAGNOSIS", FriendlyName = "Immunization Diagnosis")]
    public class ImmunizationDiagnosisBLL : EntityBase
    {
        [PropertyDescription(FieldName = "IMMUNIZATION_DIAGNOSIS_ID")] public int? ImmunizationDiagnosisId { get; set; }
        [PropertyDescription(FieldName = "IMMUNIZATION_ID")] public int? ImmunizationId { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSIS_ID", Required = true)] public int? DiagnosisId { get; set; }
    }

    public partial class ImmunizationBLL : IDiagnosedCode
    {
        public BindingListCachedDelete<ImmunizationDiagnosisBLL> AllImmunizationDiagnoses => Children<ImmunizationDiagnosisBLL>("IMMUNIZATION_ID");

        public void AddDiagnosis(DiagnosisBLL diagnosis)
        {
            if (AllImmunizationDiagnoses.Any(d => d.DiagnosisId == diagnosis.DiagnosisId))
                return;
            var link = New<ImmunizationDiagnosisBLL>(ConnectionString);
            link.DiagnosisId = diagnosis.DiagnosisId;
            AllImmunizationDiagnoses.Add(link);
        }

        public void RemoveDiagnosis(DiagnosisBLL diagnosis) => AllImmunizationDiagnoses.RemoveAll(d => d.DiagnosisId == diagnosis.DiagnosisId);
    }

    [ClassDescription(TableName = "LAB_DIAGNOSIS", FriendlyName = "Lab Diagnosis")]
    public class LabDiagnosisBLL : EntityBase
    {
        [PropertyDescription(FieldName = "LAB_DIAGNOSIS_ID")] public int? LabDiagnosisId { get; set; }
        [PropertyDescription(FieldName = "LAB_ID")] public int? LabId { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSIS_ID", Required = true)] public int? DiagnosisId { get; set; }
    }

    public partial class LabBLL : IDiagnosedCode
    {
        public BindingListCachedDelete<LabDiagnosisBLL> AllLabDiagnoses => Children<LabDiagnosisBLL>("LAB_ID");

        public void AddDiagnosis(DiagnosisBLL diagnosis)
        {
            if (AllLabDiagnoses.Any(d => d.DiagnosisId == diagnosis.DiagnosisId))
                return;
            var link = New<LabDiagnosisBLL>(ConnectionString);
            link.DiagnosisId = diagnosis.DiagnosisId;
            AllLabDiagnoses.Add(link);
        }

        public void RemoveDiagnosis(DiagnosisBLL diagnosis) => AllLabDiagnoses.RemoveAll(d => d.DiagnosisId == diagnosis.DiagnosisId);
    }

    [ClassDescription(TableName = "RADIOLOGY_DIAGNOSIS", FriendlyName = "Radiology Diagnosis")]
    public class RadiologyDiagnosisBLL : EntityBase
    {
        [PropertyDescription(FieldName = "RADIOLOGY_DIAGNOSIS_ID")] public int? RadiologyDiagnosisId { get; set; }
        [PropertyDescription(FieldName = "RADIOLOGY_ID")] public int? RadiologyId { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSIS_ID", Required = true)] public int? DiagnosisId { get; set; }
    }

    public partial class RadiologyBLL : IDiagnosedCode
    {
        public BindingListCachedDelete<RadiologyDiagnosisBLL> AllRadiologyDiagnoses => Children<RadiologyDiagnosisBLL>("RADIOLOGY_ID");

        public void AddDiagnosis(DiagnosisBLL diagnosis)
        {
            if (AllRadiologyDiagnoses.Any(d => d.DiagnosisId == diagnosis.DiagnosisId))
                return;
            var link = New<RadiologyDiagnosisBLL>(ConnectionString);
            link.DiagnosisId = diagnosis.DiagnosisId;
            AllRadiologyDiagnoses.Add(link);
        }

        public void RemoveDiagnosis(DiagnosisBLL diagnosis) => AllRadiologyDiagnoses.RemoveAll(d => d.DiagnosisId == diagnosis.DiagnosisId);
    }

}

namespace SelveMex.Common.BLL.Medication
{
    [ClassDescription(TableName = "MEDICATION_DIAGNOSIS", FriendlyName = "Medication Diagnosis")]
    public class MedicationDiagnosisBLL : EntityBase
    {
        [PropertyDescription(FieldName = "MEDICATION_DIAGNOSIS_ID")] public int? MedicationDiagnosisId { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_ID")] public int? MedicationId { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSIS_ID", Required = true)] public int? DiagnosisId { get; set; }
    }

    public partial class MedicationBLL : IDiagnosedCode
    {
        public BindingListCachedDelete<MedicationDiagnosisBLL> AllMedicationDiagnoses => Children<MedicationDiagnosisBLL>("MEDICATION_ID");

        public void AddDiagnosis(DiagnosisBLL diagnosis)
        {
            if (AllMedicationDiagnoses.Any(d => d.DiagnosisId == diagnosis.DiagnosisId))
                return;
            var link = New<MedicationDiagnosisBLL>(ConnectionString);
            link.DiagnosisId = diagnosis.DiagnosisId;
            AllMedicationDiagnoses.Add(link);
        }

        public void RemoveDiagnosis(DiagnosisBLL diagnosis) => AllMedicationDiagnoses.RemoveAll(d => d.DiagnosisId == diagnosis.DiagnosisId);
    }

}
