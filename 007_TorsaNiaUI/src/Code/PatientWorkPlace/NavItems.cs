using DevExpress.Blazor.Internal;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.UI.Code.PatientWorkPlace {
    public class NavItems : List<NavItem> {

        /// <summary>
        /// Returns null when no item has the given panel id, including when panelId is null.
        /// </summary>
        public NavItem GetNavItemFromPanelId(PatientWorkPlacePanelId? panelId) {
            return this.FirstOrDefault(i => i.PanelId == panelId);
        }

        /// <summary>
        /// Returns null when the index falls outside the visible list.
        /// </summary>
        public NavItem MapIndexToVisibleItems(int index) {
            //we need to only map the visible items otherwise we wont route correctly (some permissions dont allow us to see some organizational items so we want to skip those otherwise we see the wrong route)
            NavItem navItem;
            // The index is a position among viewable items sorted by Order, so it shifts whenever
            // a permission hides an earlier item.
            this.Where(n => n.CanView).OrderBy(i => i.Order).ToList().TryGetValue(index, out navItem);
            return navItem;
        }

        /// <summary>
        /// Returns -1 for an item that is hidden or not in this list, since IndexOf runs over the
        /// visible subset only.
        /// </summary>
        public int MapVisibleItemToIndex(NavItem navItem) {
            return this.Where(n => n.CanView).OrderBy(i => i.Order).ToList().IndexOf(navItem);
        }

    }
}
