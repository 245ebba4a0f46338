/*
 * Wraps MonographViewer in OkChrome and forwards MonographResult, MedId and PatientId to it
 * unchanged; the dialog keeps no state of its own.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Medication.Monograph;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Medication.Monograph
{
    public partial class MonographViewerDlg : DialogComponentBase
    {
        /// <summary>
        /// Not marked EditorRequired here. If it is left null, MonographViewer renders only its
        /// outer div.
        /// </summary>
        [Parameter] public MonographResultModel MonographResult { get; set; }
        [Parameter, EditorRequired] public int? MedId { get; set; }
        [Parameter, EditorRequired] public int? PatientId { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkChrome>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(chrome =>
            {
                chrome.OpenComponent<MonographViewer>(2);
                chrome.AddAttribute(3, "MonographResult", MonographResult);
                chrome.AddAttribute(4, "MedId", MedId);
                chrome.AddAttribute(5, "PatientId", PatientId);
                chrome.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
