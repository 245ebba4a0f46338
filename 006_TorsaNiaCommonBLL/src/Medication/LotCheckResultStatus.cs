/*
 * Lot check outcome; MustChooseLot sits beside Success and Error.
 */
namespace TorsaNia.Common.BLL.Medication
{
    public enum LotCheckResultStatus
    {
        Success,
        Error,
        MustChooseLot
    }
}
