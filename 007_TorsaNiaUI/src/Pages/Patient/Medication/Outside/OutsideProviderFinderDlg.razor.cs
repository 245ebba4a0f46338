/*
 * Shows a modal that wraps OutsideProviderFinder in OK/Cancel chrome. A plain selection in the
 * finder is only stored, which enables OK. ProviderSelected stores the provider and confirms in
 * one step. Confirming passes the stored provider to the chrome's Select through a reference
 * captured during rendering.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Medication.Outside
{
    public class OutsideProviderFinderDlg : DialogComponentBase
    {
        #region Rendering

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            // OK stays disabled until the finder has reported a provider.
            builder.AddComponentParameter(1, "EnableOkButton", selectedProvider != null);
            builder.AddComponentParameter(2, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(childBuilder =>
            {
                childBuilder.OpenComponent<OutsideProviderFinder>(4);
                childBuilder.AddComponentParameter(5, "SelectedProviderChanged",
                    EventCallback.Factory.Create<OutsideProviderModel>(this, SelectProvider));
                childBuilder.AddComponentParameter(6, "ProviderSelected",
                    EventCallback.Factory.Create<OutsideProviderModel>(this, async v =>
                    {
                        selectedProvider = v;
                        await OkClicked();
                    }));
                childBuilder.CloseComponent();
            }));
            // The reference exists only after the chrome has rendered, which is why OkClicked
            // reaches it with ?.
            builder.AddComponentReferenceCapture(7, value => dlgRef = (OkCancelChrome)value);
            builder.CloseComponent();
        }

        #endregion

        #region UI Binding

        OutsideProviderModel? selectedProvider;
        OkCancelChrome? dlgRef;

        #endregion

        #region UI Events

        private void SelectProvider(OutsideProviderModel m) => selectedProvider = m;

        /// <summary>
        /// The null-forgiving operator relies on OK being enabled only after a selection, and on
        /// ProviderSelected assigning one right before this call.
        /// </summary>
        private async Task OkClicked() => await dlgRef?.Select(selectedProvider!);

        #endregion
    }
}
