/*
 * Edits a two-level layout shown in a tree list beside a properties panel: top-level
 * LayoutContainer groups in Data, each holding child items in Children. Users add groups from the
 * header button, remove removable groups after confirming, and drag rows to reorder groups or to
 * move children between or within groups. Every change mutates Data in place and then raises
 * DataChanged with that same collection. The private selectedItem is shared state: it drives the
 * tree's selected row, the panel's caption and the panel's LayoutItem.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Patient.AdditionalDemographics;
using TorsaNia.UI.Code.Util;
using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared.Dialogs;
using TorsaNia.UI.Pages.Patient.Demographics;
using Telerik.DataSource.Extensions;

#pragma warning disable 1591

namespace TorsaNia.UI.Shared.Structures.Patient.AdditionalDemographics {
    public class AddlDemoConfigControl : PhsComponentBase {
        /// <summary>
        /// Reference to the properties panel, set by the reference capture when the panel renders,
        /// which happens only while selectedItem is non-null. Before the first selection it is
        /// null, which is why the SelectedDataItem setter uses a null-conditional call.
        /// </summary>
        private AddlDemoConfigProperties props;
        /// <summary>
        /// The currently selected row, either a group or a child. Null hides the properties panel
        /// and makes the caption read None Selected.
        /// </summary>
        private LayoutItemBase selectedItem;

        /// <summary>
        /// Builds the tree list of Data first, then a form layout whose single group hosts the
        /// properties panel for selectedItem.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "addl-demo-tree-cont");
            __builder.AddAttribute(2, "b-uq786x6mhf");
            // Rows come from Data and nest through each item's Children property. Drag and drop is
            // on, every node starts expanded, all rows render, and drops go to
            // TreeList_ItemsDropped.
            __builder.OpenComponent<DevExpress.Blazor.DxTreeList>(3);
            __builder.AddComponentParameter(4, "Data", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Object>(
#nullable restore
#line (8,20)-(8,24) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
Data

#line default
#line hidden
#nullable disable
            ));
            __builder.AddComponentParameter(5, "AllowSelectRowByClick", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(
#nullable restore
#line (9,38)-(9,42) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
true

#line default
#line hidden
#nullable disable
            )));
            __builder.AddComponentParameter(6, "ChildrenFieldName", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line (10,37)-(10,48) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
"Children"

#line default
#line hidden
#nullable disable
            )));
            __builder.AddComponentParameter(7, "AllowDragRows", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(
#nullable restore
#line (11,33)-(11,37) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
true

#line default
#line hidden
#nullable disable
            )));
            __builder.AddComponentParameter(8, "AutoExpandAllNodes", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(
#nullable restore
#line (12,38)-(12,42) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
true

#line default
#line hidden
#nullable disable
            )));
            __builder.AddComponentParameter(9, "ShowAllRows", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(
#nullable restore
#line (13,30)-(13,34) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
true

#line default
#line hidden
#nullable disable
            )));
            __builder.AddComponentParameter(10, "CssClass", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line (14,32)-(14,45) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
"max-h-480"

#line default
#line hidden
#nullable disable
            )));
            __builder.AddComponentParameter(11, "ItemsDropped", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.TreeListItemsDroppedEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.TreeListItemsDroppedEventArgs>(this, 
#nullable restore
#line (15,38)-(15,55) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
TreeList_ItemsDropped

#line default
#line hidden
#nullable disable
            ))));
            // Selection is two-way bound through the object-typed SelectedDataItem property, so
            // clicking a row runs its setter, which narrows the value to LayoutItemBase.
            __builder.AddComponentParameter(12, "SelectedDataItem", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Object>(
#nullable restore
#line (16,38)-(16,52) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
SelectedDataItem

#line default
#line hidden
#nullable disable
            ));
            __builder.AddComponentParameter(13, "SelectedDataItemChanged", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<System.Object>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Object>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => SelectedDataItem = __value, 
#nullable restore
#line (17,36)-(17,50) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
SelectedDataItem

#line default
#line hidden
#nullable disable
            )))));
            __builder.AddAttribute(14, "Columns", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<DevExpress.Blazor.DxTreeListDataColumn>(15);
                __builder2.AddComponentParameter(16, "FieldName", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line (19,38)-(19,51) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
"Caption"

#line default
#line hidden
#nullable disable
                )));
                __builder2.AddComponentParameter(17, "AllowSort", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Boolean>>(
#nullable restore
#line (20,37)-(20,42) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
false

#line default
#line hidden
#nullable disable
                ));
                // The column header carries the Add Group button, which calls AddGroup.
                __builder2.AddAttribute(18, "HeaderCaptionTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.TreeListColumnHeaderCaptionTemplateContext>)((DevExpress.Blazor.TreeListColumnHeaderCaptionTemplateContext context) => {
                    return (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.OpenElement(19, "div");
                        __builder3.AddAttribute(20, "class", "d-flex w-100 justify-content-between align-items-center");
                        __builder3.AddAttribute(21, "b-uq786x6mhf");
                        __builder3.AddMarkupContent(22, "\r\n                        Available Fields\r\n                        ");
                        __builder3.OpenComponent<DevExpress.Blazor.DxButton>(23);
                        __builder3.AddComponentParameter(24, "IconCssClass", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line (24,45)-(24,61) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
"oi oi-plus"

#line default
#line hidden
#nullable disable
                        )));
                        __builder3.AddComponentParameter(25, "RenderStyleMode", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyleMode>(
#nullable restore
#line (25,40)-(25,63) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
ButtonRenderStyleMode.Text

#line default
#line hidden
#nullable disable
                        )));
                        __builder3.AddComponentParameter(26, "Click", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line (26,36)-(26,45) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
AddGroup

#line default
#line hidden
#nullable disable
                        ))));
                        __builder3.AddComponentParameter(27, "Text", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line (27,34)-(27,46) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
"Add Group"

#line default
#line hidden
#nullable disable
                        )));
                        __builder3.AddComponentParameter(28, "aria-label", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line (28,40)-(28,60) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
"add-group-button"

#line default
#line hidden
#nullable disable
                        )));
                        __builder3.CloseComponent();
                        __builder3.CloseElement();
                    });
                }));
                // Per-row cell: group rows get a fixed 32px height. Every row gets a remove
                // button, but it is visible only for a group whose CanRemove is true.
                __builder2.AddAttribute(29, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.TreeListDataColumnCellDisplayTemplateContext>)((DevExpress.Blazor.TreeListDataColumnCellDisplayTemplateContext ctx) => {
                    return (__builder3) => {
                        __builder3.OpenElement(30, "div");
                        __builder3.AddAttribute(31, "class", "d-flex w-100 justify-content-between align-items-center overflow-hidden");
                        __builder3.AddAttribute(32, "style", 
#nullable restore
#line (30,475)-(31,177) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
ctx.DataItem is LayoutContainer ? "height: 32px" : ""

#line default
#line hidden
#nullable disable
                        );
                        __builder3.AddAttribute(33, "b-uq786x6mhf");
                        __builder3.OpenElement(34, "div");
                        __builder3.AddAttribute(35, "class", "display-text");
                        __builder3.AddAttribute(36, "b-uq786x6mhf");
                        __builder3.AddContent(37, 
#nullable restore
#line (32,103)-(32,121) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
ctx.DisplayText

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(38, "\r\n                        ");
                        __builder3.OpenComponent<DevExpress.Blazor.DxButton>(39);
                        __builder3.AddComponentParameter(40, "IconCssClass", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line (33,45)-(33,60) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
"hi hi-minus"

#line default
#line hidden
#nullable disable
                        )));
                        __builder3.AddComponentParameter(41, "RenderStyleMode", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyleMode>(
#nullable restore
#line (34,40)-(34,63) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
ButtonRenderStyleMode.Text

#line default
#line hidden
#nullable disable
                        )));
                        // The cast runs only when the button is clicked, and the button shows only
                        // on LayoutContainer rows, so a child row never reaches it.
                        __builder3.AddComponentParameter(42, "Click", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, () => RemoveGroup((LayoutContainer)ctx.DataItem)))));
                        __builder3.AddComponentParameter(43, "Visible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(
#nullable restore
#line (35,38)-(35,100) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
ctx.DataItem is LayoutContainer container && container.CanRemove

#line default
#line hidden
#nullable disable
                        ));
                        __builder3.AddComponentParameter(44, "aria-label", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line (36,40)-(36,63) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
"remove-group-button"

#line default
#line hidden
#nullable disable
                        )));
                        __builder3.CloseComponent();
                        __builder3.CloseElement();
                    };
                }));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(45, "\r\n    ");
            __builder.OpenComponent<DevExpress.Blazor.DxFormLayout>(46);
            __builder.AddAttribute(47, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<DevExpress.Blazor.DxFormLayoutGroup>(48);
                // The caption shows the selected item's PropertyName as formatted by GetItemType.
                // For example, Field12 gives Properties (Field 12), and no selection gives
                // Properties (None Selected).
                __builder2.AddComponentParameter(49, "Caption", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line (41,37)-(41,83) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
"Properties (" + GetItemType(selectedItem) + ")"

#line default
#line hidden
#nullable disable
                )));
                __builder2.AddAttribute(50, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
#nullable restore
#line (42,22)-(47,30) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
// The panel exists only while an item is selected, so clearing the selection removes it from the
// rendered tree.
if (selectedItem != null) {
#line default
#line hidden
#nullable disable
                __builder3.OpenComponent<TorsaNia.UI.Pages.Patient.Demographics.AddlDemoConfigProperties>(51);
                __builder3.AddComponentParameter(52, "LayoutItem", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<TorsaNia.UI.Code.Data.Patient.AdditionalDemographics.LayoutItemBase>(
#nullable restore
#line (43,37)-(43,49) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
selectedItem

#line default
#line hidden
#nullable disable
                )));
                // When the panel reports an edited item, selectedItem is replaced with it.
                // UpdateBinding then raises DataChanged so the parent learns that Data's contents
                // changed.
                __builder3.AddComponentParameter(53, "LayoutItemChanged", (System.Object)(Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<TorsaNia.UI.Code.Data.Patient.AdditionalDemographics.LayoutItemBase>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<TorsaNia.UI.Code.Data.Patient.AdditionalDemographics.LayoutItemBase>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredBindSetter(callback: __value => { selectedItem = __value; return Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.InvokeAsynchronousDelegate(callback: UpdateBinding); }, value: selectedItem), 
#nullable restore
#line (44,35)-(44,47) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
selectedItem

#line default
#line hidden
#nullable disable
                )))));
                // Stores the rendered panel in props so the SelectedDataItem setter can call
                // FocusCaption on it.
                __builder3.AddComponentReferenceCapture(54, (__value) => {
#nullable restore
#line (45,41)-(45,48) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
props = (AddlDemoConfigProperties)__value;

#line default
#line hidden
#nullable disable
                }
                );
                __builder3.CloseComponent();
#nullable restore
#line (46,26)-(46,43) 65 "C:\A2K\67\TorsaNia.UI\Shared\Structures\Patient\AdditionalDemographics\AddlDemoConfigControl.cs"
}

#line default
#line hidden
#nullable disable
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
            __builder.CloseElement();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Object-typed bridge for the tree list's SelectedDataItem parameter. The setter uses as,
        /// so null or any value that is not a LayoutItemBase clears the selection. It then asks the
        /// panel, if one has been captured, to focus its caption field. AddGroup sets this property
        /// rather than the field so a new group gets the same focus.
        /// </summary>
        private object SelectedDataItem {
            get => selectedItem;
            set
            {
                selectedItem = value as LayoutItemBase;
                props?.FocusCaption();
            }
        }

        /// <summary>
        /// Dialog service, used only by RemoveGroup for its confirmation prompt.
        /// </summary>
        [Microsoft.AspNetCore.Components.Inject] IDialogSvc DlgSvc { get; set; }

        /// <summary>
        /// The top-level groups; each LayoutContainer holds its items in Children. Every edit path
        /// mutates this collection in place, and adding, removing and dropping all assume it is
        /// non-null.
        /// </summary>
        [Microsoft.AspNetCore.Components.Parameter]
        public ObservableCollection<LayoutContainer> Data { get; set; }


        /// <summary>
        /// Raised after each change with the same Data instance, which lets the parent bind Data
        /// two-way.
        /// </summary>
        [Microsoft.AspNetCore.Components.Parameter]
        public EventCallback<ObservableCollection<LayoutContainer>> DataChanged { get; set; }

        /// <summary>
        /// Raises DataChanged without awaiting it. Called after the properties panel writes back an
        /// edited item.
        /// </summary>
        private void UpdateBinding() =>
            DataChanged.InvokeAsync(Data);

        /// <summary>
        /// Builds the item-type label for the panel caption. A null item or a null PropertyName
        /// gives None Selected. A name made only of letters followed by digits gets a space between
        /// the two runs, so Field12 becomes Field 12. Any other name, such as Field_12 or 12Field,
        /// comes back unchanged.
        /// </summary>
        private string GetItemType(LayoutItemBase item) {
            if (item?.PropertyName == null) {
                return "None Selected";
            }

            return Regex.Replace(item.PropertyName, "^([A-Za-z]+)([0-9]+)$", "$1 $2");
        }

        /// <summary>
        /// Inserts a new group at the top of Data and selects it through the property so the panel
        /// focuses its caption. It then notifies the parent, after the selection is already set.
        /// The true argument goes to the LayoutContainer constructor as is.
        /// </summary>
        private async Task AddGroup() {
            Data.Insert(0, new LayoutContainer(true));
            this.SelectedDataItem = Data[0];

            await DataChanged.InvokeAsync(Data);
        }

        private async Task RemoveGroup(LayoutContainer lc) {
            // Only a Cancel result stops the removal; any other result goes ahead.
            if (await DlgSvc.ShowConfirmation($"Are you sure you want to remove the {lc.Caption} Group?  Any fields within the Group will be moved to the {AddDemoForm.AllFieldsCaption} Group.", false, ConfirmLabels.YesNo, "Confirm") == DialogResult.Cancel) {
                return;
            }

            // The removed group's children are appended to every group whose CanRemove is false.
            // If two such groups exist, both receive them. If none exists, the children leave the
            // layout along with the group.
            Data.ForEach(g => {
                if (!g.CanRemove) {
                    g.Children.AddRange(lc.Children);
                }
            });

            // The group is removed only after its children were copied out above.
            Data.Remove(lc);

            await DataChanged.InvokeAsync(Data);
        }

        /// <summary>
        /// Handles a tree drop as either a moved group or a moved child, keeping the model two
        /// levels deep: groups stay in Data, and children stay in some group's Children. A drop on
        /// empty space, with no target row, is ignored.
        /// </summary>
        private void TreeList_ItemsDropped(TreeListItemsDroppedEventArgs evt) {
            // ignore drops to the base level
            if (evt.TargetItem == null) {
                return;
            }

            // Only the first dropped row is handled; any others in DroppedItems stay where they
            // were.
            var dragItem   = (LayoutItemBase)evt.DroppedItems[0];
            var targetItem = (LayoutItemBase)evt.TargetItem;
            LayoutContainer dragParent = null;
            LayoutContainer targetParent = null;

            // Finds the groups holding the dragged and target rows by scanning one level of
            // Children. A top-level group is nobody's child, so a null parent here means that row
            // is a group itself or was not found.
            foreach (var cont in Data) {
                if (cont.Children.Contains(dragItem)) {
                    dragParent = cont;
                }

                if (cont.Children.Contains(targetItem)) {
                    targetParent = cont;
                }
            }

            // a container is being moved
            if (dragItem is LayoutContainer dragGroup) {
                // Removed before the index lookup, so the insert position below is computed on the
                // list without the dragged group.
                Data.Remove(dragGroup);

                // When the target is a child row, the group lands after the group holding that
                // child, whatever the drop position.
                var dropPos = TreeListItemDropPosition.After;

                // if dropping onto a container, the drag group becomes the sibling of that container
                if (targetParent == null) {
                    // When the target is a group itself, its drop position is used. Only After
                    // inserts past that group; any other position inserts before it.
                    targetParent = (LayoutContainer)targetItem;
                    dropPos = evt.DropPosition;
                }

                // Example: Data is A, B, C and C is dropped before B. With C removed the list is
                // A, B. IndexOf(B) is 1 and 1 plus 0 is 1, so the result is A, C, B.
                var insertAt = Data.IndexOf(targetParent) + (dropPos == TreeListItemDropPosition.After ? 1 : 0);
                Data.Insert(insertAt, dragGroup);

                // The parent is notified without awaiting the callback, as in both child branches
                // below.
                DataChanged.InvokeAsync(Data);
            }
            // a child is being moved
            else {
                // A dragged child that was not found in any group is left where it is.
                if (dragParent == null) {
                    return;
                }

                // Removed first, so for a move within the same group the target index below
                // already excludes the dragged item.
                dragParent.Children.Remove(dragItem);

                // cannot move to the base level, so child must be child of a parent
                if (targetParent == null) {
                    // Dropped onto a group row, the child becomes that group's last child,
                    // whatever the drop position.
                    targetParent = (LayoutContainer)targetItem;
                    targetParent.Children.Add(dragItem);

                    DataChanged.InvokeAsync(Data);
                }
                // move before or after the drop target within its parent
                else {
                    // Example: a group's children are x, y, z and x is dropped after z. With x
                    // removed the list is y, z. IndexOf(z) is 1 and 1 plus 1 is 2, so the order
                    // becomes y, z, x.
                    var insertAt = targetParent.Children.IndexOf(targetItem) + (evt.DropPosition == TreeListItemDropPosition.After ? 1 : 0);
                    targetParent.Children.Insert(insertAt, dragItem);
                    DataChanged.InvokeAsync(Data);
                }
            }
        }
    }
}
#pragma warning restore 1591
