// Stand-in for the framework's pharmacy finder of e-prescribing: pharmacies by name and place, the
// institution's favorites, a patient's (the pharmacies of the patient's medications), and which
// interfaces reach the e-prescribing network (those that send with its transport).
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Interfaces;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Medication.Signing
{
    public static class InterfaceSigningExtensions
    {
        public static bool IsDradaRa(this InterfaceBLL medInterface) => medInterface.Transporter is Interfaces.Transport.TransportDradaRaOutV2;
    }

    public class OutsidePharmacyFinderSvcV2Svc
    {
        private readonly IEntityFinder finder;

        public OutsidePharmacyFinderSvcV2Svc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>
        /// Active pharmacies of the source; the texts match their beginning, the specialty one of the
        /// pharmacy's (by its description); a criterion left empty is not applied.
        /// </summary>
        public List<OutsidePharmacyBLL> Find(string name, OutsidePharmacySpecialty? specialty, string city, int? stateId, string zip, OutsidePharmacySource source)
        {
            var preds = new List<Predicate> { new Predicate("SOURCE", Operator.Equal, (int)source), new Predicate("ACTIVE", Operator.Equal, true) };
            if (!string.IsNullOrEmpty(name)) preds.Add(new Predicate("NAME", Operator.BeginsWith, name));
            if (!string.IsNullOrEmpty(city)) preds.Add(new Predicate("CITY", Operator.BeginsWith, city));
            if (stateId.HasValue) preds.Add(new Predicate("STATE_ID", Operator.Equal, stateId));
            if (!string.IsNullOrEmpty(zip)) preds.Add(new Predicate("ZIP", Operator.BeginsWith, zip));
            List<OutsidePharmacyBLL> found = finder.Search<OutsidePharmacyBLL>("NAME", preds.ToArray());
            if (!specialty.HasValue)
                return found;
            string wanted = Shared.Util.EnumDescConverter.GetEnumDescription(specialty.Value);
            return found.Where(p => new[] { p.SpecialtyType1, p.SpecialtyType2, p.SpecialtyType3, p.SpecialtyType4 }.Contains(wanted)).ToList();
        }

        public List<OutsidePharmacyBLL> GetInstitutionalFavorites() =>
            finder.Search<OutsidePharmacyBLL>("NAME", new Predicate("FAVORITE", Operator.Equal, true), new Predicate("ACTIVE", Operator.Equal, true));

        /// <summary>The pharmacies the patient's medications went to: of the network when participating, else entered by hand.</summary>
        public List<OutsidePharmacyBLL> GetPatientFavorites(int patientId, bool isParticipating)
        {
            List<int?> ids = finder.Search<MedicationBLL>("", new Predicate("PATIENT_ID", Operator.Equal, patientId), new Predicate("OUTSIDE_PHARMACY_ID", Operator.IsNotNull))
                .Select(m => m.OutsidePharmacyId).Distinct().ToList();
            if (ids.Count == 0)
                return new List<OutsidePharmacyBLL>();
            OutsidePharmacySource source = isParticipating ? OutsidePharmacySource.Dradara : OutsidePharmacySource.ManualEntry;
            return finder.Search<OutsidePharmacyBLL>("NAME", new Predicate("OUTSIDE_PHARMACY_ID", Operator.In, ids), new Predicate("SOURCE", Operator.Equal, (int)source));
        }
    }
}
