/*
 * Model class that adds nothing to its ImmunizationFinderViewModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class ImmunizationFinderViewModel : ImmunizationFinderViewModelBase
    {
    }
}
