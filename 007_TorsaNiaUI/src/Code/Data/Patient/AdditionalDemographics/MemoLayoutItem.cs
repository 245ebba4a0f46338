/*
 * Memo field item adding Rows, which the default layout sets to 4.
 */
namespace TorsaNia.UI.Code.Data.Patient.AdditionalDemographics
{
    public class MemoLayoutItem : LayoutItemBase
    {
        public int Rows { get; set; }
    }
}
