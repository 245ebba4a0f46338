using SelveMex.Common.BLL.Inventory;

namespace TorsaNia.Common.BLL.Medication
{
    /// <summary>
    /// Status says which fields apply: ErrorMsg for Error, ClinicalCodeId for MustChooseLot, and
    /// Lot, LotNumber and RxNumber for Success.
    /// </summary>
    public class LotCheckerResult
    {
        public string ErrorMsg { get; set; }
        public LILotBLL Lot { get; set; }
        public string LotNumber { get; set; }
        public string RxNumber { get; set; }
        public int? ClinicalCodeId { get; set; } // need this so that if user chooses a lot from list we don't do NDC search on codes again.
        public LotCheckResultStatus Status { get; set; }
    }
}
