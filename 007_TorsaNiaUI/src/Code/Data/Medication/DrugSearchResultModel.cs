/*
 * Drug search result that adds display text for its Type enum, taken from EnumHelper's description
 * lookup.
 */
using TorsaNia.UI.Code.Util;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data.Medication;

public class DrugSearchResultModel : DrugSearchResultModelBase
{
    [DisplayName("Allergy Type")]
    public string DrugTypeText => EnumHelper.GetEnumDescription(Type);
}
