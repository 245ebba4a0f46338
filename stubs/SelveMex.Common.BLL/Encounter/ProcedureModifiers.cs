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

namespace SelveMex.Common.BLL.Encounter
{
    using System.Collections.Generic;
    using System.Linq;

    public partial class ProcedureBLL
    {
        /// <summary>The modifiers of the code, in the order they were added.</summary>
        public List<IProcedureModifier> Modifiers => AllProcedureModifiers.Cast<IProcedureModifier>().ToList();

        /// <summary>Whether its units have been taken from local inventory lots.</summary>
        public bool IsAllocated => IncludedInLocalInventory == true;
    }

    public partial class ImmunizationBLL
    {
        public List<IProcedureModifier> Modifiers => AllImmunizationModifiers.Cast<IProcedureModifier>().ToList();

        public bool IsAllocated => IncludedInLocalInventory == true;

        /// <summary>What the immunization is shown as: its description, else its vaccine type.</summary>
        public string DisplayText => !string.IsNullOrEmpty(Description) ? Description : VaccineType?.ToString();

        /// <summary>Sets the vaccine type; a standard type, when it replaces a custom one (replaceCustom), clears the custom type.</summary>
        public void SetVaccineType(ImmVaccineType? vaccineType, bool replaceCustom)
        {
            VaccineType = vaccineType;
            if (replaceCustom && vaccineType.HasValue)
                CustomVaccineTypeId = null;
        }
    }

    public partial class LabBLL
    {
        public List<IProcedureModifier> Modifiers => AllLabModifiers.Cast<IProcedureModifier>().ToList();
    }

    public partial class RadiologyBLL
    {
        public List<IProcedureModifier> Modifiers => AllRadiologyModifiers.Cast<IProcedureModifier>().ToList();
    }
}
