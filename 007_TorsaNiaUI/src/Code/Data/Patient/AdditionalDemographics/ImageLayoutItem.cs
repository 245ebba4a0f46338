/*
 * Image field item whose only addition is Height, a string such as "200px".
 */
namespace TorsaNia.UI.Code.Data.Patient.AdditionalDemographics
{
    public class ImageLayoutItem : LayoutItemBase
    {
        public string Height { get; set; }
    }
}
