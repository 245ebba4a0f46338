/*
 * Outer layout, itself nested inside TelerikLayout. It writes a CSS rule whose color comes from a
 * stored preference, hosts a DevExpress toast provider named Overview, and wraps the page body
 * with a Processing component inside a cascading Blazored modal. The first render happens while
 * the preference lookup is still awaited, so it shows black and rerenders once the color arrives.
 * After each render the toast position is read from browser local storage.
 */
using Blazored.LocalStorage;
using Blazored.Modal;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.LocalStorage;
using TorsaNia.UI.Code.Util;
using Telerik.Blazor.Components;

namespace TorsaNia.UI.Shared
{
    [Layout(typeof(TelerikLayout))]
    public class BaseLayout : LayoutComponentBase, IDisposable
    {
        [Inject]
        private ILocalStorageService LocalStorageSvc { get; set; }

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        /// <summary>
        /// Used for the first render and kept whenever the preference lookup fails.
        /// </summary>
        private string alertTextColor = "black";
        /// <summary>
        /// Assigned by the reference capture during rendering. It is null until the first render
        /// completes, which is why it is only touched in OnAfterRenderAsync.
        /// </summary>
        private DxToastProvider toast;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            RenderFragment modalContent = content =>
            {
                content.OpenComponent<Processing>(19);
                content.CloseComponent();
                content.AddMarkupContent(20, "\r\n    ");
                content.OpenElement(21, "div");
                content.AddContent(22, Body);
                content.CloseElement();
                content.AddMarkupContent(23, "\r\n    <div id=\"measure-helper\"></div>");
            };

            // The color is emitted as a class rule rather than an inline style, so any element
            // using cyviren-alert-text-color picks it up.
            builder.OpenElement(0, "style");
            builder.AddMarkupContent(1, "\r\n    /*putting this style here so we can use alertTextColor*/\r\n    .cyviren-alert-text-color {\r\n        color: ");
            builder.AddContent(2, alertTextColor);
            builder.AddMarkupContent(3, ";\r\n    }\r\n");
            builder.CloseElement();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "d-flex align-items-center custom-toast-background");
            builder.OpenComponent<DxToastProvider>(7);
            builder.AddComponentParameter(8, "Name", "Overview");
            builder.AddComponentParameter(9, "MaxToastCount", 5);
            builder.AddComponentParameter(10, "AnimationType", default(ToastAnimationType));
            builder.AddComponentParameter(11, "DisplayTime", TimeSpan.FromSeconds(3.5));
            builder.AddComponentReferenceCapture(12, reference => toast = (DxToastProvider)reference);
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(13, "\r\n\r\n");

            // Clicking the background does not close a modal, the first focusable element gets
            // focus when one opens, and modals fade in and out over 0.2 seconds.
            builder.OpenComponent<CascadingBlazoredModal>(14);
            builder.AddComponentParameter(15, "FocusFirstElement", true);
            builder.AddComponentParameter(16, "Animation", ModalAnimation.FadeInOut(0.2));
            builder.AddComponentParameter(17, "DisableBackgroundCancel", true);
            builder.AddComponentParameter(18, "ChildContent", modalContent);
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            var result = await PrefRepo.Get(PrefName.AlertTextColor, null);

            // On an unsuccessful result the color simply stays black.
            if (result.Success)
            {
                var color = result.Result.GetColorPref(PrefName.AlertTextColor);

                // GetValueOrDefault turns a missing color into its type's default value instead of
                // throwing before the conversion.
                alertTextColor = ColorHelper.ConvertToHex(color.GetValueOrDefault());
            }
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // This runs after every render, not only the first, so both keys are re-read each
            // time. An absent key falls back to Top vertically and Center horizontally.
            toast.VerticalAlignment = (await LocalStorageSvc.ContainKeyAsync(LocalStorageKeys.ToastVerticalPosition)) ? await LocalStorageSvc.GetItemAsync<VerticalEdge>(LocalStorageKeys.ToastVerticalPosition) : VerticalEdge.Top;
            toast.HorizontalAlignment = (await LocalStorageSvc.ContainKeyAsync(LocalStorageKeys.ToastHorizontalPosition)) ? await LocalStorageSvc.GetItemAsync<HorizontalAlignment>(LocalStorageKeys.ToastHorizontalPosition) : HorizontalAlignment.Center;
        }

        public void Dispose()
        {
        }
    }
}
