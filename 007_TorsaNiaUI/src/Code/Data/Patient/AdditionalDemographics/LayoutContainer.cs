/*
 * Groups layout items in an observable Children list; the bool constructor records whether the
 * group can be removed and turns DisplayAsGroup on, while the parameterless one leaves both flags
 * false.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace TorsaNia.UI.Code.Data.Patient.AdditionalDemographics
{
    public class LayoutContainer : LayoutItemBase
    {
        public LayoutContainer()
        {
        }
        public LayoutContainer(bool canRemove)
        {
            CanRemove = canRemove;
            DisplayAsGroup = true;
        }

        public ObservableCollection<LayoutItemBase> Children { get; set; } = new();

        public bool DisplayAsGroup { get; set; }

        public bool HasChildren => Children.Any();

        public bool CanRemove { get; set; }
    }
}
