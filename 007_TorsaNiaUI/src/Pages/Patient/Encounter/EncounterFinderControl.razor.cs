/*
 * Provides a text box with a search button for picking one of a patient's encounters and showing
 * its display text. SelectedId and Text wrap the EncounterId and EncounterText parameters: setting
 * either one stores the value locally and raises its changed callback without awaiting it, so a
 * parent can bind both. Picking from the finder dialog sets SelectedId, whose setter calls
 * UpdateText to fetch the encounter and fill Text. After the first render the same lookup runs for
 * an id supplied by the parent, and clearing resets both values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter;

public class EncounterFinderControl : PhsSearchableComponentBase
{
   [Inject] private FinderDialogSvc FinderDlgSvc { get; set; }
   [Inject] private IDialogSvc DlgSvc { get; set; }
   [Inject] private IEncounterRepo EncRepo { get; set; }

   [Parameter] public bool ReadOnly { get; set; }
   [Parameter, Required] public int PatientId { get; set; }
   [Parameter] public int? EncounterId { get; set; }
   [Parameter] public EventCallback<int?> EncounterIdChanged { get; set; }
   [Parameter] public string EncounterText { get; set; }
   [Parameter] public EventCallback<string> EncounterTextChanged { get; set; }
   [Parameter] public string InputCssClass { get; set; }
   
   /// <summary>
   /// The clear button shows when either a text or an id is present.
   /// </summary>
   private bool ShowClearButton => !string.IsNullOrEmpty(Text) || SelectedId.HasValue;

   private int? SelectedId
   {
      get => EncounterId;
      set
      {
         EncounterId = value;
         // The callback is not awaited, so the setter goes on to UpdateText right away.
         _ = EncounterIdChanged.InvokeAsync(value);

         UpdateText(value);
      }
   }

   private string Text
   {
      get => EncounterText;
      set
      {
         EncounterText = value;
         _ = EncounterTextChanged.InvokeAsync(value);
      }
   }

   protected override void BuildRenderTree(RenderTreeBuilder builder)
   {
      builder.OpenComponent<PhsButtonEdit>(0);
      builder.AddComponentParameter(1, "Text", Text);
      builder.AddComponentParameter(2, "Tooltip", "Open the Encounter Finder");
      builder.AddComponentParameter(3, "ShowClearButton", ShowClearButton);
      builder.AddComponentParameter(4, "OnSearchClicked", EventCallback.Factory.Create(this, OnEncounterFinderClick));
      builder.AddComponentParameter(5, "OnClearClicked", EventCallback.Factory.Create(this, ClearEncounter));
      builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
      builder.AddComponentParameter(7, "InputCssClass", InputCssClass);
      builder.CloseComponent();
   }

   protected override void OnAfterRender(bool firstRender)
   {
      if (firstRender)
      {
         // Fills the text for an initial EncounterId once; later parameter changes are not looked
         // up here.
         UpdateText(SelectedId);
      }
   }
   
   public async Task OnEncounterFinderClick()
   {
      var encounterList = await FinderDlgSvc.ShowEncounterFinderDlg(PatientId, false, false);
      if (encounterList != null && encounterList.Any())
      {
         // Only the first returned encounter is used; a null or empty result leaves the current
         // selection unchanged.
         SelectedId = encounterList.First().EncounterId;
      }
   }

   /// <summary>
   /// Being async void, callers cannot await it, so the text arrives later and StateHasChanged
   /// rerenders with it. A null id returns without touching Text.
   /// </summary>
   private async void UpdateText(int? id)
   {
      if (id is null) return;

      // get the encounter and display the text
      var result = await EncRepo.Get(id.Value);
      // A missing result or display text yields an empty string, not null.
      string encText = result?.Result?.DisplayText ?? "";
      Text = encText;

      StateHasChanged();
   }

   public void ClearEncounter()
   {
      // Text must be cleared here because setting SelectedId to null makes UpdateText return early
      // without changing the text.
      Text = null;
      SelectedId = null;
      StateHasChanged();
   }
}
