/*
 * Renders the edit form for a medication fill in code, plus a lot-allocation panel when a new
 * local-inventory fill is entered. On the first parameter set that carries a MedFill, it wraps the
 * model in an EditContext, loads allocations and subscribes to the model's PropertyChanged event.
 * From then on, every property change is forwarded to the parent through MedFillChanged.
 * Initialization loads the current user and the fill-edit preference that decides whether dispense
 * date and internal note are editable, then focuses one field. Parents call Validate and
 * GetAllocations, and Dispose removes the subscription.
 */
namespace TorsaNia.UI.Pages.Patient.Medication {
    using DevExpress.Blazor;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using TorsaNia.UI.Code.BaseComponent;
    using TorsaNia.UI.Code.Controls.Editors;
    using TorsaNia.UI.Code.Data;
    using TorsaNia.UI.Code.Data.Encounter.Medications;
    using TorsaNia.UI.Code.Data.Inventory;
    using TorsaNia.UI.Code.Data.Lookup;
    using TorsaNia.UI.Code.Data.Medication;
    using TorsaNia.UI.Code.Data.Prefs;
    using TorsaNia.UI.Code.Data.User;
    using TorsaNia.UI.Code.Dialogs;
    using TorsaNia.UI.Code.Messages;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;

    [Route("/test/medfill")]
    public class MedicationFillEdit : CyvirenComponentBase, IDisposable {
        /// <summary>
        /// Only read when MedType is LocalInventory, to fetch that code's lot allocations on the
        /// first parameter set.
        /// </summary>
        [Parameter]
        public int? ClinicalCodeId { get; set; }

        [Parameter]
        public MedicationFillModel MedFill { get; set; }

        [Parameter]
        public EventCallback<MedicationFillModel> MedFillChanged { get; set; }

        [Parameter]
        public EventCallback<bool> ValidChanged { get; set; }


        #region Injected Properties

        [Inject]
        private IDialogSvc DlgSvc { get; set; }

        [Inject]
        private IMessageSvc MsgSvc { get; set; }

        [Inject]
        private ILotAllocationRepo LotAllocationRepo { get; set; }

        [Inject]
        private ICachedLookupRepo LookupRepo { get; set; }

        [Inject]
        private ILocalInventoryMedCodeRepo LocalInvMedRepo { get; set; }

        [Inject]
        private IMedFillRepo MedFillRepo { get; set; }

        [Inject]
        private ICurrentUserRepo CurrUserRepo { get; set; }

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        #endregion

        /// <summary>
        /// Stays null until a non-null MedFill arrives; BuildRenderTree renders nothing while it is
        /// null.
        /// </summary>
        private EditContext editContext;

        /// <summary>
        /// Set after the first setup so later parameter sets do not create a new EditContext or
        /// subscribe the handler a second time.
        /// </summary>
        private bool initialized;

        private string currentUserName;

        [Parameter]
        public MedicationType MedType { get; set; }
        
        [Parameter]
        public bool IsEditMode { get; set; }

        [Parameter]
        public EventCallback<decimal> QuantityAllocated { get; set; }


        /// <summary>
        /// Replaced in OnParametersSetAsync by the repository result, or by null when there is no
        /// ClinicalCodeId or the type is not LocalInventory.
        /// </summary>
        private List<LotAllocationModel> Allocations { get; set; } = new List<LotAllocationModel>();

        /// <summary>
        /// True only for a new fill of a local-inventory medication. Editing an existing fill hides
        /// the panel and skips the allocation check in Validate.
        /// </summary>
        private bool ShowAllocations => !IsEditMode && MedType == MedicationType.LocalInventory;


        /// <summary>
        /// True when the fill-edit preference is on or when not in edit mode. For example, edit
        /// mode with the preference off leaves Date Dispensed and Internal Note read-only.
        /// </summary>
        private bool canEdit;

        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            if (editContext is null) {
                return;
            }

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex flex-column");

            builder.OpenComponent<EditForm>(2);
            builder.AddAttribute(3, "EditContext", editContext);
            // The DataAnnotationsValidator ties MedFill's validation attributes to editContext, so
            // editContext.Validate in Validate checks them.
            builder.AddAttribute(4, "ChildContent", (RenderFragment<EditContext>)(formContext => formBuilder => {
                formBuilder.OpenComponent<DataAnnotationsValidator>(0);
                formBuilder.CloseComponent();

                formBuilder.OpenComponent<DxFormLayout>(1);
                formBuilder.AddAttribute(2, "CssClass", "row-margin-0");
                formBuilder.AddAttribute(3, "ChildContent", (RenderFragment)BuildFormItems);
                formBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            // QuantityFilled is passed on each render, so the panel receives the current quantity
            // after the user changes it.
            if (ShowAllocations) {
                builder.OpenComponent<LotAllocations>(5);
                builder.AddAttribute(6, "Allocations", Allocations);
                builder.AddAttribute(7, "QtyToAllocate", MedFill.QuantityFilled);
                builder.AddAttribute(8, "QuantityAllocated", EventCallback.Factory.Create<decimal>(this, QuantityAllocated));
                builder.CloseComponent();
            }

            builder.CloseElement();
        }

        /// <summary>
        /// Each field goes through AddLayoutItem with its own outer sequence number. Most fields
        /// become read-only in edit mode, while Name is read-only for local-inventory medications
        /// whatever the mode.
        /// </summary>
        private void BuildFormItems(RenderTreeBuilder builder) {
            AddLayoutItem(builder, 0, "Name", 12, null, false,
                Memo("med-fill-name-field", MedType == MedicationType.LocalInventory, MedFill.Description, value => MedFill.Description = value, () => MedFill.Description));

            AddLayoutItem(builder, 1, "Sig", 12, null, false,
                Memo("med-fill-sig-field", IsEditMode, MedFill.Sig, value => MedFill.Sig = value, () => MedFill.Sig));

            // MinValue 0 stops the spin editor from going negative. The value is nullable, so an
            // empty field stays null.
            AddLayoutItem(builder, 2, "Quantity Filled", null, 6, false, quantityBuilder => {
                quantityBuilder.OpenComponent<CyvirenSpinEdit<decimal?>>(0);
                quantityBuilder.AddAttribute(1, "ReadOnly", IsEditMode);
                quantityBuilder.AddAttribute(2, "MinValue", (decimal?)0m);
                quantityBuilder.AddAttribute(3, "Value", MedFill.QuantityFilled);
                quantityBuilder.AddAttribute(4, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, (Action<decimal?>)(value => MedFill.QuantityFilled = value)));
                quantityBuilder.AddAttribute(5, "ValueExpression", (Expression<Func<decimal?>>)(() => MedFill.QuantityFilled));
                quantityBuilder.CloseComponent();
            });

            AddLayoutItem(builder, 3, "Date Filled", null, 7, true,
                DateEdit(IsEditMode, MedFill.FillDate, value => MedFill.FillDate = value, () => MedFill.FillDate));

            // No setter is passed, so the user shown here can only be displayed, never typed over.
            AddLayoutItem(builder, 4, "Filled By", null, 5, false,
                TextBox(true, MedFill.FillUser, null, () => MedFill.FillUser));

            AddLayoutItem(builder, 5, "Date Dispensed", null, 7, false,
                DateEdit(!canEdit, MedFill.DispenseDate, value => MedFill.DispenseDate = value, () => MedFill.DispenseDate));

            AddLayoutItem(builder, 6, "Dispensed By", null, 5, false,
                TextBox(true, MedFill.DispenseUser, null, () => MedFill.DispenseUser));

            AddLayoutItem(builder, 7, "Special Instructions", 12, null, false,
                Memo(null, IsEditMode, MedFill.SpecialInstructions, value => MedFill.SpecialInstructions = value, () => MedFill.SpecialInstructions));

            AddLayoutItem(builder, 8, "Internal Note", 12, null, false,
                Memo("med-fill-note-field", !canEdit, MedFill.InternalNote, value => MedFill.InternalNote = value, () => MedFill.InternalNote));

            AddLayoutItem(builder, 9, "NABP Number", null, 6, false,
                TextBox(IsEditMode, MedFill.NabpNumber, value => MedFill.NabpNumber = value, () => MedFill.NabpNumber));

            AddLayoutItem(builder, 10, "Location", null, 6, false,
                TextBox(IsEditMode, MedFill.LocationDescription, value => MedFill.LocationDescription = value, () => MedFill.LocationDescription));

            AddLayoutItem(builder, 11, "Rx Number", null, 6, false,
                TextBox(IsEditMode, MedFill.PrescriptionNumber, value => MedFill.PrescriptionNumber = value, () => MedFill.PrescriptionNumber));

            AddLayoutItem(builder, 12, "NDC", null, 6, false,
                TextBox(IsEditMode, MedFill.Code, value => MedFill.Code = value, () => MedFill.Code));

            // Billable's Enabled state follows the model's CanChangeBillable. Show On Statement
            // passes null, so Enabled is never set and the control keeps its default.
            AddLayoutItem(builder, 13, "Billable", null, 6, false,
                CheckBox(MedFill.CanChangeBillable, MedFill.Billable, value => MedFill.Billable = value, () => MedFill.Billable));

            AddLayoutItem(builder, 14, "Show On Statement", null, 6, false,
                CheckBox(null, MedFill.ShowOnStatement, value => MedFill.ShowOnStatement = value, () => MedFill.ShowOnStatement));
        }

        /// <summary>
        /// OpenRegion gives each item its own sequence scope, so the inner numbers 0 to 5 can
        /// repeat across items. Column spans and BeginRow are only added when supplied. The
        /// Template ignores its context and always renders the given editor.
        /// </summary>
        private static void AddLayoutItem(RenderTreeBuilder builder, int sequence, string caption, int? colSpanXs, int? colSpanMd, bool beginRow, RenderFragment editor) {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddAttribute(1, "Caption", caption);
            if (colSpanXs.HasValue) {
                builder.AddAttribute(2, "ColSpanXs", colSpanXs.Value);
            }
            if (colSpanMd.HasValue) {
                builder.AddAttribute(3, "ColSpanMd", colSpanMd.Value);
            }
            if (beginRow) {
                builder.AddAttribute(4, "BeginRow", true);
            }
            builder.AddAttribute(5, "Template", (RenderFragment<object>)(context => editor));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// The CSS class is what SelectByClassName looks for when focusing a field; Special
        /// Instructions passes null and is never focused this way.
        /// </summary>
        private RenderFragment Memo(string cssClass, bool readOnly, string text, Action<string> setText, Expression<Func<string>> expression) => builder => {
            builder.OpenComponent<CyvirenMemo>(0);
            builder.AddAttribute(1, "Rows", 2);
            builder.AddAttribute(2, "ReadOnly", readOnly);
            if (cssClass is not null) {
                builder.AddAttribute(3, "TextAreaCssClass", cssClass);
            }
            builder.AddAttribute(4, "Text", text);
            builder.AddAttribute(5, "TextChanged", EventCallback.Factory.Create<string>(this, setText));
            builder.AddAttribute(6, "TextExpression", expression);
            builder.CloseComponent();
        };

        /// <summary>
        /// With a null setter the box gets neither TextChanged nor OnInput binding, making it
        /// display-only. With a setter, OnInput pushes every keystroke into the model, which in
        /// turn raises MedFillChanged.
        /// </summary>
        private RenderFragment TextBox(bool readOnly, string text, Action<string> setText, Expression<Func<string>> expression) => builder => {
            builder.OpenComponent<CyvirenTextBox>(0);
            builder.AddAttribute(1, "ReadOnly", readOnly);
            if (setText is not null) {
                builder.AddAttribute(2, "BindValueMode", BindValueMode.OnInput);
            }
            builder.AddAttribute(3, "Text", text);
            if (setText is not null) {
                builder.AddAttribute(4, "TextChanged", EventCallback.Factory.Create<string>(this, setText));
            }
            builder.AddAttribute(5, "TextExpression", expression);
            builder.CloseComponent();
        };

        private RenderFragment DateEdit(bool readOnly, DateTime? value, Action<DateTime?> setValue, Expression<Func<DateTime?>> expression) => builder => {
            builder.OpenComponent<CyvirenDateTimeEdit>(0);
            builder.AddAttribute(1, "ReadOnly", readOnly);
            builder.AddAttribute(2, "DateTime", value);
            builder.AddAttribute(3, "DateTimeChanged", EventCallback.Factory.Create<DateTime?>(this, setValue));
            builder.AddAttribute(4, "DateTimeExpression", expression);
            builder.CloseComponent();
        };

        /// <summary>
        /// Indeterminate clicks are disabled, so although the value is bool? a click only toggles
        /// between true and false. A null value can still show as indeterminate until clicked.
        /// </summary>
        private RenderFragment CheckBox(bool? enabled, bool? value, Action<bool?> setValue, Expression<Func<bool?>> expression) => builder => {
            builder.OpenComponent<CyvirenCheckBox<bool?>>(0);
            if (enabled.HasValue) {
                builder.AddAttribute(1, "Enabled", enabled.Value);
            }
            builder.AddAttribute(2, "AllowIndeterminateStateByClick", false);
            builder.AddAttribute(3, "Checked", value);
            builder.AddAttribute(4, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, setValue));
            builder.AddAttribute(5, "CheckedExpression", expression);
            builder.CloseComponent();
        };

        /// <summary>
        /// All steps run inside ProcessingSvc.ShowAndInvoke. IsEditMode is already set by this
        /// point, because Blazor assigns parameters before OnInitializedAsync.
        /// </summary>
        protected override async Task OnInitializedAsync() {
            await ProcessingSvc.ShowAndInvoke(async () => {
                currentUserName = (await CurrUserRepo.GetFullModel()).Result.DisplayName;

                var prefs = (await PrefRepo.Get(PrefName.MedicationFillEdit)).Result;
                // The same PrefName selects both the preference set and the boolean inside it.
                canEdit = prefs.GetBoolPref(PrefName.MedicationFillEdit) || !IsEditMode;

                // Focus target: local inventory goes to Name, otherwise edit mode goes to Internal
                // Note, otherwise Sig. These class names must match the ones given to Memo in
                // BuildFormItems.
                if(MedType == MedicationType.LocalInventory) {
                    await SelectByClassName("med-fill-name-field");
                }
                else if(IsEditMode) {
                    await SelectByClassName("med-fill-note-field");
                } else {
                    await SelectByClassName("med-fill-sig-field");
                }
            });
        }

        protected async override Task OnParametersSetAsync() {
            // Runs its body once, on the first call with a non-null MedFill. Calls made while
            // MedFill is null leave editContext null, so nothing renders yet.
            if(MedFill is not null && !initialized) {
                editContext = new EditContext(MedFill);
                Allocations = (ClinicalCodeId is not null && MedType == MedicationType.LocalInventory) ? (await LotAllocationRepo.GetLocalInventoryAllocations(ClinicalCodeId.Value)).Result : null;

                // The handler is attached before AcceptChanges is called on the model, and it
                // stays attached until Dispose.
                MedFill.PropertyChanged += PropertyChanged;
                MedFill.AcceptChanges();
                initialized = true;
            }
        }

        /// <summary>
        /// Returns the list instance this component holds and passes to the allocation panel. This
        /// can be null when no allocations were loaded.
        /// </summary>
        public List<LotAllocationModel> GetAllocations() {
            return Allocations;
        }

        /// <summary>
        /// The allocation rule applies only when the panel is shown and the list is non-empty. For
        /// example, quantities [0, 0] show a warning and return false without running form
        /// validation, while [0, 3] go on to editContext.Validate. A null or empty list skips the
        /// rule entirely.
        /// </summary>
        public bool Validate() {
            if (ShowAllocations) {
                var hasAllocations = false;
                if (Allocations?.Any() == true) {
                    foreach (var alloc in Allocations) {
                        if (alloc.QtyAllocated > 0) {
                            hasAllocations = true;
                            break;
                        }
                    }

                    if (!hasAllocations) {
                        MsgSvc.ShowWarning("Quantity Filled must be greater than zero.", "Warning");
                        return false;
                    }
                }
            }

            return editContext.Validate();
        }

        /// <summary>
        /// The handler is async void because event handler signatures require void. It passes the
        /// whole MedFill to the parent on every property change.
        /// </summary>
        private async void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) => await MedFillChanged.InvokeAsync(MedFill);

        /// <summary>
        /// Unsubscribing stops the model from keeping a reference to this component and raising
        /// callbacks after disposal.
        /// </summary>
        public void Dispose() {
            if (MedFill is not null) {
                MedFill.PropertyChanged -= PropertyChanged;
            }
        }
    }
}
