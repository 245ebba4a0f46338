/*
 * Boolean field type that adds nothing to LayoutItemBase.
 */
namespace TorsaNia.UI.Code.Data.Patient.AdditionalDemographics
{
    public class BooleanLayoutItem : LayoutItemBase
    {
    }
}
