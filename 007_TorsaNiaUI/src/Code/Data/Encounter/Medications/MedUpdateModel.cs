/*
 * Holds the body that MedicationRepo.Save sends with PUT. The body is either empty or filled from
 * a loaded MedicationModel.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Medications 
{
    public sealed class MedUpdateModel : MedUpdateModelBase
    {      
        public MedUpdateModel() { }

        /// <summary>
        /// Copies the id, RowVersion and editable fields one by one from the source. Any field not
        /// listed here is not taken from the source. A null source throws NullReferenceException on
        /// the first assignment.
        /// </summary>
        public MedUpdateModel(MedicationModel from)
        {
            MedicationId = from.MedicationId;
            RowVersion = from.RowVersion;
            Sig = from.Sig;
            Quantity = from.Quantity;
            DaysSupply = from.DaysSupply;
            Refills = from.Refills;
            QuantityUnits = from.QuantityUnits;
            Prn = from.Prn;
            DispenseAsWritten = from.DispenseAsWritten;
            StartDate = from.StartDate;
            StopDate = from.StopDate;
            EffectiveDate = from.EffectiveDate;
            ExpirationDate = from.ExpirationDate;
            PrescribingProviderId = from.PrescribingProviderId;
            SupervisingProviderId = from.SupervisingProviderId;
            PriorAuth = from.PriorAuth;
            OutsideProviderId = from.OutsideProviderId;
            SpecialInstructions = from.SpecialInstructions;
            InternalNote = from.InternalNote;
            Billable = from.Billable;
            ShowOnStatement = from.ShowOnStatement;
        }
    }
}
