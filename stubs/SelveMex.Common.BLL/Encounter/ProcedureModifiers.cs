// Stand-in for the framework's code modifiers: what the modifier records of procedures, immunizations, labs and radiology orders share.
namespace SelveMex.Common.BLL.Encounter
{
    public interface IProcedureModifier
    {
        string Code { get; set; }

        string Description { get; set; }
    }

    public partial class ProcedureModifierBLL : IProcedureModifier
    {
    }

    public partial class ImmunizationModifierBLL : IProcedureModifier
    {
    }

    public partial class LabModifierBLL : IProcedureModifier
    {
    }

    public partial class RadiologyModifierBLL : IProcedureModifier
    {
    }
}

namespace SelveMex.Common.BLL.Encounter
{
    /// <summary>Why a code (procedure, lab, immunization, medication) is being saved.</summary>
    public enum AppliedCodeSaveContext
    {
        None,
        EditCode,
        Review,
        UpdateImmunizationOnly,
        SaveMedication,
        MedFill
    }

    public partial class ProcedureBLL
    {
        public AppliedCodeSaveContext SaveContext { get; set; }
    }

    public partial class LabBLL
    {
        public AppliedCodeSaveContext SaveContext { get; set; }
    }

    public partial class ImmunizationBLL
    {
        public AppliedCodeSaveContext SaveContext { get; set; }
    }
}

namespace SelveMex.Common.BLL.Medication
{
    using SelveMex.Common.BLL.Encounter;

    public partial class MedicationBLL
    {
        public AppliedCodeSaveContext SaveContext { get; set; }
    }
}

namespace SelveMex.Common.BLL.Encounter
{
    public partial class RadiologyBLL
    {
        public ORMapping.BindingListCachedDelete<RadiologyModifierBLL> AllRadiologyModifiers => Children<RadiologyModifierBLL>("RADIOLOGY_ID");
    }
}

namespace SelveMex.Common.BLL.Patient
{
    /// <summary>New vitals of a patient.</summary>
    public class VitalFactory
    {
        private readonly IEntityFactory entityFactory;

        public VitalFactory(IEntityFactory entityFactory)
        {
            this.entityFactory = entityFactory;
        }

        /// <summary>Vitals of the patient taken now.</summary>
        public VitalBLL Create(int patientId)
        {
            var vital = entityFactory.Create<VitalBLL>();
            vital.PatientId = patientId;
            vital.TimeVitalAcquired = System.DateTime.Now;
            return vital;
        }
    }
}
