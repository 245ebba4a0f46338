/*
 * Layout item for text slots, adding nothing to LayoutItemBase; GetLayoutItemType maps every Text
 * slot to it.
 */
namespace TorsaNia.UI.Code.Data.Patient.AdditionalDemographics;

public class TextLayoutItem : LayoutItemBase
{
}
