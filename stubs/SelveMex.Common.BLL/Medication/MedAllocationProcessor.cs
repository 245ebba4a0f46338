// Stand-in for the framework's dispensing lot check: a scanned barcode (a lot number, maybe with an Rx number) to the lot to dispense from.
using System;
using System.ComponentModel;
using System.Linq;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Medication
{
    /// <summary>What the user scanned: a lot number or barcode, and after the delimiter an Rx number when allowed.</summary>
    public class BarCodeData
    {
        public BarCodeData(string barCode, bool canContainRxNumber, string rxNumberDelimiter)
        {
            BarCode = barCode ?? "";
            LotNumber = BarCode.Trim();
            if (canContainRxNumber && !string.IsNullOrEmpty(rxNumberDelimiter))
            {
                int at = BarCode.IndexOf(rxNumberDelimiter, StringComparison.Ordinal);
                if (at >= 0)
                {
                    LotNumber = BarCode.Substring(0, at).Trim();
                    RxNumber = BarCode.Substring(at + rxNumberDelimiter.Length).Trim();
                }
            }
        }

        public string BarCode { get; }

        public string LotNumber { get; }

        public string RxNumber { get; }

        /// <summary>The Rx number scanned with the lot; none without a lot.</summary>
        public string GetActualRxNumber(LILotBLL lot) => lot == null || string.IsNullOrEmpty(RxNumber) ? null : RxNumber;
    }

    /// <summary>Which lots the user may choose from when the scan matches several codes.</summary>
    public class LotFilter
    {
        public string LotNumber { get; set; }
    }

    /// <summary>How the lot check tells its caller what it needs or found wrong.</summary>
    public interface IMedAllocationProcessorCallBacks
    {
        void ShowDispenseErrorMessage(string msg);

        void ShowNoPermissionsMessage();

        /// <summary>The scan matches lots of several codes: the caller picks one (null stops the check).</summary>
        LILotBLL ChooseLot(int clinicalCodeId, LotFilter filter);

        CancelEventHandler CanEditEncounter { get; set; }

        void ShowChooseEncounterMessage();

        bool ShowMedicationEditor(EncounterBLL theEncounter, MedicationBLL med, CancelEventHandler canEdit);

        bool ShowDURAndAuthentication(TransBLL trans, EncounterBLL encounter, bool isControlledSubstance);
    }

    public class MedAllocationProcessor
    {
        private readonly IMedAllocationProcessorCallBacks callBacks;
        private readonly IEntityFinder finder;

        public MedAllocationProcessor(IMedAllocationProcessorCallBacks callBacks, IEntityFinder finder)
        {
            this.callBacks = callBacks;
            this.finder = finder;
        }

        /// <summary>
        /// The active lot whose number or barcode was scanned, with units left and not expired;
        /// otherwise the callbacks are told why, and there is none.
        /// </summary>
        public LILotBLL GetLot(BarCodeData barCode)
        {
            var lots = finder.Search<LILotBLL>("EXPIRATION_DATE", new Predicate("LOT_NUMBER", Operator.Equal, barCode.LotNumber))
                .Concat(finder.Search<LILotBLL>("EXPIRATION_DATE", new Predicate("BARCODE", Operator.Equal, barCode.LotNumber)))
                .GroupBy(l => l.LiLotId).Select(g => g.First())
                .Where(l => l.Active != false).ToList();
            if (lots.Count == 0)
            {
                callBacks.ShowDispenseErrorMessage(string.Format("No active lot has the number or barcode {0}.", barCode.LotNumber));
                return null;
            }
            if (lots.Select(l => l.ClinicalCodeId).Distinct().Count() > 1)
                return callBacks.ChooseLot(lots[0].ClinicalCodeId.Value, new LotFilter { LotNumber = barCode.LotNumber });
            LILotBLL lot = lots.FirstOrDefault(l => l.ExpirationDate >= DateTime.Today && l.RemainingUnits > 0);
            if (lot == null)
            {
                callBacks.ShowDispenseErrorMessage(lots.Any(l => l.ExpirationDate >= DateTime.Today)
                    ? string.Format("Lot {0} has no units left.", barCode.LotNumber)
                    : string.Format("Lot {0} has expired.", barCode.LotNumber));
                return null;
            }
            return lot;
        }
    }
}
