/*
 * Renders an immunization as a tree row with View/Edit, Delete and Fill Immunization context-menu
 * entries. Edit and delete go through the base DoAction as encounter commands, so OnSuccess is
 * raised only when the encounter service reports success. Filling opens the lot allocation dialog
 * for this immunization. When that dialog returns true, the item shows a success message and
 * raises OnFillAdded so the parent can refresh. Whether Delete and Fill are enabled is set during
 * initialization, from a preference and from the model's inventory flags.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Patient.Immunizations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList
{
    public class ImmunizationTreeItem : ServicesOrdersTreeItemBase
    {
        [Parameter]
        public ImmunizationModel Model { get; set; }

        [Parameter]
        public EventCallback OnFillAdded { get; set; }

        [Inject]
        private IMessageSvc MsgSvc { get; set; }

        [Inject]
        private IDialogSvc DlgSvc { get; set; }

        /// <summary>
        /// True only for an immunization that is in local inventory and not yet allocated; it is
        /// assigned only in OnInitializedAsync.
        /// </summary>
        private bool canFill;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<ServicesOrdersTreeItemUIBase>(0);
            __builder.AddComponentParameter(1, "Description", Model.Description);
            __builder.AddComponentParameter(2, "Code", Model.Code);
            __builder.AddComponentParameter(3, "IconCssClass", "hi hi-immu");
            __builder.AddAttribute(4, "ContextMenuItems", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(5);
                __builder2.AddComponentParameter(6, "IconCssClass", "oi oi-pencil ");
                __builder2.AddComponentParameter(7, "Text", "View/Edit");
                __builder2.AddComponentParameter(8, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => DoAction(new EditImmunizationCommand(Model))));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(9, "\r\n        ");
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(10);
                __builder2.AddComponentParameter(11, "IconCssClass", "oi oi-trash");
                __builder2.AddComponentParameter(12, "Text", "Delete");
                __builder2.AddComponentParameter(13, "Enabled", CanDelete);
                __builder2.AddComponentParameter(14, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => DoAction(new DeleteImmunizationCommand(Model))));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(15, "\r\n        ");
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(16);
                __builder2.AddComponentParameter(17, "IconCssClass", "hi hi-med-fill");
                __builder2.AddComponentParameter(18, "Text", "Fill Immunization");
                __builder2.AddComponentParameter(19, "Enabled", canFill);
                __builder2.AddComponentParameter(20, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => FillImmunization()));
                // BeginGroup starts a new group, which sets the fill entry apart from the edit and
                // delete entries.
                __builder2.AddComponentParameter(21, "BeginGroup", true);
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // A null IncludedInLocalInventory counts as false. For example, null with IsAllocated
            // false gives false, while true with IsAllocated false gives true.
            canFill = Model.IncludedInLocalInventory.GetValueOrDefault() && !Model.IsAllocated;
            await SetupDeletePref(PrefName.ImmunizationDelete);
        }

        private async Task FillImmunization()
        {
            // The keys come from nameof on the dialog's properties, so renaming a dialog parameter
            // also renames its key and keeps the two matched.
            var parameters = new Dictionary<string, dynamic>();
            parameters.Add(nameof(ImmunizationLotAllocationDlg.ImmunizationId), Model.ImmunizationId);
            parameters.Add(nameof(ImmunizationLotAllocationDlg.ClinicalCodeId), Model.ClinicalCodeId);

            // ShowDlg returns the dialog's bool result; a false result skips both the message and
            // the callback.
            if (await DlgSvc.ShowDlg<ImmunizationLotAllocationDlg, bool>("Lot Allocations", parameters, ModalDlgSizes.Large))
            {
                MsgSvc.ShowSuccess("Immunization Filled", "Success");
                // This is raised after the message so the parent can reload; the item does not
                // recompute canFill itself.
                await OnFillAdded.InvokeAsync();
            }
        }
    }
}
