/*
 * Lets the user choose where toast notifications appear, vertically and horizontally, and stores
 * each choice in browser local storage. On initialization both stored values are read inside
 * ProcessingSvc.ShowAndInvoke, with Top and Center used when a key is absent. Two radio groups are
 * built from the enum values. Each change updates its field and writes the new value back under
 * its own storage key. Nothing here applies the position, so the dialog tells the user a refresh
 * is needed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.LocalStorage;
using TorsaNia.UI.Code.Util;
using System.Linq;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.User
{
    public class ToastSettingsDlg : DialogComponentBase
    {
        [Inject] private Blazored.LocalStorage.ILocalStorageService LocalStorageSvc { get; set; }
        /// <summary>
        /// Starts at the enum default until OnInitializedAsync loads the stored value or the
        /// fallback.
        /// </summary>
        private VerticalEdge verticalPosition;
        private HorizontalAlignment horizontalPosition;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<OkChrome>(0);
            __builder.AddAttribute(1, "ChildContent", (RenderFragment)(__builder2 => {
                __builder2.OpenElement(2, "fieldset");
                __builder2.AddMarkupContent(3, "<legend>Toast Vertical Position</legend>\r\n        ");
                // Items are EnumData entries: "Id" supplies each option's enum value and
                // "Description" its label.
                __builder2.OpenComponent<DxRadioGroup<EnumData, VerticalEdge>>(4);
                __builder2.AddComponentParameter(5, "Items", vertPositions);
                __builder2.AddComponentParameter(6, "ValueFieldName", "Id");
                __builder2.AddComponentParameter(7, "TextFieldName", "Description");
                __builder2.AddComponentParameter(8, "Value", verticalPosition);
                // Selection goes through SetVertPos rather than two-way binding, so each click is
                // written to storage at once.
                __builder2.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create<VerticalEdge>(this, SetVertPos));
                __builder2.AddComponentParameter(10, "CssClass", "dx-demo-radio-group");
                __builder2.CloseComponent();
                __builder2.CloseElement();
                __builder2.AddMarkupContent(11, "\r\n    ");
                __builder2.OpenElement(12, "fieldset");
                __builder2.AddMarkupContent(13, "<legend>Toast Horizontal Position</legend>\r\n        ");
                __builder2.OpenComponent<DxRadioGroup<EnumData, HorizontalAlignment>>(14);
                __builder2.AddComponentParameter(15, "Items", horizPositions);
                __builder2.AddComponentParameter(16, "ValueFieldName", "Id");
                __builder2.AddComponentParameter(17, "TextFieldName", "Description");
                __builder2.AddComponentParameter(18, "Value", horizontalPosition);
                __builder2.AddComponentParameter(19, "ValueChanged", EventCallback.Factory.Create<HorizontalAlignment>(this, SetHorizPos));
                __builder2.AddComponentParameter(20, "CssClass", "dx-demo-radio-group");
                __builder2.CloseComponent();
                __builder2.CloseElement();
                __builder2.AddMarkupContent(21, "\r\n    ");
                __builder2.AddMarkupContent(22, "<p class=\"mt-2\">\r\n        Changes will not take effect until the browser is refreshed.\r\n    </p>");
            }));
            __builder.CloseComponent();
        }

        /// <summary>
        /// Rebuilt on every access, so each render enumerates the enum values again through
        /// EnumHelper.GetData.
        /// </summary>
        private List<EnumData> vertPositions => EnumHelper.GetData<VerticalEdge>().ToList();
        private List<EnumData> horizPositions => EnumHelper.GetData<HorizontalAlignment>().ToList();

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () => {
                // Checking ContainKeyAsync first means a user with nothing stored sees Top instead
                // of whatever a read of a missing key would return.
                verticalPosition = await LocalStorageSvc.ContainKeyAsync(LocalStorageKeys.ToastVerticalPosition)
                    ? await LocalStorageSvc.GetItemAsync<VerticalEdge>(LocalStorageKeys.ToastVerticalPosition)
                    : VerticalEdge.Top;
                horizontalPosition = await LocalStorageSvc.ContainKeyAsync(LocalStorageKeys.ToastHorizontalPosition)
                    ? await LocalStorageSvc.GetItemAsync<HorizontalAlignment>(LocalStorageKeys.ToastHorizontalPosition)
                    : HorizontalAlignment.Center;
            });
        }

        private async Task SetVertPos(VerticalEdge pos)
        {
            // The field is set before the awaited write, so the radio group shows the new choice
            // even while storage is still being updated.
            verticalPosition = pos;
            await LocalStorageSvc.SetItemAsync(LocalStorageKeys.ToastVerticalPosition, pos);
        }

        private async Task SetHorizPos(HorizontalAlignment pos)
        {
            // Mirrors SetVertPos for the horizontal key; if the write throws, the field has
            // already changed but storage keeps the old value.
            horizontalPosition = pos;
            await LocalStorageSvc.SetItemAsync(LocalStorageKeys.ToastHorizontalPosition, pos);
        }
    }
}
