/*
 * Hosts an allergy editor inside an OK/Cancel dialog for an encounter. On initialization, inside
 * the processing service wrapper, it reads the edit preference. It loads the allergy by id when
 * only an id was given, then accepts changes so dirty tracking starts clean. The render tree
 * passes the model into AllergyComp with that component's save button hidden, and receives edits
 * back through AllergyChanged. OK saves the allergy to the encounter and, on success, passes the
 * saved result to the chrome's Select through the captured reference.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Pages.Patient.Allergy;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter;

public class EncounterAllergyCompDlg : DialogComponentBase
{

    [Inject] private ICachedPrefRepo PrefRepo { get; set; }
   [Inject] private IPatientAllergyRepo AllergyRepo { get; set; }
    [Parameter] public int? PatientAllergyId { get; set; }
    [Parameter] public PatientAllergyModel Allergy { get; set; }

   private OkCancelChrome dlgRef;
   private bool canEdit;

   /// <summary>
   /// A null Allergy counts as not new, so with no model loaded OK stays disabled.
   /// </summary>
   private bool IsNew => Allergy?.IsNew ?? false;

   protected override void BuildRenderTree(RenderTreeBuilder builder)
   {
      builder.OpenComponent<OkCancelChrome>(0);
      builder.AddComponentParameter(1, "Description", Description);
      // OK is enabled for a new allergy even before any edit; an existing one must be dirty first.
      builder.AddComponentParameter(2, "EnableOkButton", IsNew || (Allergy?.Dirty ?? false));
      builder.AddComponentParameter(3, "ConfirmCancel", Allergy?.Dirty ?? false);
      builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
      builder.AddAttribute(5, "ChildContent", (RenderFragment)(content =>
      {
         content.OpenComponent<AllergyComp>(6);
         content.AddComponentParameter(7, "HideSaveButton", true);
         // Editable when the preference allows it or the allergy is new; for example canEdit false
         // and IsNew true still gives ReadOnly false.
         content.AddComponentParameter(8, "ReadOnly", !canEdit && !IsNew);
         content.AddComponentParameter(9, "Allergy", Allergy);
         content.AddComponentParameter(10, "AllergyChanged",
            EventCallback.Factory.Create<PatientAllergyModel>(this, value => Allergy = value));
         content.CloseComponent();
      }));
      // OkClicked relies on this captured chrome reference, which is set once the chrome has
      // rendered.
      builder.AddComponentReferenceCapture(11, value => dlgRef = (OkCancelChrome)value);
      builder.CloseComponent();
   }

   protected override async Task OnInitializedAsync()
   {
      await ProcessingSvc.ShowAndInvoke(async () =>
      {
         var prefs = (await PrefRepo.Get(PrefName.PatientAllergyEdit)).Result;
         canEdit = prefs.GetBoolPref(PrefName.PatientAllergyEdit);

         // A model passed in takes precedence over the id; the repository is queried only when an
         // id is given and no model was supplied.
         if (PatientAllergyId != null && Allergy == null)
         {
            var repoResult = await AllergyRepo.Get(PatientAllergyId.Value);
            Allergy = repoResult.Result;
         }
        
         // Marks the loaded values as unchanged so they neither enable OK nor make Cancel ask for
         // confirmation.
         Allergy?.AcceptChanges();
      });
   }

   private async Task OkClicked()
      {
         await ProcessingSvc.ShowAndInvoke(async () =>
         {
            // save to encounter
            var saveResult = await AllergyRepo.SaveToEncounter(Allergy);
            // On a failed save the dialog stays open and nothing is selected.
            if (!saveResult.Success) return;
            // select and close
            await dlgRef.Select(saveResult.Result);
         });
      }
}
