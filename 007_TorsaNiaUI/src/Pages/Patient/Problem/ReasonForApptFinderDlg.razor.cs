/*
 * Wraps the reason finder in a dialog: DialogChrome supplies the frame, the finder fills its
 * Content slot and a Close button fills its Buttons slot. Picking a reason closes the dialog with
 * an Ok result that carries the chosen model, while Close ends it with a Cancel result. Both paths
 * close through the captured DialogChrome reference.
 */
using System;
using System.Threading.Tasks;
using Blazored.Modal;
using Blazored.Modal.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Problem
{
    public class ReasonForApptFinderDlg : DialogComponentBase
    {
        /// <summary>
        /// Set by the reference capture once the chrome is rendered. The click handlers read it
        /// only when invoked, so it is assigned by then.
        /// </summary>
        private DialogChrome dlgRef;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DialogChrome>(0);
            builder.AddAttribute(1, "Content", (RenderFragment)(content =>
            {
                content.OpenComponent<ReasonForApptFinder>(2);
                content.AddComponentParameter(3, "ReasonSelected", EventCallback.Factory.Create<ReasonForAppointmentModel>(this,
                    new Func<ReasonForAppointmentModel, Task>(x => dlgRef.Close(ModalResult.Ok(x)))));
                content.CloseComponent();
            }));
            builder.AddAttribute(4, "Buttons", (RenderFragment)(buttons =>
            {
                buttons.OpenComponent<DxButton>(5);
                buttons.AddComponentParameter(6, "Text", "Close");
                buttons.AddComponentParameter(7, "RenderStyle", ButtonRenderStyle.Secondary);
                buttons.AddComponentParameter(8, "Click", EventCallback.Factory.Create<MouseEventArgs>(this,
                    new Func<Task>(() => dlgRef.Close(ModalResult.Cancel()))));
                buttons.CloseComponent();
            }));
            // The reference capture comes after all attributes because the builder needs
            // attributes to follow the open call directly.
            builder.AddComponentReferenceCapture(9, value => dlgRef = (DialogChrome)value);
            builder.CloseComponent();
        }
    }
}
