using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Encounter;

namespace TorsaNia.UI.Pages.Patient.Problem
{
  /// <summary>
  /// Lets staff pick a problem source and fill it through a finder dialog. The info button shows
  /// only when the info-button pref is on and the chosen diagnosis code has a URL.
  /// </summary>
  public class PatientProblemSourceFinder : CyvirenComponentBase
  {
    #region Parameters

    /// <summary>
    /// The problem model to edit.
    /// </summary>
    [Parameter]
    public PatientProblemModel Problem { get; set; } = default!;

    /// <summary>
    /// Fires when the problem is changed.
    /// </summary>
    [Parameter]
    public EventCallback<PatientProblemModel> ProblemChanged { get; set; }

    /// <summary>
    /// True if the problem shouldn't be editable.
    /// </summary>
    [Parameter]
    public bool ReadOnly { get; set; }

    /// <summary>
    /// True can the source be changed.
    /// </summary>
    [Parameter]
    public bool CanChangeSource { get; set; } = false!;

    /// <summary>
    /// True if the problem is being coded.
    /// </summary>
    [Parameter]
    public bool IsCoding { get; set; } = false!;

    /// <summary>
    /// Division id of visit/appointment/etc.
    /// </summary>
    [Parameter]
    public int? DivisionId { get; set; } = default!;

    #endregion
    #region Private Properties

    /// <summary>
    /// true if the problem source is a diagnosis code or reason for appointment.
    /// </summary>
    private bool EnableFind => IsCoding && Problem.CanChangeSource &&
      (Problem?.SourceType == ProblemSource.Diagnosis || Problem?.SourceType == ProblemSource.Reason);

    #endregion
    #region Private Properties

    /// <summary>
    /// The prefs to use.
    /// </summary>
    [Inject] private ICachedPrefRepo PrefRepo { get; set; } = default!;

    /// <summary>
    /// The repo to use.
    /// </summary>
    [Inject] private IDiagnosticCodeRepo CodeRepo { get; set; } = default!;

    /// <summary>
    /// The info url svc to use.
    /// </summary>
    [Inject] private DiagCodeInfoUrlSvc InfoUrlSvc { get; set; } = default!;

    /// <summary>
    /// The dialog svc to use.
    /// </summary>
    [Inject] private IDialogSvc DlgSvc { get; set; } = default!;

    /// <summary>
    /// True if show the info button.
    /// </summary>
    private bool showInfoButton = default;

    /// <summary>
    /// The info.
    /// </summary>
    private string? infoUrl = null;

    #endregion
    #region Overrides

    /// <summary>
    /// Builds the source combo with the find and info buttons.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
      // Sequence numbers must stay constant and unique in this method so Blazor can match elements
      // between renders. Never compute them.
      builder.OpenElement(0, "div");
      builder.AddAttribute(1, "class", "d-flex flex-row");

      // Source selector
      builder.OpenComponent<CyvirenComboEnum<ProblemSource?>>(2);
      builder.AddComponentParameter(3, "EnumType", typeof(ProblemSource));
      builder.AddComponentParameter(4, "Value", Problem.SourceType);
      // SourceChanged clears the description and code before the new type is stored, so switching
      // the type always drops the previous selection.
      builder.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<ProblemSource?>(this, SourceChanged));
      builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
      // FocusSource finds the combo by this class, so rename both together.
      builder.AddComponentParameter(7, "InputCssClass", "problem-source-combo");
      builder.CloseComponent();
      builder.AddMarkupContent(8, "\r\n    ");

      // Find button
      bool findEnabled = !ReadOnly && Problem.SourceType.HasValue && Problem.SourceType.Value != ProblemSource.Custom;
      // Enabled only when editable and a non-Custom source is chosen. OnClick opens a dialog only
      // for Diagnosis and Reason. Any other type just raises ProblemChanged.
      builder.OpenComponent<DxButton>(9);
      builder.AddComponentParameter(10, "IconCssClass", "oi oi-magnifying-glass");
      builder.AddComponentParameter(11, "CssClass", "ms-1");
      builder.AddComponentParameter(12, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));
      builder.AddComponentParameter(13, "Enabled", findEnabled);
      builder.AddComponentParameter(14, "aria-label", "search-button");
      builder.CloseComponent();
      builder.AddMarkupContent(15, "\r\n    ");

      // Info button
      builder.OpenComponent<DxButton>(16);
      builder.AddComponentParameter(17, "IconCssClass", "oi oi-info");
      builder.AddComponentParameter(18, "RenderStyle", ButtonRenderStyle.Info);
      builder.AddComponentParameter(19, "CssClass", "ms-1");
      builder.AddComponentParameter(20, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OpenInfoPage));
      // Needs both the pref and a non-blank URL. Setting infoUrl to null hides the button on the
      // next render.
      builder.AddComponentParameter(21, "Visible", showInfoButton && !string.IsNullOrWhiteSpace(infoUrl));
      builder.AddComponentParameter(22, "aria-label", "medication-info-button");
      builder.CloseComponent();

      builder.CloseElement();
    }

    /// <summary>
    /// Init the page
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
      // Show buttons based on pref
      await ProcessingSvc.ShowAndInvoke(async () =>
      {
        // The pref and diag code lookups run inside ShowAndInvoke, so focus moves only after they
        // finish.
        PrefDictionary pd = (await PrefRepo.Get(PrefName.InfoButton)).Result;
        showInfoButton = pd.GetBoolPref(PrefName.InfoButton);

        // Was a diag code id set?
        if (Problem.DiagnosticCodeId.HasValue)
        {
          // Get the diag code
          DiagnosticCodeModel? diagCode = (await CodeRepo.Get(Problem.DiagnosticCodeId.Value)).Result;
          // A missing code leaves infoUrl null, so the info button stays hidden.
          if (diagCode != null)
          {
            // This only sets the URL on load for a problem that already has a diagnostic code id.
            // Later picks set it in OnClick.
            infoUrl = await InfoUrlSvc.GetURL(diagCode);
          }
        }
      });

      // Focus
      await FocusSource();
    }

    #endregion
    #region Public methods

    /// <summary>
    /// Focus on the source.
    /// </summary>
    public async Task FocusSource() => await SelectByClassName("problem-source-combo");

    /// <summary>
    /// Clear the source.
    /// </summary>
    public void ClearSource()
    {
      // Only the info URL is cleared here. The problem model is left as it is.
      infoUrl = null;
      // Called from outside this component's event handlers, so it must request a re-render
      // itself.
      StateHasChanged();
    }

    #endregion
    #region Private methods

    /// <summary>
    /// Source changed.
    /// </summary>
    /// <param name="source"></param>
    private async Task SourceChanged(ProblemSource? source)
    {
      // Don't display the info button
      infoUrl = null;

      // Clear all other source with this change
      Problem.ClearDescAndCode();

      // make sure we notify the parent Problem component that we have changed things
      Problem.SourceType = source;
      // The type is assigned after the clear so the new type is what the parent receives.
      await ProblemChanged.InvokeAsync(Problem);
    }

    /// <summary>
    /// Opens the finder in a dialog.
    /// </summary>
    private async Task OnClick(Microsoft.AspNetCore.Components.Web.MouseEventArgs args)
    {
      // Opening the dialog
      if (Problem.SourceType == ProblemSource.Diagnosis)
      {
        // Setup parameters for the dialog
        var parameters = new Dictionary<string, object?>();
        // Keyed with nameof so the entry matches the dialog's parameter name. It may be null.
        parameters.Add(nameof(ProblemDiagCodeFinderDlg.DivisionId), DivisionId);

        // Show the dialog
        DiagnosticCodeModel? code = await DlgSvc.ShowDlg<ProblemDiagCodeFinderDlg, DiagnosticCodeModel>("Diagnostic Code Finder", parameters, ModalDlgSizes.Large!);

        // Did we get one?
        if (code == null)
        {
          // Dialog was closed w/o a result so no change made
          return;
        }

        // Set the problem
        Problem.SetSource(code);

        // Info button?
        infoUrl = await InfoUrlSvc.GetURL(code);
      }
      else if (Problem.SourceType == ProblemSource.Reason)
      {
        // Don't display the info button
        infoUrl = null;

        // Show the dialog
        ReasonForAppointmentModel? code = await DlgSvc.ShowDlg<ReasonForApptFinderDlg, ReasonForAppointmentModel>(
          "Reason for Appointment Finder", [], ModalDlgSizes.Large);

        // Did we get one?
        if (code == null)
        {
          // Dialog was closed w/o a result so no change made
          return;
        }

        // Set the problem
        Problem.SetSource(code);
      }

      // Notify listeners of the change
      await ProblemChanged.InvokeAsync(Problem);
    }

    /// <summary>
    /// Opens the info page.
    /// </summary>
    private async Task OpenInfoPage()
    {
      // This should never happen as the button is hidden
      if (string.IsNullOrEmpty(infoUrl))
      {
        // Also guards calls made while the URL is empty but not yet re-rendered away.
        return;
      }

      // Do the work
      await JSRuntime.InvokeAsync<object>("CYVIREN.openInTab", infoUrl);
    }

    #endregion
  }
}
