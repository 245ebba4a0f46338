using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Messages;

namespace TorsaNia.UI.Code.Medication;

/// <summary>
/// Shared medication checks that report problems to the user through toasts.
/// </summary>
public class MedicationDataHelperSvc
{
    protected IMessageSvc msgSvc;
    protected ILocalInventoryMedCodeRepo localRepo;
   
    /// <summary>
    /// Create a medication data service...
    /// </summary>
    /// <param name="msgSvc">Message service for display messages...</param>
    /// <param name="localRepo">Local inventory repository.</param>
    public MedicationDataHelperSvc(IMessageSvc msgSvc, ILocalInventoryMedCodeRepo localRepo)
    {
        this.msgSvc = msgSvc;
        this.localRepo = localRepo;
    }

    /// <summary>
    /// Confirm that the medication has at least one Lot with positive quantity...
    /// </summary>
    /// <param name="clinicalCodeId">The medication clinical code id.</param>
    /// <returns>True if the clinical code has a lot with quantity > 0.  False otherwise.</returns>
    public async Task<bool> CheckHasLots(int clinicalCodeId)
    {
        var checkLotRes = await localRepo.HasLots(clinicalCodeId);

        // A failed repository call returns false without a toast here; any error display is left
        // to the repository layer.
        if (!checkLotRes.Success)
            return false;

        // A successful call whose value is false means every lot is used up or expired, so the
        // user is told why the medication cannot be chosen.
        if (!checkLotRes.Result.Value)
        {
            msgSvc.ShowInfo("Medication has no unexpired units.");
            return false;
        }

        return true;
    }
    
    /// <summary>
    /// Convert the med search type to a medication type for use in add/edit medication.
    /// </summary>
    /// <param name="type">The search type to convert.</param>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    public MedicationType ConvertToMedType(MedFinderSearchType type)
    {
        // Any search type not listed here throws, so a new MedFinderSearchType value needs its own
        // mapping line.
        return type switch
        {
            MedFinderSearchType.OutsidePharmacy => MedicationType.OutsidePharmacy,
            MedFinderSearchType.InHouse => MedicationType.InHouse,
            MedFinderSearchType.LocalInventory => MedicationType.LocalInventory,
            _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
        };
    }
}
