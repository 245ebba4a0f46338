/*
 * Shows a modal editor for one encounter procedure, built by hand with a RenderTreeBuilder inside
 * an OkCancelChrome. On initialization it records the current procedure state as the baseline and
 * loads the edit-right and lot-allocation preferences. It also loads any existing lot allocations
 * for the procedure's clinical code. The form binds each field directly to Procedure, and a
 * LotAllocations panel is added only for new, locally stocked, unallocated procedures. Pressing OK
 * runs ConfirmAllocations first. New procedures then go through HandleAllocations and
 * AddProcedure, and existing ones go through UpdateProcedure. A successful result is passed to the
 * chrome's Select.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Encounter.Procedures;
using TorsaNia.UI.Code.Data.Inventory;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Prefs.Enums;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Patient.Medication;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;

/// <summary>
/// Edit an EncounterProcedure
/// </summary>
public class ProcedureEditorDlg : DialogComponentBase
{
    /// <summary>
    /// Assigned by the reference capture in BuildRenderTree after the first render. OkClicked uses
    /// it to hand the saved result back through the chrome.
    /// </summary>
    private OkCancelChrome dlgRef = null!;

    [Parameter]
    [EditorRequired]
    public ProcedureModel Procedure { get; set; } = null!;

    [Parameter]
    public EncounterModel? Encounter { get; set; }

    [Parameter]
    public bool IgnoreEditPref { get; set; }

    [Parameter]
    public string? ActionGuid { get; set; } //used with whiteboards to keep track of the action that results in us arriving here

    [Inject]
    private ILotAllocationRepo LotAllocationRepo { get; set; } = null!;

    [Inject]
    private IProcedureRepo ProcRepo { get; set; } = null!;

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; } = null!;

    [Inject]
    private IDialogSvc DlgSvc { get; set; } = null!;

    [Inject]
    private IMessageSvc MsgSvc { get; set; } = null!;

    /// <summary>
    /// A null IncludedInLocalInventory counts as false. When this is true, the Units spin edit is
    /// read-only even for users with the edit right.
    /// </summary>
    private bool IsLocalAndNotNew => Procedure.IncludedInLocalInventory.GetValueOrDefault() && !Procedure.IsNew;
    /// <summary>
    /// Set from the LotAllocations QuantityAllocated callback: true when the panel reports a
    /// quantity above zero, and false again when it reports zero or less.
    /// </summary>
    private bool anyAllocated = false;

    /// <summary>
    /// Whether the user has the right to edit
    /// </summary>
    private bool canEditProc = false;

    /// <summary>
    /// Null until the preferences load. While null, ShowAllocations treats it as "not Never", while
    /// AllowAllocateLater stays false.
    /// </summary>
    private LotAllocationShowPreference? AllocationPref { get; set; }
    private bool AllowAllocateLater => AllocationPref == LotAllocationShowPreference.Optional;
    /// <summary>
    /// Allocation panel visibility. Every condition must hold: the procedure is new,
    /// IncludedInLocalInventory is true, it is not already allocated, and the preference is not
    /// Never. For example, a new local unallocated procedure with preference Optional shows the
    /// panel, while the same procedure with preference Never does not.
    /// </summary>
    private bool ShowAllocations
    {
        get
        {
            if (Procedure.IsNew)
            {
                if (Procedure.IncludedInLocalInventory.GetValueOrDefault())
                {
                    if (!Procedure.IsAllocated)
                    {
                        return AllocationPref != LotAllocationShowPreference.Never;
                    }
                }
            }

            return false;
        }
    }

    private bool AllocateLater { get; set; } //set if allocation is optional, and user either doesn't allocate at all, or plans to allocate later

    /// <summary>
    /// A new procedure can always be submitted. An existing one needs the edit right and then
    /// either an allocation flag or a Dirty model. For example, an editable existing procedure with
    /// no changes and no allocation gives false. The same value is passed as ConfirmCancel, so
    /// cancelling asks for confirmation under exactly the same conditions.
    /// </summary>
    private bool EnableOkButton
    {
        get
        {
            if (Procedure?.IsNew ?? false)
            {
                return true;
            }

            if (!canEditProc)
            {
                return false;
            }

            if (AllocateLater || anyAllocated)
            {
                return true;
            }

            return Procedure?.Dirty ?? false;
        }
    }

    private List<LotAllocationModel> Allocations { get; set; } = new();

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddComponentParameter(1, "Description", Description);
        builder.AddComponentParameter(2, "EnableOkButton", EnableOkButton);
        // Reuses EnableOkButton, so cancel confirmation follows the same rules as the OK button.
        builder.AddComponentParameter(3, "ConfirmCancel", EnableOkButton);
        builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
        builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildDialogContent);
        // Stores the rendered chrome instance in dlgRef so OkClicked can call Select on it.
        builder.AddComponentReferenceCapture(110, chrome => dlgRef = (OkCancelChrome)chrome);
        builder.CloseComponent();
    }

    private void BuildDialogContent(RenderTreeBuilder builder)
    {
        // With no procedure the chrome renders an empty body rather than a form bound to null.
        if (Procedure == null)
        {
            return;
        }

        builder.OpenComponent<EditForm>(6);
        builder.AddComponentParameter(7, "Model", Procedure);
        // The EditContext argument is ignored; the form body comes from BuildForm, which binds to
        // Procedure itself.
        builder.AddAttribute(8, "ChildContent", (RenderFragment<EditContext>)(_ => BuildForm));
        builder.CloseComponent();

        if (ShowAllocations)
        {
            builder.OpenComponent<LotAllocations>(103);
            builder.AddComponentParameter(104, "Allocations", Allocations);
            builder.AddComponentParameter(105, "AllowAllocateLater", AllowAllocateLater);
            // Units is an int? widened to decimal?, so a null Units reaches the panel as null
            // rather than zero.
            builder.AddComponentParameter(106, "QtyToAllocate", (decimal?)Procedure.Units);
            builder.AddComponentParameter(107, "QuantityAllocated", EventCallback.Factory.Create<decimal>(this, val => anyAllocated = val > 0));
            builder.AddComponentParameter(108, "AllocateLater", AllocateLater);
            // Keeps AllocateLater in two-way sync with the panel's checkbox; HandleAllocations
            // reads it on OK.
            builder.AddComponentParameter(109, "AllocateLaterChanged", EventCallback.Factory.Create<bool>(this, value => AllocateLater = value));
            builder.CloseComponent();
        }
    }

    private void BuildForm(RenderTreeBuilder builder)
    {
        // Runs the data-annotation validation of Procedure inside the EditForm, using the field
        // identities given by the ValueExpression and TextExpression parameters below.
        builder.OpenComponent<DataAnnotationsValidator>(9);
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayout>(11);
        builder.AddComponentParameter(12, "Data", Procedure);
        builder.AddComponentParameter(13, "CssClass", "mt-1");
        builder.AddAttribute(14, "ChildContent", (RenderFragment)BuildFormItems);
        builder.CloseComponent();
    }

    private void BuildFormItems(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayoutItem>(15);
        builder.AddComponentParameter(16, "ColSpanSm", 6);
        builder.AddComponentParameter(17, "ColSpanMd", 5);
        builder.AddComponentParameter(18, "ColSpanLg", 4);
        builder.AddComponentParameter(19, "ColSpanXl", 3);
        builder.AddComponentParameter(20, "Caption", "Units");
        // Each layout item follows the same pattern: the current value, a changed callback that
        // writes straight into Procedure, and an expression that names the bound property for
        // validation.
        builder.AddAttribute(21, "ChildContent", (RenderFragment<object>)(_ => item =>
        {
            item.OpenComponent<DxSpinEdit<int?>>(22);
            // Accepts 1 to 999999999 units. The "units-input" class is the hook that
            // OnInitializedAsync uses to select this box once loading finishes.
            item.AddComponentParameter(23, "MinValue", (int?)1);
            item.AddComponentParameter(24, "MaxValue", (int?)999999999);
            item.AddComponentParameter(25, "ReadOnly", !canEditProc || IsLocalAndNotNew);
            item.AddComponentParameter(26, "CssClass", "units-input");
            item.AddComponentParameter(27, "Value", Procedure.Units);
            item.AddComponentParameter(28, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => Procedure.Units = value));
            item.AddComponentParameter(29, "ValueExpression", (Expression<Func<int?>>)(() => Procedure.Units));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayoutItem>(31);
        builder.AddComponentParameter(32, "ColSpanSm", 6);
        builder.AddComponentParameter(33, "ColSpanLg", 7);
        builder.AddComponentParameter(34, "Caption", "NDC Code");
        builder.AddAttribute(35, "ChildContent", (RenderFragment<object>)(_ => item =>
        {
            item.OpenComponent<PhsTextBox>(36);
            item.AddComponentParameter(37, "ReadOnly", !canEditProc);
            item.AddComponentParameter(38, "Text", Procedure.NdcCode);
            item.AddComponentParameter(39, "TextChanged", EventCallback.Factory.Create<string>(this, value => Procedure.NdcCode = value));
            item.AddComponentParameter(40, "TextExpression", (Expression<Func<string>>)(() => Procedure.NdcCode));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayoutItem>(42);
        builder.AddComponentParameter(43, "ColSpanSm", 6);
        builder.AddComponentParameter(44, "ColSpanLg", 12);
        builder.AddComponentParameter(45, "Caption", "Whiteboard Status");
        builder.AddAttribute(46, "ChildContent", (RenderFragment<object>)(_ => item =>
        {
            item.OpenComponent<PhsComboEnum<WhiteboardStatus?>>(47);
            item.AddComponentParameter(48, "EnumType", typeof(WhiteboardStatus));
            item.AddComponentParameter(49, "ReadOnly", !canEditProc);
            item.AddComponentParameter(50, "Value", Procedure.WhiteboardStatus);
            item.AddComponentParameter(51, "ValueChanged", EventCallback.Factory.Create<WhiteboardStatus?>(this, value => Procedure.WhiteboardStatus = value));
            item.AddComponentParameter(52, "ValueExpression", (Expression<Func<WhiteboardStatus?>>)(() => Procedure.WhiteboardStatus));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayoutItem>(54);
        builder.AddComponentParameter(55, "ColSpanSm", 6);
        builder.AddComponentParameter(56, "ColSpanMd", 5);
        builder.AddComponentParameter(57, "ColSpanLg", 4);
        builder.AddComponentParameter(58, "ColSpanXl", 3);
        builder.AddComponentParameter(59, "Caption", "Billable");
        builder.AddAttribute(60, "ChildContent", (RenderFragment<object>)(_ => item =>
        {
            // Checked maps to ToBeBilled and unchecked maps to NotBillable. The indeterminate
            // state is off, so the user can only toggle between those two values.
            item.OpenComponent<DxCheckBox<BillStatus?>>(61);
            item.AddComponentParameter(62, "ValueUnchecked", (BillStatus?)BillStatus.NotBillable);
            item.AddComponentParameter(63, "ValueChecked", (BillStatus?)BillStatus.ToBeBilled);
            item.AddComponentParameter(64, "AllowIndeterminateState", false);
            item.AddComponentParameter(65, "Enabled", canEditProc);
            item.AddComponentParameter(66, "CssClass", "checkbox");
            item.AddComponentParameter(67, "Checked", Procedure.BillStatus);
            item.AddComponentParameter(68, "CheckedChanged", EventCallback.Factory.Create<BillStatus?>(this, value => Procedure.BillStatus = value));
            item.AddComponentParameter(69, "CheckedExpression", (Expression<Func<BillStatus?>>)(() => Procedure.BillStatus));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayoutItem>(71);
        builder.AddComponentParameter(72, "ColSpanSm", 6);
        builder.AddComponentParameter(73, "ColSpanMd", 5);
        builder.AddComponentParameter(74, "Caption", "Show On Statement");
        builder.AddAttribute(75, "ChildContent", (RenderFragment<object>)(_ => item =>
        {
            item.OpenComponent<DxCheckBox<bool?>>(76);
            item.AddComponentParameter(77, "AllowIndeterminateState", false);
            item.AddComponentParameter(78, "CssClass", "checkbox");
            item.AddComponentParameter(79, "Enabled", canEditProc);
            item.AddComponentParameter(80, "Checked", Procedure.ShowOnStatement);
            item.AddComponentParameter(81, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => Procedure.ShowOnStatement = value));
            item.AddComponentParameter(82, "CheckedExpression", (Expression<Func<bool?>>)(() => Procedure.ShowOnStatement));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayoutItem>(84);
        builder.AddComponentParameter(85, "ColSpanSm", 12);
        builder.AddComponentParameter(86, "Caption", "Modifiers");
        builder.AddAttribute(87, "ChildContent", (RenderFragment<object>)(_ => item =>
        {
            item.OpenComponent<ModifiersTagBox>(88);
            item.AddComponentParameter(89, "Modifiers", Procedure.Modifiers);
            // The whole modifier list is replaced and MarkModified is then called explicitly,
            // unlike the other fields, which rely on their property setters alone.
            item.AddComponentParameter(90, "ModifiersChanged", EventCallback.Factory.Create<List<CodeModifierModel>>(this, m =>
            {
                Procedure.Modifiers = m;
                Procedure.MarkModified(null, null);
            }));
            item.AddComponentParameter(91, "ReadOnly", !canEditProc);
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayoutItem>(93);
        builder.AddComponentParameter(94, "Caption", "Note");
        builder.AddComponentParameter(95, "ColSpanSm", 12);
        builder.AddAttribute(96, "ChildContent", (RenderFragment<object>)(_ => item =>
        {
            item.OpenComponent<PhsMemo>(97);
            item.AddComponentParameter(98, "Rows", 4);
            item.AddComponentParameter(99, "ReadOnly", !canEditProc);
            item.AddComponentParameter(100, "Text", Procedure.Note);
            item.AddComponentParameter(101, "TextChanged", EventCallback.Factory.Create<string>(this, value => Procedure.Note = value));
            item.AddComponentParameter(102, "TextExpression", (Expression<Func<string>>)(() => Procedure.Note));
            item.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Calls AcceptChanges before anything else so later edits are measured against the state the
    /// dialog opened with.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        Procedure.AcceptChanges();

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var prefResult = await PrefRepo.GetMany(PrefName.PatientProcedureEdit, PrefName.ProcLotAllocationPopup);
            var prefs = prefResult.Result;

            // New procedures and callers passing IgnoreEditPref get edit rights without consulting
            // the PatientProcedureEdit access preference.
            canEditProc = Procedure.IsNew || IgnoreEditPref || prefs.GetAccessPref(PrefName.PatientProcedureEdit);
            AllocationPref = prefs?.GetEnumPref<LotAllocationShowPreference>(PrefName.ProcLotAllocationPopup);

            //Load Allocations
            if (Procedure.ClinicalCodeId.HasValue)
            {
                var result = await LotAllocationRepo.GetProcedureAllocations(Procedure.ClinicalCodeId.Value);
                Allocations = result.Result;
            }
        });

        // Runs after the processing call completes, so the Units box is selected only once
        // preferences and allocations are in place.
        await SelectByClassName("units-input");
    }

    /// <summary>
    /// Order matters. The stock confirmation runs first, and declining it aborts without saving.
    /// For new procedures, HandleAllocations can also stop the save with a warning. If the
    /// repository result is not successful, Select is not called and the dialog stays open.
    /// </summary>
    private async Task OkClicked()
    {
        if (!await ConfirmAllocations())
        {
            return;
        }
        
        if (Procedure.IsNew)
        {
            var addProcModel = new AddProcedureModel(Procedure, Encounter);

            if (!HandleAllocations(addProcModel))
            {
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                addProcModel.ActionGuid = ActionGuid;
                var procResult = await ProcRepo.AddProcedure(addProcModel);

                if (procResult?.Success == true)
                {
                    // When dlgRef is null, the short Task.Delay stands in so there is still a task
                    // to await.
                    await (dlgRef?.Select(procResult) ?? Task.Delay(1));
                }
            });
        }
        else
        {
            var updateProcedureModel = new UpdateProcedureModel(Procedure, Encounter);

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var procResult = await ProcRepo.UpdateProcedure(updateProcedureModel);

                if (procResult?.Success == true)
                {
                    await (dlgRef?.Select(procResult) ?? Task.Delay(1));
                }
            });
        }
    }

    /// <summary>
    /// Starts with AllocateLater true only when the preference is Never, and returns that default
    /// when the panel is hidden. If allocation is optional and the user chose to allocate later,
    /// the flag is set. Otherwise at least one row with a positive QtyAllocated is required, and
    /// only those rows are sent. For example, rows with 2, 0 and null send just the first row. With
    /// no positive rows it warns and returns false.
    /// </summary>
    private bool HandleAllocations(AddProcedureModel addProcModel)
    {
        addProcModel.AllocateLater = AllocationPref == LotAllocationShowPreference.Never;

        if (!ShowAllocations)
        {
            return true;
        }

        if (AllowAllocateLater && AllocateLater)
        {
            addProcModel.AllocateLater = true;
        }
        else
        {
            var toAllocate = Allocations.FindAll(x => (x.QtyAllocated > 0)); //just allocate what was entered 
            if (toAllocate.Count < 1)
            {
                MsgSvc.ShowWarning("Quantity Filled must be greater than zero.");
                return false;
            }
            else
            {
                addProcModel.LotAllocations = toAllocate;
            }
        }

        return true;
    }

    /// <summary>
    /// Check with user if appropriate, otherwise return true
    /// </summary>
    public async Task<bool> ConfirmAllocations()
    {
        // No prompt is needed for procedures outside local inventory, for existing procedures, or
        // when the preference is Always.
        if (!Procedure.IncludedInLocalInventory.GetValueOrDefault() || !Procedure.IsNew || AllocationPref == LotAllocationShowPreference.Always)
        {
            return true;
        }

        // Null RemainingUnits and QtyAllocated count as zero. For example, with Units 5, remaining
        // 3 and 1, and nothing allocated, available is 4 and allocated is 0: not equal, and 4 < 5,
        // so the user is asked. If Units is null, both comparisons with null are false, so the
        // method returns true at the second check.
        var available = Allocations.Sum(a => a.RemainingUnits.GetValueOrDefault());
        var quantityAllocated = Allocations.Sum(a => a.QtyAllocated.GetValueOrDefault());
        if (quantityAllocated == Procedure.Units)
        {
            return true; //was automatically allocated - fully allocated
        }

        if (!(available < Procedure.Units))
        {
            return true; //we can fulfill the order - no need to ask user
        }


        // Returns true only when the user answers Ok; any other result cancels the save in
        // OkClicked.
        return await DlgSvc.ShowConfirmation("Quantity ordered exceeds the number of unexpired units on hand. Do you wish to proceed?", false) == DialogResult.Ok;
    }
}
