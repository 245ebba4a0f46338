/*
 * Shows one outside medication for viewing or editing inside an encounter by wrapping the
 * OutsideMedComp editor in OkCancelChrome, and saves it to the encounter through the medication
 * repository when OK is pressed. For an existing record, initialization reads the edit preference
 * into canEdit, which decides whether the editor is read-only; a new record skips that lookup.
 * After the first render, focus moves to a field chosen by medication type. A successful save
 * passes the result to the chrome through a reference captured during rendering.
 */
namespace TorsaNia.UI.Pages.Patient.Encounter
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;

    using System.Threading.Tasks;

    using TorsaNia.UI.Code.BaseComponent;
    using TorsaNia.UI.Code.Data;
    using TorsaNia.UI.Code.Data.Medication;
    using TorsaNia.UI.Code.Data.Prefs;
    using TorsaNia.UI.Pages.Patient.Medication.Outside;
    using TorsaNia.UI.Shared.Dialogs;

    public class EncounterOutsideMedCompDlg : DialogComponentBase
    {
        #region Fields

        /// <summary>
        /// Assigned by the reference capture in BuildRenderTree, so it is null until the first
        /// render; OkClicked calls Select on it.
        /// </summary>
        private OkCancelChrome dlgRef;
        /// <summary>
        /// Starts false and is set only for existing records; IsNew takes its place for new ones.
        /// </summary>
        private bool canEdit;

        #endregion

        #region Parameters

        [Parameter]
        public PatientOutsideMedicationModel Medication { get; set; }

        [Parameter]
        public bool ReadOnly { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// A null Medication yields false, so it counts as an existing record and the preference
        /// lookup runs.
        /// </summary>
        private bool IsNew => this.Medication?.IsNew ?? false;

        #endregion

        #region Overriden Methods

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, "Description", this.Description);
            // The chrome asks for confirmation on cancel only when the medication has unsaved
            // changes.
            builder.AddComponentParameter(2, "ConfirmCancel", this.Medication?.Dirty ?? false);
            // A new record can be confirmed even before any edit; an existing one only once it is
            // dirty.
            builder.AddComponentParameter(3, "EnableOkButton", this.IsNew || (this.Medication?.Dirty ?? false));
            builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, this.OkClicked));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.OpenComponent<OutsideMedComp>(6);
                // ReadOnly always wins; otherwise an existing record is read-only unless the
                // preference allowed editing, and a new record stays editable.
                contentBuilder.AddComponentParameter(7, "ReadOnly", this.ReadOnly || (!this.IsNew && !this.canEdit));
                // The inner save button is hidden so the chrome's OK button is the only way to
                // save.
                contentBuilder.AddComponentParameter(8, "HideSaveButton", true);
                contentBuilder.AddComponentParameter(9, "Medication", this.Medication);
                // Two-way binding puts the editor's changes back into Medication, which the Dirty
                // flags above and OkClicked read.
                contentBuilder.AddComponentParameter(10, "MedicationChanged", EventCallback.Factory.Create<PatientOutsideMedicationModel>(this, value => this.Medication = value));
                contentBuilder.CloseComponent();
            }));
            builder.AddComponentReferenceCapture(11, value => this.dlgRef = (OkCancelChrome)value);
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            if (IsNew)
            {
                return;
            }

            await this.ProcessingSvc.ShowAndInvoke(async () =>
            {
                var pref = (await this.PrefRepo.Get(PrefName.PatientOutsideMedicationEdit)).Result;
                this.canEdit = pref.GetBoolPref(PrefName.PatientOutsideMedicationEdit);
            });
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // On first render only, a Custom medication focuses the description box and any
                // other type focuses the start date.
                await SelectByClassName(this.Medication.OutsideMedicationType.GetValueOrDefault() == OutsideMedicationType.Custom ? "tbDescription" : "deStartDate");
            }
        }

        #endregion

        private async Task OkClicked()
        {
            await this.ProcessingSvc.ShowAndInvoke(async () =>
            {
                var result = await MedRepo.SaveToEncounter(this.Medication);
                if (result.Success)
                {
                    // Select runs only when the save succeeded; on failure the dialog stays open
                    // with the edits kept.
                    await this.dlgRef.Select(result.Result);
                }
            });
        }

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        private IPatientOutsideMedRepo MedRepo { get; set; }
    }
}
