using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Pages.Patient.Medication.Outside;

namespace TorsaNia.UI.Pages.Patient.Problem.Editors;

public class ProblemOutsideMedViewer : PhsComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "px-2");
        // Only the empty padded div renders until a record has loaded.
        if (Medication != null)
        {
            builder.OpenComponent<OutsideMedComp>(2);
            builder.AddComponentParameter(3, "HideSaveButton", true);
            builder.AddComponentParameter(4, "Medication", Medication);
            builder.AddComponentParameter(5, "ReadOnly", true);
            builder.AddComponentParameter(6, "DoNotSetFocus", true);
            builder.CloseComponent();
        }
        builder.CloseElement();
    }

    [Parameter] public int MedicationId { get; set; }
    [Inject] private IPatientOutsideMedRepo MedRepo { get; set; }
    private PatientOutsideMedicationModel Medication { get; set;  }
    /// <summary>
    /// This component is embedded in a modal that can be opened. The modal is never closed (the property change is never picked up),
    /// so the MedicationId parameter will not be updated. The only way to schedule an update is via SetParametersAsync.
    /// </summary>
    public override async Task SetParametersAsync(ParameterView parameters)
    {
        foreach (var param in parameters)
        {
            if (param.Name == "MedicationId")
            {
                if ((int)param.Value != MedicationId)
                {
                    // Set before LoadData so the load reads the new id; base.SetParametersAsync
                    // then assigns the same value.
                    MedicationId = (int)param.Value;
                    LoadData();
                }
            }
        }
        await base.SetParametersAsync(parameters);
    }

    protected async Task LoadData()
    {
        // Zero loads nothing and leaves any earlier record on screen.
        if (MedicationId == 0)
        {
            return;
        }
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            Medication = (await MedRepo.Get(MedicationId)).Result;
        });

        // The render from base.SetParametersAsync can run before the load finishes, so render
        // again once Medication is set.
        StateHasChanged();
    }

}
