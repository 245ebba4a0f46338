/*
 * Copies the vaccine type, the custom type id and all five dates from a quick-add view row into a
 * request model. The view row's UniqueId is not carried over.
 */
using System.Linq;

namespace TorsaNia.UI.Code.Data.Immunization
{
    public sealed class VaccineQuickAddModel : VaccineQuickAddModelBase
    {
        public VaccineQuickAddModel(VaccineQuickAddViewModel from)
        {
            ImmVaccineType = from.ImmVaccineType;
            CustomVaccineTypeId = from.CustomVaccineTypeId;
            VaccineDate1 = from.VaccineDate1;
            VaccineDate2 = from.VaccineDate2;
            VaccineDate3 = from.VaccineDate3;
            VaccineDate4 = from.VaccineDate4;
            VaccineDate5 = from.VaccineDate5;
        }
    }
}
