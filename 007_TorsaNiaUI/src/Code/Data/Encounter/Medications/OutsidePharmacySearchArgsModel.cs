/*
 * Search arguments whose fields all come from OutsidePharmacySearchArgsModelBase.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Medications 
{
    public class OutsidePharmacySearchArgsModel : OutsidePharmacySearchArgsModelBase
    {
        public OutsidePharmacySearchArgsModel() { }
    }
}
