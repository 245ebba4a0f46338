// Stand-in for the framework's patient collections that are locked as a whole: the allergies and the outside medications.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.ORMapping;

namespace SelveMex.Common.BLL.Patient
{
    public class PatientAllergies : LockedCollection<PatientAllergyBLL>
    {
        internal PatientAllergies(IEnumerable<PatientAllergyBLL> items, EntityBase owner, string foreignKeyField) : base(items, owner, foreignKeyField)
        {
        }

        protected override LockType LockType => LockType.PatientAllergies;
    }

    public class PatientOutsideMedications : LockedCollection<PatientOutsideMedicationBLL>
    {
        internal PatientOutsideMedications(IEnumerable<PatientOutsideMedicationBLL> items, EntityBase owner, string foreignKeyField) : base(items, owner, foreignKeyField)
        {
        }

        protected override LockType LockType => LockType.PatientOutsideMedications;
    }

    public partial class PatientBLL
    {
        /// <summary>Loads the allergies again (in LoadTrans when it is set).</summary>
        public void ReloadAllPatientAllergies() => ReloadChildCollection(nameof(AllPatientAllergies), LoadTrans);

        public void ReloadAllPatientOutsideMedications() => ReloadChildCollection(nameof(AllPatientOutsideMedications), LoadTrans);

        /// <summary>The allergies still active.</summary>
        public PatientAllergyBLL[] AllActiveAllergies => AllPatientAllergies.Where(a => a.Active == true).ToArray();

        public BindingListCachedDelete<SelveMex.Common.BLL.Encounter.ImmunizationBLL> AllImmunizations => Children<SelveMex.Common.BLL.Encounter.ImmunizationBLL>("PATIENT_ID");
    }

    public partial class PatientAllergyBLL
    {
        /// <summary>The same allergy: the same record, or the same type and (in any case) description.</summary>
        public override bool Equals(object obj) =>
            ReferenceEquals(this, obj)
            || obj is PatientAllergyBLL other && other.AllergyType == AllergyType
               && string.Equals(other.Description?.Trim(), Description?.Trim(), StringComparison.OrdinalIgnoreCase);

        public override int GetHashCode() => (Description?.Trim().ToUpperInvariant() ?? "").GetHashCode();
    }
}
