/*
 * Renders a PPD skin test as a tree row whose description combines the test date and the result.
 * Its context menu has one item, Delete, which sends a DeletePpdCommand through the inherited
 * DoAction when the delete preference allows it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList
{
    public class PPDTreeItem : ServicesOrdersTreeItemBase
    {
        [Parameter] public PpdModel Model { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // Only the delete permission is set up. This row has no task menu, so no task
            // preference is loaded.
            await SetupDeletePref(PrefName.PatientImmunizationDelete);
        }

        /// <summary>
        /// With both values set, the text is "PPD - Test Date: " plus the date as MM/dd/yy, then
        /// two spaces, "Result: " and the enum's description. With only a result, the prefix stays
        /// the bare "PPD".
        /// </summary>
        private string GetDescription(PpdModel mod)
        {
            if (mod == null) return "";

            string desc = "PPD";
            if (mod.TestDate != null)
            {
                desc = $"PPD - Test Date: {mod.TestDate:MM/dd/yy}";
            }
            if (mod.PpdResult != null)
            {
                desc += "  Result: " + EnumHelper.GetEnumDescription(mod.PpdResult.Value);
            }

            return desc;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<ServicesOrdersTreeItemUIBase>(0);
            builder.AddComponentParameter(1, "Description", GetDescription(Model));
            builder.AddComponentParameter(2, "IconCssClass", "hi hi-immu");
            builder.AddAttribute(3, "ContextMenuItems", new RenderFragment(BuildContextMenuItems));
            builder.CloseComponent();
        }

        private void BuildContextMenuItems(RenderTreeBuilder menu)
        {
            menu.OpenComponent<DxContextMenuItem>(4);
            menu.AddComponentParameter(5, "IconCssClass", "oi oi-trash");
            menu.AddComponentParameter(6, "Text", "Delete");
            menu.AddComponentParameter(7, "Enabled", CanDelete);
            // The command takes ImmTbInfoId.Value, so the model needs that id before a delete.
            menu.AddComponentParameter(8, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAction(new DeletePpdCommand(Model.ImmTbInfoId.Value))));
            menu.CloseComponent();
        }
    }
}
