/*
 * Turns an AddMedArg into a new MedicationBLL for an encounter. A custom order without a favorite
 * starts from the factory's default medication and takes its type, patient, description and
 * compound type from the request. Every other order first loads a source, either a medication
 * favorite or a finder view chosen by MedicationType, and the factory builds the medication from
 * that source and the encounter. Common order fields are then copied across. For Local medications
 * not allocated later, one fill is created through MedFillCreator and added to AllMedicationFills.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Patient;
using System;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class MedServiceMedCreator
    {
        private readonly MedicationFinderViewSvc medicationFinderViewSvc;
        private readonly MedicationFactory medicationFactory;
        private readonly MedFillCreator fillCreator;
        private readonly IEntityFinder finder;

        public MedServiceMedCreator(
            MedicationFinderViewSvc medicationFinderViewSvc,
            MedicationFactory medicationFactory,
            MedFillCreator fillCreator,
            IEntityFinder finder)
        {
            this.medicationFinderViewSvc = medicationFinderViewSvc;
            this.medicationFactory = medicationFactory;
            this.fillCreator = fillCreator;
            this.finder = finder;
        }

        public MedicationBLL CreateMedication(AddMedArg addMedArg, EncounterBLL encounter)
        {
            // The same condition picks both the source and the factory call. Custom must be
            // exactly true, since null counts as not custom, and no favorite may be given; a
            // favorite therefore wins over Custom. AddMedArg validation skips its identifier
            // checks in this case and whenever a favorite is given, and LoadSource needs no
            // identifier for a favorite.
            var medicationSource = (addMedArg.MedicationFavoriteId == null && addMedArg.Custom == true) ? null : LoadSource(addMedArg);
            var medication = (addMedArg.MedicationFavoriteId == null && addMedArg.Custom == true)
                ? medicationFactory.CreateDefault()
                : medicationFactory.Create(medicationSource, encounter);

            if (addMedArg.MedicationFavoriteId == null && addMedArg.Custom == true)
            {
                medication.MedicationType = addMedArg.MedicationType;
                medication.PatientId = encounter.PatientId;
                medication.Description = addMedArg.Description;
                medication.CompoundType = addMedArg.CompoundType;
            }

            medication.MedicationFavoriteId = addMedArg.MedicationFavoriteId;
            medication.Custom = addMedArg.Custom;
            medication.Quantity = addMedArg.Quantity;
            medication.QuantityUnits = addMedArg.QuantityUnits;
            medication.Refills = addMedArg.Refills;
            medication.Sig = addMedArg.Sig;
            medication.InternalNote = addMedArg.InternalNote;
            medication.PrescribingProviderId = addMedArg.PrescribingProviderId;
            medication.SupervisingProviderId = addMedArg.SupervisingProviderId;
            // StartDate, StopDate and EffectiveDate keep only the date part, so a 14:30 start
            // becomes midnight of that day; ExpirationDate is copied with its time.
            medication.StartDate = addMedArg.StartDate.Date;
            medication.DaysSupply = addMedArg.DaysSupply;
            medication.StopDate = addMedArg.StopDate?.Date;
            medication.ExpirationDate = addMedArg.ExpirationDate;
            medication.Prn = addMedArg.Prn;
            medication.DispenseAsWritten = addMedArg.DispenseAsWritten;
            medication.PriorAuth = addMedArg.PriorAuth;
            medication.OutsideProviderId = addMedArg.OutsideProviderId;
            medication.SpecialInstructions = addMedArg.SpecialInstructions;
            medication.OutsidePharmacyId = addMedArg.OutsidePharmacyId;
            medication.EffectiveDate = addMedArg.EffectiveDate?.Date;

            // For non-custom orders this method never sets MedicationType, so the value tested
            // here is whatever medicationFactory.Create gave the medication.
            if (medication.MedicationType == MedicationType.Local)
            {
                if (!addMedArg.AllocateLater)
                {
                    // The fill is built after the fields above are copied, and CreateFill reads
                    // this medication's type and its CommonFieldsSetter user name.
                    medication.AllMedicationFills.Add(fillCreator.CreateFill(medication, addMedArg));
                }
            }
            else
            {
                // InterfaceId is copied only for medications that are not Local.
                medication.InterfaceId = addMedArg.InterfaceId;
            }

            medication.DradaraRegistrationId = addMedArg.DradaraRegistrationId;
            medication.DradaraRenewalId = addMedArg.DradaraRenewalId;

            // Primary medications do not take Billable and ShowOnStatement from the request.
            if (medication.MedicationType != MedicationType.Primary)
            {
                medication.Billable = addMedArg.Billable;
                medication.ShowOnStatement = addMedArg.ShowOnStatement;
            }

            medication.ClientNotificationToken = addMedArg.ClientNotificationToken;

            medication.PrescriptionNumber = addMedArg.PrescriptionNumber;

            return medication;
        }

        private IMedicationSource LoadSource(AddMedArg addMedArg)
        {
            MedicationFinderView medicationView;
            if (addMedArg.MedicationFavoriteId != null)
            {
                // A favorite id takes precedence over MedicationType: the favorite itself becomes
                // the source, and an id with no match throws ArgumentException.
                var medFavorite = finder.Load<MedicationFavoriteBLL>(addMedArg.MedicationFavoriteId.Value);
                if (medFavorite == null)
                {
                    throw new ArgumentException($"MedicationFavoriteId {addMedArg.MedicationFavoriteId} not found.");
                }
                return medFavorite;
            }
            switch (addMedArg.MedicationType)
            {
                case MedicationType.Local:
                    var inventorySearchArgs = new LocalInventorySearchArgs
                    {
                        ClinicalCodeId = addMedArg.ClinicalCodeId
                    };
                    // Local looks up inventory by clinical code and uses the first search result.
                    medicationView = medicationFinderViewSvc.Search(inventorySearchArgs)[0];
                    break;
                case MedicationType.InOffice:
                    // InOffice prefers the clinical code search; with no clinical code, it loads
                    // by Medid and stamps the loaded view as InOffice.
                    if (addMedArg.ClinicalCodeId != null)
                    {
                        var iosSearchArgs = new InHouseSearchArgs
                        {
                            ClinicalCodeId = addMedArg.ClinicalCodeId
                        };

                        medicationView = medicationFinderViewSvc.Search(iosSearchArgs)[0];
                        break;
                    }
                    medicationView = medicationFinderViewSvc.Load(addMedArg.Medid);
                    medicationView.MedicationType = MedicationType.InOffice;
                    break;
                case MedicationType.Primary:
                    medicationView = medicationFinderViewSvc.Load(addMedArg.Medid.Value);
                    medicationView.MedicationType = MedicationType.Primary;
                    break;
                // Any other value, including a null MedicationType, throws.
                default:
                    throw new ArgumentException($"Unexpected MedicationType: {addMedArg.MedicationType}.");
            }
            return medicationView;
        }
    }
}
