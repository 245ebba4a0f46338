/*
 * Hosts the diagnostic code finder in a modal dialog, passing the division id through to it.
 * Picking a code closes the dialog with an Ok result carrying that code, and pressing Close ends
 * it with a Cancel result.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Pages.Patient.Encounter.Coding;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Problem
{
  public class ProblemDiagCodeFinderDlg : DialogComponentBase
  {
    #region Private Properties

    /// <summary>
    /// Reference to the dialog chrome.
    /// </summary>
    private DialogChrome dlgRef = default!;

    #endregion
    #region Prameters

    /// <summary>
    /// Division id.
    /// </summary>
    [Parameter]
    public int? DivisionId { get; set; } = null!;

    #endregion
    #region Overrides

    /// <summary>
    /// Builds the dialog with the code finder and a close button.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
      builder.OpenComponent<DialogChrome>(0);

      // The finder; selecting a code closes the dialog with it
      builder.AddAttribute(1, "Content", (RenderFragment)(content =>
      {
        content.OpenComponent<DiagnosticCodeFinder>(2);
        content.AddComponentParameter(3, "ShowFolders", true);
        content.AddComponentParameter(4, "DivisionId", DivisionId);
        // The null-conditional means that, if the chrome reference has not been captured yet,
        // selecting a code leaves the dialog open.
        content.AddComponentParameter(5, "CodeSelected", EventCallback.Factory.Create<DiagnosticCodeModel>(this,
          (DiagnosticCodeModel code) => dlgRef?.Close(ModalResult.Ok(code))));
        content.CloseComponent();
      }));

      // Close button cancels the dialog
      builder.AddAttribute(6, "Buttons", (RenderFragment)(buttons =>
      {
        buttons.OpenComponent<DxButton>(7);
        buttons.AddComponentParameter(8, "Text", "Close");
        buttons.AddComponentParameter(9, "RenderStyle", ButtonRenderStyle.Secondary);
        // Cancel carries no data, so a caller reading the result as a code sees nothing chosen.
        buttons.AddComponentParameter(10, "Click", EventCallback.Factory.Create<MouseEventArgs>(this,
          () => dlgRef.Close(ModalResult.Cancel())));
        buttons.CloseComponent();
      }));

      // Both close callbacks go through this captured reference, and Blazor assigns it only once
      // the chrome component has been rendered.
      builder.AddComponentReferenceCapture(11, value => dlgRef = (DialogChrome)value);
      builder.CloseComponent();
    }

    #endregion
  }
}
