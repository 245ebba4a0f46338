/*
 * Modal dialog that lets the user pick one of a patient's radiologies, skipping excluded ids, and
 * returns the pick to the caller. The RadiologyList inside OkCancelChrome writes its selection
 * into selectedRad, which enables OK. OkClicked then closes the modal with an Ok result.
 */
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Radiology
{
    public class RadiologyFinderDlg : DialogComponentBase
    {
        [Parameter]
        public int PatientId { get; set; }

        /// <summary>
        /// Passed unchanged to the RadiologyList, which receives the ids to leave out.
        /// </summary>
        [Parameter]
        public List<int?> IdsToExclude { get; set; }

        private OkCancelChrome dlgRef;

        /// <summary>
        /// Stays null until a row is picked, and OK stays disabled while it is null.
        /// </summary>
        private RadiologyFinderViewModel selectedRad;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            // Re-evaluated on each render; the selection callback is created against this
            // component, so a pick re-renders the dialog and enables OK.
            builder.AddComponentParameter(2, "EnableOkButton", selectedRad != null);
            builder.AddComponentParameter(3, "ConfirmCancel", false);
            builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<RadiologyList>(6);
                content.AddComponentParameter(7, "PatientId", (int?)PatientId);
                content.AddComponentParameter(8, "IdsToExclude", IdsToExclude);
                content.AddComponentParameter(9, "SelectedItem", selectedRad);
                content.AddComponentParameter(10, "SelectedItemChanged", EventCallback.Factory.Create<RadiologyFinderViewModel>(this, value => selectedRad = value));
                content.CloseComponent();
            }));
            builder.AddComponentReferenceCapture(11, component => dlgRef = (OkCancelChrome)component);
            builder.CloseComponent();
        }

        /// <summary>
        /// Wraps the single selection in a one-element list, so the caller always receives a list
        /// holding exactly that pick.
        /// </summary>
        private async void OkClicked()
        {
            await Close(ModalResult.Ok(new List<RadiologyFinderViewModel>
            {
                selectedRad
            }));
        }
    }
}
