// Stand-in for DevExpress.Blazor: the enums the UI sets on the stand-in components.
namespace DevExpress.Blazor
{
    /// <summary>
    /// Several of these enums hold only some of DevExpress's members; ButtonRenderStyle, for one,
    /// lacks Success, Warning and Light, so the numbers behind the members need not match the
    /// library's.
    /// </summary>
    public enum ButtonRenderStyle { Primary, Secondary, Info, Link, Danger, Dark, None }
    public enum ButtonRenderStyleMode { Contained, Outline, Text }
    public enum ButtonIconPosition { BeforeText, AfterText }
    public enum LabelPosition { End, Left }
    public enum SizeMode { Small, Medium, Large }
    public enum BootstrapVersion { v5 }
    public enum Orientation { Horizontal, Vertical }
    public enum GridSelectionMode { Single, Multiple }
    public enum GridColumnResizeMode { Disabled, NextColumn, ColumnsContainer }
    public enum GridColumnSortOrder { None, Ascending, Descending }
    public enum GridColumnSortMode { Value, DisplayText, Custom }
    public enum GridTextAlignment { Auto, Left, Center }
    public enum GridEditMode { EditForm, EditCell }
    public enum GridEditNewRowPosition { Bottom, Top }
    public enum GridFilterMenuButtonDisplayMode { Never, Always }
    public enum GridPersistentLayoutColumnType { Data, DataEditing, Selection }
    public enum GridElementType { DataRow, DataCell, ColumnChooser }
    public enum DataEditorClearButtonDisplayMode { Auto, Never }
    public enum DropDownTriggerMode { Click, ButtonClick, DoubleClick, Editor, Focus, FocusOrClick, Input, Manual }
    public enum ListSearchFilterCondition { Contains, StartsWith }
    public enum ListSearchMode { Default, AutoSearch }
    public enum BindValueMode { OnLostFocus, OnInput, OnDelayedInput }
    public enum ItemCaptionAlignment { None, All }
    public enum LayoutAnimationType { None, Slide }
    public enum GroupExpandButtonDisplayMode { Auto, Never, Start }
    public enum FormLayoutGroupDecoration { Default, Box, None }
    public enum DeviceSize { XSmall, Small, Medium, Large, XLarge }
    public enum ToolbarRenderStyleMode { Contained, Plain }
    public enum ToolbarItemAlignment { Left, Right }
    public enum DropDownDisplayMode { Auto }
    public enum TabsRenderMode { Default, AllTabs }
    public enum NavigationFilterMode { Nodes, ParentBranch }
    public enum NavigationUrlMatchMode { None, Prefix }
    public enum TreeListSelectionMode { Single }
    public enum TreeListEditMode { EditForm, EditCell }
    public enum TreeListFilterTreeMode { Auto, ParentBranch }
    /// <summary>
    /// Descending is missing here, unlike DevExpress's TreeListColumnSortOrder, so DxTreeList in
    /// this stub can only sort ascending.
    /// </summary>
    public enum TreeListColumnSortOrder { None, Ascending }
    public enum TreeListColumnResizeMode { Disabled, NextColumn }
    public enum TreeListItemDropPosition { Before, After, Inside }
    public enum MemoResizeMode { Disabled, Vertical }
    public enum MaskMode { Auto, RegEx }
    public enum DrawerMode { Overlap, Shrink }
    public enum DrawerPosition { Left, Right }
    public enum DropDownCloseMode { Hide, Close }
    public enum DropDownPositionMode { Bottom, Left }
    public enum DropDownWidthMode { ContentOrEditorWidth, EditorWidth }
    public enum FlyoutCloseMode { Hide, Close }
    public enum ToastAnimationType { Fade }
    public enum ToastThemeMode { Auto, Pastel }
    public enum ToastRenderStyle { Primary, Success, Warning, Danger }
    public enum HorizontalAlignment { Left, Center, Right }
    public enum VerticalAlignment { Top, Center, Bottom }
    public enum VerticalEdge { Top, Bottom }
    public enum RelativePosition { Inside, Outside }
    public enum ChartLabelOverlap { None, Hide }
    public enum ChartAxisDataType { Auto, DateTime }
    public enum ChartContinuousSeriesHoverMode { NearestPoint, None }
    public enum ListBoxSelectionMode { Single, Multiple }
    public enum RadioGroupLayout { Vertical, Horizontal }
    public enum CheckType { CheckBox, Switch }
    public enum DataGridFilteringMode { StartsWith, Contains }
}
