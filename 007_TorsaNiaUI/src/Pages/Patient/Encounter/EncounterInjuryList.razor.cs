/*
 * Shows the sports injury events of the current encounter's patient, with a button to add one and,
 * for the selected event, tabs of procedures and notes. The encounter comes from a cascaded
 * IEncounterSvc, whose PatientId drives InjuryEventList. The captured list reference lets both the
 * add button and the change handler call into the list. OnInitializedAsync subscribes to the
 * service's EncounterChanged event and loads the SportInjuryAdd preference that enables the
 * button; Dispose removes the subscription. When a command affecting procedures or injury links
 * runs, the list reloads and the page rerenders.
 */
using System;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Pages.Patient.Sport;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Encounter;

public class EncounterInjuryList : PhsComponentBase, IDisposable
{
   [CascadingParameter] private IEncounterSvc EncounterSvc { get; set; }

   private InjuryEventList injuryList;
   [Inject] private ICachedPrefRepo PrefRepo { get; set; }
   private bool canAdd;
   private PatientInjuryFinderViewModel selectedInjury;

   /// <summary>
   /// This is null when no service is cascaded.
   /// </summary>
   private EncounterModel encounter => EncounterSvc?.Encounter;

   protected override void BuildRenderTree(RenderTreeBuilder builder)
   {
      builder.OpenElement(0, "div");
      builder.AddAttribute(1, "class", "patient-wp-list-layout");

      builder.OpenComponent<CommandContainer>(2);
      builder.AddComponentParameter(3, "CssClass", "mb-2 mt-1");
      builder.AddAttribute(4, "ChildContent", (RenderFragment)(commands =>
      {
         commands.OpenComponent<DxButton>(5);
         commands.AddComponentParameter(6, "Text", "New Sports Injury Event");
         commands.AddComponentParameter(7, "Click",
            EventCallback.Factory.Create<MouseEventArgs>(this, () => injuryList?.DoNewPatientInjuryEvent()));
         // The button stays disabled until the preference has loaded and allows adding.
         commands.AddComponentParameter(8, "Enabled", canAdd);
         commands.CloseComponent();
      }));
      builder.CloseComponent();

      builder.OpenElement(10, "div");
      builder.AddAttribute(11, "class", "d-flex flex-column");

      builder.OpenComponent<InjuryEventList>(12);
      // Needs the encounter and its PatientId to be present; .Value throws if PatientId is null.
      builder.AddComponentParameter(13, "PatientId", encounter.PatientId.Value);
      builder.AddComponentParameter(14, "SelectedItem", selectedInjury);
      builder.AddComponentParameter(15, "SelectedItemChanged",
         EventCallback.Factory.Create<PatientInjuryFinderViewModel>(this, value => selectedInjury = value));
      builder.AddComponentReferenceCapture(16, value => injuryList = (InjuryEventList)value);
      builder.CloseComponent();

      // The tabs render only when the selected injury has both a patient id and an injury id; with
      // nothing selected, only the list shows.
      if (selectedInjury?.PatientId != null && selectedInjury.PatientInjuryId.HasValue)
      {
         builder.OpenComponent<DxTabs>(17);
         builder.AddAttribute(18, "ChildContent", (RenderFragment)(tabs =>
         {
            tabs.OpenComponent<DxTabPage>(19);
            tabs.AddComponentParameter(20, "Text", "Procedures");
            tabs.AddAttribute(21, "ChildContent", (RenderFragment)(page =>
            {
               page.OpenComponent<InjuryProcedureList>(22);
               page.AddComponentParameter(23, "PatientId", (int?)selectedInjury.PatientId.Value);
               page.AddComponentParameter(24, "PatientInjuryId", (int?)selectedInjury.PatientInjuryId.Value);
               page.CloseComponent();
            }));
            tabs.CloseComponent();

            tabs.OpenComponent<DxTabPage>(26);
            tabs.AddComponentParameter(27, "Text", "Notes");
            tabs.AddAttribute(28, "ChildContent", (RenderFragment)(page =>
            {
               page.OpenComponent<InjuryNoteList>(29);
               page.AddComponentParameter(30, "PatientInjuryId", selectedInjury.PatientInjuryId.Value);
               page.CloseComponent();
            }));
            tabs.CloseComponent();
         }));
         builder.CloseComponent();
      }

      builder.CloseElement();
      builder.CloseElement();
   }

   protected override async Task OnInitializedAsync()
   {
      // The subscription is made before the await so that changes raised during the preference
      // load are still handled; Dispose must remove it.
      EncounterSvc.EncounterChanged += EncounterChanged;
      await ProcessingSvc.ShowAndInvoke(async () =>
      {
         // get preferences
         var prefsResult = await PrefRepo.Get(
            PrefName.SportInjuryAdd);
         var prefs = prefsResult.Result;
         canAdd = prefs.GetBoolPref(PrefName.SportInjuryAdd);
      });
   }

   private async Task EncounterChanged(CommandBase command)
   {
      // Only these command types reload the injury list; any other command only triggers a
      // rerender.
      if (command is ManageProceduresCommand or EditProcedureCommand or DeleteProcedureCommand or AssociateInjuryCommand or RemoveInjuryCommand)
      {
         // Uses the captured list reference, which is set once the list has rendered.
         await injuryList.LoadData();
      }

      // InvokeAsync runs the rerender on the component's dispatcher, since the event may be raised
      // from outside it.
      await InvokeAsync(StateHasChanged);
   }

   public void Dispose()
   {
      // Detaches the handler so the service stops calling into a disposed component.
      EncounterSvc.EncounterChanged -= EncounterChanged;
   }
}
