/*
 * Turns a scanned barcode into a lot by acting as the callbacks of a MedAllocationProcessor.
 * CheckLot starts with a Success result, parses the barcode using the clinical preferences for
 * embedded Rx numbers, asks the processor for the lot and works out the actual Rx number from it.
 * The processor reports back through the callbacks, which change the shared result: error
 * callbacks set Error status, and ChooseLot records the clinical code, sets MustChooseLot and
 * returns null. The result field is replaced on each CheckLot call.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Prefs;

namespace TorsaNia.Common.BLL.Medication
{
    public class LotChecker : IMedAllocationProcessorCallBacks
    {
        private readonly IPrefMgr prefMgr;
        private readonly IEntityFinder entityFinder;
        private BarCodeData barCodeData;
        /// <summary>
        /// Shared with the callbacks, so it must be created by CheckLot before the processor can
        /// call back.
        /// </summary>
        private LotCheckerResult res;

        public LotChecker(IPrefMgr prefMgr, IEntityFinder entityFinder)
        {
            this.prefMgr = prefMgr;
            this.entityFinder = entityFinder;
        }

        public LotCheckerResult CheckLot(string barCode)
        {
            res = new LotCheckerResult() { Status = LotCheckResultStatus.Success };
            // An empty or null barcode returns the Error result at once, without calling the
            // processor.
            if (!ValidateBarCode(barCode))
                return res;
            // GetLot can call back into this object while it runs, so res may already hold Error
            // or MustChooseLot when it returns.
            res.Lot = new MedAllocationProcessor(this, entityFinder).GetLot(barCodeData);
            res.RxNumber = barCodeData.GetActualRxNumber(res.Lot);
            return res;
        }

        private bool ValidateBarCode(string barCode)
        {
            // BarCodeData is built before the empty check, so it is created even for an empty
            // barcode.
            barCodeData = new BarCodeData(barCode, prefMgr.Clinical.BarCodeCanContainRXNumber, prefMgr.Clinical.RXNumberDelimiter);
            if (string.IsNullOrEmpty(barCode))
            {
                res.ErrorMsg = "Empty string is not a valid lot barcode or lot#.";
                res.Status = LotCheckResultStatus.Error;
                return false;
            }

            res.LotNumber = barCodeData.LotNumber;
            return true;
        }

        public void ShowDispenseErrorMessage(string msg)
        {
            res.Status = LotCheckResultStatus.Error;
            res.ErrorMsg = msg;
        }

        public void ShowNoPermissionsMessage()
        {
            res.Status = LotCheckResultStatus.Error;
            res.ErrorMsg = "You do not have permission to dispense meds.  If you believe this is an error, please contact your administrator.";
        }

        public LILotBLL ChooseLot(int clinicalCodeId, LotFilter filter)
        {
            res.ClinicalCodeId = clinicalCodeId;
            res.Status = LotCheckResultStatus.MustChooseLot;
            return null; // stop processor
        }
        public System.ComponentModel.CancelEventHandler CanEditEncounter { get; set; }
        public void ShowChooseEncounterMessage()
        {
        }

        public bool ShowMedicationEditor(SelveMex.Common.BLL.Encounter.EncounterBLL theEncounter, MedicationBLL med, System.ComponentModel.CancelEventHandler canEdit)
        {
            return true; // not used in this form of processor
        }

        public bool ShowDURAndAuthentication(TransBLL trans, SelveMex.Common.BLL.Encounter.EncounterBLL encounter, bool isControlledSubstance)
        {
            throw new System.NotImplementedException("Case# http://tracker.example/request/103277");
        }
    }
}
