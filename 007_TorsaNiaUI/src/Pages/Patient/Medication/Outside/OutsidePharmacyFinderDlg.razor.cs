/*
 * Wraps the pharmacy finder in an OK/Cancel chrome and passes it the patient and interface ids.
 * The finder reports each selection back, which is kept in selectedPharmacy. OK is enabled only
 * once a pharmacy is held. Pressing OK, or a direct pick from the finder, hands that pharmacy to
 * the chrome's Select through the captured chrome reference.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Medication.Outside
{
    public class OutsidePharmacyFinderDlg : DialogComponentBase
    {
        private OkCancelChrome dlgRef;

        [Parameter] public int? PatientId { get; set; }
        [Parameter] public int? InterfaceId { get; set; }

        private OutsidePharmacyModel selectedPharmacy;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<OkCancelChrome>(0);
            // Callbacks are created with this component as receiver, so each selection re-renders
            // the dialog and re-evaluates this flag.
            __builder.AddComponentParameter(1, "EnableOkButton", selectedPharmacy != null);
            __builder.AddComponentParameter(2, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            __builder.AddAttribute(3, "ChildContent", (RenderFragment)(childBuilder =>
            {
                childBuilder.OpenComponent<OutsidePharmacyFinder>(4);
                childBuilder.AddComponentParameter(5, "PatientId", PatientId);
                childBuilder.AddComponentParameter(6, "InterfaceId", InterfaceId);
                childBuilder.AddComponentParameter(7, "SelectedPharmacyChanged",
                    EventCallback.Factory.Create<OutsidePharmacyModel>(this, new Action<OutsidePharmacyModel>(m => selectedPharmacy = m)));
                // A direct pick records the pharmacy and then runs the same path as pressing OK,
                // so no separate OK click is needed.
                childBuilder.AddComponentParameter(8, "PharmacySelected",
                    EventCallback.Factory.Create<OutsidePharmacyModel>(this, new Func<OutsidePharmacyModel, Task>(async m =>
                    {
                        selectedPharmacy = m;
                        await OkClicked();
                    })));
                childBuilder.CloseComponent();
            }));
            // The reference is assigned when the chrome renders, and OkClicked reads it from then
            // on.
            __builder.AddComponentReferenceCapture(9, value => dlgRef = (OkCancelChrome)value);
            __builder.CloseComponent();
        }

        private async Task OkClicked()
        {
            await dlgRef?.Select(selectedPharmacy);
        }
    }
}
