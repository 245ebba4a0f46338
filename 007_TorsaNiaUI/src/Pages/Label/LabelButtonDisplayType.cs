/*
 * Names where a label button appears: the toolbar or a menu item.
 */
namespace TorsaNia.UI.Pages.Label {
    public enum LabelButtonDisplayType {
        ToolBar,
        MenuItem
    }

}
