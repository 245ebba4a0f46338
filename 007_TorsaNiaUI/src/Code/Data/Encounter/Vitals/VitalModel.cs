
namespace TorsaNia.UI.Code.Data.Encounter.Vitals
{
    /// <summary>
    /// class representing vital model extending base model.
    /// All added properties here are for the UI.
    /// </summary>
    public class VitalModel : VitalModelBase
    {
        /// <summary>
        /// Empty constructor. Every field lives in VitalModelBase and starts at its default.
        /// </summary>
        public VitalModel()
        {
        }
    }
}
