/*
 * Shows one medication fill as an item in an encounter's services and orders tree, with a context
 * menu to view or edit the fill, return it to stock, or print labels. Viewing passes the fill's
 * ids to a helper service and swaps in any model it returns. Returning to stock asks for
 * confirmation, calls the repository through the processing service, and on success reports the
 * fill id through OnDelete so the parent can drop the item. The component is also its own label
 * data provider, mapping each label type to an id from the fill or the current encounter.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using DevExpress.Blazor;
using TorsaNia.UI.Pages.Label;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList
{
    public class MedicationFillTreeItem : ServicesOrdersTreeItemBase, ILabelDataProvider
    {
        [Inject]
        private MedFillHelperSvc MedFillSvc { get; set; }
        [Inject]
        private IMedFillRepo MedFillRepo { get; set; }
        [Inject]
        private IDialogSvc DlgSvc { get; set; }

        [Parameter]
        public MedicationFillModel Model { get; set; }

        [Parameter]
        public EventCallback<int> OnDelete { get; set; }

        /// <summary>
        /// The delete preference is set up through the inherited helper; the Return to Stock item's
        /// Enabled state reads the inherited CanDelete.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await SetupDeletePref(PrefName.MedicationFillDelete);
        }

        private async Task DoView()
        {
            // Both ids are read with .Value, so a model whose MedicationId or MedicationFillId is
            // null throws InvalidOperationException here instead of opening the view.
            var newModel = await MedFillSvc.DoView(Model.MedicationId.Value, Model.MedicationFillId.Value);

            // Handle return of a new model, such as when
            // a fill is edited and reverts back to a new model.
            if (newModel != null)
            {
                // Replacing Model keeps the item's text and code in step with the edited fill; a
                // null return keeps the current model.
                Model = newModel;
            }
        }

        public async Task ReturnToStock()
        {
            var dlgResult = await DlgSvc.DeleteObjectConfirmation("Medication Fill", Model.ShortDescription);

            // Only Cancel stops here; any other dialog result goes on to the return.
            if (dlgResult == DialogResult.Cancel)
            {
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var deleteResult = await MedFillRepo.ReturnToStock(Model.MedicationFillId.Value);

                // On failure no callback is raised, so the item stays in the tree.
                if (deleteResult.Success)
                {
                    // With no listener, a successful return still happens but the parent is not
                    // told.
                    if(OnDelete.HasDelegate)
                    {
                        await OnDelete.InvokeAsync(Model.MedicationFillId.Value);
                    }
                    
                }
            }
            );
        }

        /// <summary>
        /// A new list is built on each read, in the order fill, medication, encounter, patient.
        /// </summary>
        public List<LabelType> LabelTypes => new()
        {
            LabelType.MedicationFill, LabelType.Medication, LabelType.Encounter, LabelType.Patient
        };

        public int? GetSourceDataId(LabelType labelType)
        {
            // Encounter and patient ids come from the shared encounter service, not the model, and
            // any other label type yields null; LabelType.Medication returns Model.MedicationId,
            // which may itself be null.
            return labelType switch
            {
                LabelType.MedicationFill => Model.MedicationFillId,
                LabelType.Medication => Model.MedicationId,
                LabelType.Encounter => EncounterSvc.Encounter.EncounterId,
                LabelType.Patient => EncounterSvc.Encounter.PatientId,
                _ => null
            };
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // Each builder call carries a sequence number that Blazor uses to match frames between
            // renders, so these numbers must stay fixed per call site.
            __builder.OpenComponent<ServicesOrdersTreeItemUIBase>(0);
            __builder.AddComponentParameter(1, "Description", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(this.Model.DisplayText));
            __builder.AddComponentParameter(2, "Code", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(this.Model.Code));
            __builder.AddComponentParameter(3, "IconCssClass", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("hi hi-med-fill"));
            // The tree item itself is always enabled; only the Return to Stock menu entry is
            // gated.
            __builder.AddComponentParameter(4, "Enabled", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool?>(new bool?(true)));
            __builder.AddAttribute(5, "ContextMenuItems", (MulticastDelegate)new RenderFragment((RenderTreeBuilder __builder2) =>
            {
                __builder2.OpenComponent<DxContextMenuItem>(6);
                __builder2.AddComponentParameter(7, "IconCssClass", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("oi oi-pencil "));
                __builder2.AddComponentParameter(8, "Text", (object)"View/Edit Fill");
                // The click callback ignores the event args and just runs DoView.
                __builder2.AddComponentParameter(9, "Click", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<ContextMenuItemClickEventArgs>>(EventCallback.Factory.Create<ContextMenuItemClickEventArgs>((object)this, (Func<Task>)(() => this.DoView()))));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(10, "\r\n        ");
                __builder2.OpenComponent<DxContextMenuItem>(11);
                __builder2.AddComponentParameter(12, "IconCssClass", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("oi oi-reload"));
                __builder2.AddComponentParameter(13, "Text", (object)"Return to Stock");
                __builder2.AddComponentParameter(14, "Click", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<ContextMenuItemClickEventArgs>>(EventCallback.Factory.Create<ContextMenuItemClickEventArgs>((object)this, (Func<Task>)(() => this.ReturnToStock()))));
                __builder2.AddComponentParameter(15, "Enabled", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(this.CanDelete));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(16, "\r\n        ");
                __builder2.OpenComponent<LabelMenuItem>(17);
                // Passing this component lets the label menu call LabelTypes and GetSourceDataId
                // above.
                __builder2.AddComponentParameter(18, "DataProvider", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<ILabelDataProvider>((ILabelDataProvider)this));
                __builder2.AddComponentParameter(19, "DisplayType", (object)"LabelButtonDisplayType.MenuItem");
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }
    }
}
