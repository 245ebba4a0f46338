/*
 * Model class that adds nothing to its LabelFinderViewModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Label
{
    public class LabelFinderViewModel : LabelFinderViewModelBase
    {
    }
}
