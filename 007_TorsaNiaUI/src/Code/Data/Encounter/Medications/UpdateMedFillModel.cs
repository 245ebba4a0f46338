/*
 * Update body for a single medication fill, either empty or copied from a loaded
 * MedicationFillModel.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Medications 
{
    public class UpdateMedFillModel : UpdateMedFillModelBase
    {
        public UpdateMedFillModel() { }

        /// <summary>
        /// Copies only the id, RowVersion, note, billing flags and dispense date; the source's
        /// other fields are not taken.
        /// </summary>
        public UpdateMedFillModel(MedicationFillModel from) 
        {
            MedicationFillId = from.MedicationFillId;
            RowVersion= from.RowVersion;
            InternalNote= from.InternalNote;
            Billable = from.Billable;
            ShowOnStatement = from.ShowOnStatement;
            DispenseDate = from.DispenseDate;
        }
    }
}
