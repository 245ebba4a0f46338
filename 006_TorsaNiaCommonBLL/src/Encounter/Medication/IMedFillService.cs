/*
 * Medication fill operations: create a fill from a medication id, add, update, and return a fill
 * to stock.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public interface IMedFillService
    {
        MedFillResponse NewFromMed(int medicationId);

        MedFillResponse AddMedFill(AddMedFillArg arg);

        MedFillResponse UpdateMedFill(UpdateMedFillArg arg);

        MedFillResponse ReturnToStock(int medFillId);
    }
}
