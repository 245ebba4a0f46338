/*
 * Shows six "Manage …" context-menu items for an encounter and turns a click into a command for
 * the encounter service. Each item is enabled by its own flag. The flags are loaded once, in
 * OnInitializedAsync, from access preferences read through the injected preference repository. A
 * click builds a fresh command object and forwards it through ProcessButtonClick to the cascaded
 * IEncounterSvc. The flags start false, so Blazor's first render, which can happen while the
 * preference lookup is still awaited, shows every item disabled. The items come to life on the
 * re-render after the lookup completes.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Pages.Patient.Encounter
{
    public class ClinicalCodeMenuItems : ComponentBase
    {
        [Inject]
        private ICachedPrefRepo prefRepo { get; set; }

        [CascadingParameter]
        private IEncounterSvc EncounterSvc { get; set; }

        /// <summary>
        /// These flags start false, so an item stays disabled until preferences load, and stays
        /// disabled if its preference denies access.
        /// </summary>
        private bool canAddProc = false;
        private bool canAddImm = false;
        private bool canAddMed = false;
        private bool canAddLab = false;
        private bool canAddRad = false;
        private bool canAddHR = false;

        /// <summary>
        /// Sequence numbers 0–28 are fixed literals that Blazor's diffing uses to match items
        /// across renders; a new item must take fresh numbers rather than reuse these.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(0);
            __builder.AddAttribute(1, "Text", "Manage Procedures");
            __builder.AddAttribute(2, "Enabled", canAddProc);
            // The lambda creates a new command instance on every click, so no command object is
            // shared between clicks.
            __builder.AddAttribute(3, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => ProcessButtonClick(new ManageProceduresCommand())));
            __builder.CloseComponent();

            // A line break is emitted between items as markup with its own sequence number, which
            // keeps the numbering continuous.
            __builder.AddMarkupContent(4, "\r\n");

            __builder.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(5);
            __builder.AddAttribute(6, "Text", "Manage Immunizations");
            __builder.AddAttribute(7, "Enabled", canAddImm);
            __builder.AddAttribute(8, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => ProcessButtonClick(new ManageImmunizationsCommand())));
            __builder.CloseComponent();

            __builder.AddMarkupContent(9, "\r\n");

            __builder.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(10);
            __builder.AddAttribute(11, "Text", "Manage Medications");
            __builder.AddAttribute(12, "Enabled", canAddMed);
            __builder.AddAttribute(13, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => ProcessButtonClick(new ManageMedsCommand())));
            __builder.CloseComponent();

            __builder.AddMarkupContent(14, "\r\n");

            __builder.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(15);
            __builder.AddAttribute(16, "Text", "Manage Labs");
            __builder.AddAttribute(17, "Enabled", canAddLab);
            __builder.AddAttribute(18, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => ProcessButtonClick(new ManageLabsCommand())));
            __builder.CloseComponent();

            __builder.AddMarkupContent(19, "\r\n");

            __builder.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(20);
            __builder.AddAttribute(21, "Text", "Manage Radiology Orders");
            __builder.AddAttribute(22, "Enabled", canAddRad);
            __builder.AddAttribute(23, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => ProcessButtonClick(new ManageRadiologiesCommand())));
            __builder.CloseComponent();

            __builder.AddMarkupContent(24, "\r\n");

            __builder.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(25);
            __builder.AddAttribute(26, "Text", "Manage Health Resources");
            __builder.AddAttribute(27, "Enabled", canAddHR);
            __builder.AddAttribute(28, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => ProcessButtonClick(new ManageHealthResourcesCommand())));
            __builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // One call fetches all six preferences; each one read below must appear in this list.
            // The awaited result's Result property holds the dictionary.
            PrefDictionary prefs = (await ((IPrefRepo)prefRepo).GetMany(
                PrefName.EncounterPatientHealthResourceAdd,
                PrefName.PatientProcedureAdd,
                PrefName.MedicationAdd,
                PrefName.ImmunizationAdd,
                PrefName.PatientRadiologyAdd,
                PrefName.LabAdd)).Result;

            // Each flag maps to exactly one preference; adding a menu item needs a preference in
            // the GetMany list, a flag here, and an Enabled binding in BuildRenderTree.
            canAddHR = prefs.GetAccessPref(PrefName.EncounterPatientHealthResourceAdd);
            canAddImm = prefs.GetAccessPref(PrefName.ImmunizationAdd);
            canAddMed = prefs.GetAccessPref(PrefName.MedicationAdd);
            canAddLab = prefs.GetAccessPref(PrefName.LabAdd);
            canAddProc = prefs.GetAccessPref(PrefName.PatientProcedureAdd);
            canAddRad = prefs.GetAccessPref(PrefName.PatientRadiologyAdd);
        }

        /// <summary>
        /// EncounterSvc comes from a cascading value, so an ancestor component must supply it;
        /// there is no null check before the call.
        /// </summary>
        private void ProcessButtonClick(Code.Commands.CommandBase command)
        {
            EncounterSvc.ProcessCommand(command);
        }
    }
}
