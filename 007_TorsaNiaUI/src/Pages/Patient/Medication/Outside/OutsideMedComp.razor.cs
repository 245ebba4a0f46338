/*
 * Renders an edit form for one outside medication record, building the render tree in code.
 * OnInitializedAsync loads the delete permission and the provider lookup. OnParametersSetAsync
 * watches for a new Medication instance, moves the PropertyChanged subscription to it, builds a
 * fresh EditContext and moves focus. Editors write straight into Medication's properties, and
 * every model property change is passed on through MedicationChanged. A change to Active also
 * re-renders the form and raises RunDur. Rendering is gated by needRender through ShouldRender,
 * and Save raises SavedRequested only after validation passes.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.StdCommands;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;
using System.ComponentModel;

namespace TorsaNia.UI.Pages.Patient.Medication.Outside;
public class OutsideMedComp : PhsComponentBase, IDisposable
{
    // Injected Services
    [Inject] MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
    [Inject] IOutsideProviderRepo outProvRepo { get; set; }
    [Inject] ICachedLookupRepo lookupRepo { get; set; }
    [Inject] ICachedPrefRepo prefRepo { get; set; }
    [Inject] IDialogSvc dlgSvc { get; set; }


    // Parameters
    [Parameter] public bool ReadOnly { get; set; }
    [Parameter] public PatientOutsideMedicationModel Medication { get; set; }
    [Parameter] public EventCallback<PatientOutsideMedicationModel> MedicationChanged { get; set; }
    [Parameter] public EventCallback RunDur { get; set; }
    [Parameter] public EventCallback SavedRequested { get; set; }
    [Parameter] public bool HideSaveButton { get; set; }
    [Parameter] public bool DoNotSetFocus { get; set; }
    [Parameter] public EntityPrefDictionary Prefs { get; set; } = new();

    EditContext EditContext {  get; set; }
    /// <summary>
    /// Starts true so the first real render goes through; ShouldRender clears it after each render
    /// it allows.
    /// </summary>
    bool needRender = true;
    LookupResult ProviderLookup { get; set; } = new();
    /// <summary>
    /// Read from the PatientOutsideMedicationDelete access pref; it decides whether a checked
    /// Active box may be unchecked.
    /// </summary>
    bool canDelete;
    /// <summary>
    /// The instance this component is subscribed to, kept so OnParametersSetAsync can spot a new
    /// Medication by reference and unhook the old one.
    /// </summary>
    PatientOutsideMedicationModel currentMedication;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // While no Medication has been set up, the component draws nothing, including any render
        // that happens before parameters are processed.
        if (EditContext == null)
            return;

        // Sequence numbers are fixed literals so Blazor's diffing can match frames between
        // renders; each call site needs its own number, so new items need unused numbers.
        builder.OpenComponent<EditForm>(0);
        builder.AddAttribute(1, "EditContext", EditContext);
        // The EditContext handed to the child content is ignored; the editors bind through the
        // component's own Medication property.
        builder.AddAttribute(2, "ChildContent", (RenderFragment<EditContext>)(formContext => form =>
        {
            form.OpenComponent<DataAnnotationsValidator>(3);
            form.CloseComponent();
            form.OpenComponent<DxFormLayout>(5);
            form.AddAttribute(6, "CssClass", DeviceDetectionSvc.IsIPad ? "mt-2 row-margin-0" : "mt-2");
            form.AddAttribute(7, "ChildContent", (RenderFragment)BuildLayoutItems);
            form.CloseComponent();
        }));
        builder.CloseComponent();
    }

    void BuildLayoutItems(RenderTreeBuilder b)
    {
        // Description
        b.OpenComponent<DxFormLayoutItem>(8);
        b.AddAttribute(9, "Caption", CaptionFor(() => Medication.Description));
        b.AddAttribute(10, "ColSpanMd", 12);
        b.AddAttribute(11, "Template", (RenderFragment<object>)(_ => t =>
        {
            t.OpenComponent<PhsTextBox>(12);
            t.AddAttribute(13, "InputCssClass", "tbDescription");
            t.AddAttribute(14, "BindValueMode", BindValueMode.OnInput);
            // The description is typed by hand only for Custom medications; for any other type the
            // box is read-only even when the form is editable.
            t.AddAttribute(15, "ReadOnly", ReadOnly || Medication.OutsideMedicationType != OutsideMedicationType.Custom);
            t.AddAttribute(16, "Text", Medication.Description);
            t.AddAttribute(17, "TextChanged", EventCallback.Factory.Create<string>(this, v => Medication.Description = v));
            t.AddAttribute(18, "TextExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => Medication.Description));
            t.CloseComponent();
        }));
        b.CloseComponent();

        // Start date
        b.OpenComponent<DxFormLayoutItem>(20);
        b.AddAttribute(21, "Caption", CaptionFor(() => Medication.StartDate));
        b.AddAttribute(22, "ColSpanMd", 8);
        b.AddAttribute(23, "BeginRow", true);
        b.AddAttribute(24, "Template", (RenderFragment<object>)(_ => t =>
        {
            t.OpenComponent<PhsDateEdit>(25);
            t.AddAttribute(26, "InputCssClass", "deStartDate");
            t.AddAttribute(27, "ReadOnly", ReadOnly);
            t.AddAttribute(28, "Date", Medication.StartDate);
            t.AddAttribute(29, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, v => Medication.StartDate = v));
            t.AddAttribute(30, "DateExpression", (System.Linq.Expressions.Expression<Func<DateTime?>>)(() => Medication.StartDate));
            t.CloseComponent();
        }));
        b.CloseComponent();

        // Stop date
        b.OpenComponent<DxFormLayoutItem>(32);
        b.AddAttribute(33, "Caption", CaptionFor(() => Medication.StopDate));
        b.AddAttribute(34, "ColSpanMd", 8);
        b.AddAttribute(35, "BeginRow", true);
        b.AddAttribute(36, "Template", (RenderFragment<object>)(_ => t =>
        {
            t.OpenComponent<PhsDateEdit>(37);
            t.AddAttribute(38, "ReadOnly", ReadOnly);
            t.AddAttribute(39, "Date", Medication.StopDate);
            t.AddAttribute(40, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, v => Medication.StopDate = v));
            t.AddAttribute(41, "DateExpression", (System.Linq.Expressions.Expression<Func<DateTime?>>)(() => Medication.StopDate));
            t.CloseComponent();
        }));
        b.CloseComponent();

        // Active
        b.OpenComponent<DxFormLayoutItem>(43);
        b.AddAttribute(44, "Caption", CaptionFor(() => Medication.Active));
        b.AddAttribute(45, "ColSpanXs", 12);
        b.AddAttribute(46, "Template", (RenderFragment<object>)(_ => t =>
        {
            t.OpenComponent<PhsCheckBox<bool?>>(47);
            t.AddAttribute(48, "Checked", Medication.Active);
            // A null from the checkbox is treated as unchecked, so ActiveChanged always receives a
            // plain bool.
            t.AddAttribute(49, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, v => ActiveChanged(v.GetValueOrDefault(false))));
            t.AddAttribute(50, "CheckedExpression", (System.Linq.Expressions.Expression<Func<bool?>>)(() => Medication.Active));
            t.AddAttribute(51, "AllowIndeterminateStateByClick", false);
            // Unchecking an active medication needs the delete permission, while checking an
            // inactive one does not. For example, Active true with canDelete false disables the
            // box, and Active false with canDelete false leaves it enabled, unless ReadOnly.
            t.AddAttribute(52, "Enabled", (Medication.Active != true || canDelete) && !ReadOnly);
            t.CloseComponent();
        }));
        b.CloseComponent();

        // Inactive reason
        b.OpenComponent<DxFormLayoutItem>(54);
        b.AddAttribute(55, "Caption", CaptionFor(() => Medication.InactiveReason));
        b.AddAttribute(56, "ColSpanXs", 12);
        b.AddAttribute(57, "Template", (RenderFragment<object>)(_ => t =>
        {
            t.OpenComponent<PhsMemo>(58);
            t.AddAttribute(59, "Rows", 2);
            // A reason can only be entered while the medication is not active.
            t.AddAttribute(60, "ReadOnly", ReadOnly || Medication.Active == true);
            t.AddAttribute(61, "Text", Medication.InactiveReason);
            t.AddAttribute(62, "TextChanged", EventCallback.Factory.Create<string>(this, v => Medication.InactiveReason = v));
            t.AddAttribute(63, "TextExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => Medication.InactiveReason));
            t.CloseComponent();
        }));
        b.CloseComponent();

        // Prescribing provider
        b.OpenComponent<DxFormLayoutItem>(65);
        b.AddAttribute(66, "Caption", CaptionFor(() => Medication.PrescribingProvider));
        b.AddAttribute(67, "ColSpanMd", 12);
        b.AddAttribute(68, "BeginRow", true);
        b.AddAttribute(69, "Template", (RenderFragment<object>)(_ => t =>
        {
            t.OpenComponent<PhsComboLookup>(70);
            // ProviderLookup is filled in OnInitializedAsync, seeded with the prescribing provider
            // id of the Medication present at that time.
            t.AddAttribute(71, "Data", ProviderLookup);
            t.AddAttribute(72, "ReadOnly", ReadOnly);
            t.AddAttribute(73, "Value", Medication.PrescribingProviderId);
            t.AddAttribute(74, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => Medication.PrescribingProviderId = v));
            t.AddAttribute(75, "ValueExpression", (System.Linq.Expressions.Expression<Func<int?>>)(() => Medication.PrescribingProviderId));
            t.CloseComponent();
        }));
        b.CloseComponent();

        // Outside provider
        b.OpenComponent<DxFormLayoutItem>(77);
        b.AddAttribute(78, "Caption", CaptionFor(() => Medication.OutsideProviderId));
        b.AddAttribute(79, "ColSpanMd", 12);
        b.AddAttribute(80, "BeginRow", true);
        b.AddAttribute(81, "Template", (RenderFragment<object>)(_ => t =>
        {
            // No value expression is passed to this control, unlike the other editors.
            t.OpenComponent<OutsideProviderFinderControl>(82);
            t.AddAttribute(83, "ReadOnly", ReadOnly);
            t.AddAttribute(84, "OutsideProviderId", Medication.OutsideProviderId);
            t.AddAttribute(85, "OutsideProviderIdChanged", EventCallback.Factory.Create<int?>(this, v => Medication.OutsideProviderId = v));
            t.CloseComponent();
        }));
        b.CloseComponent();

        // Sig
        b.OpenComponent<DxFormLayoutItem>(87);
        b.AddAttribute(88, "Caption", CaptionFor(() => Medication.Sig));
        b.AddAttribute(89, "ColSpanMd", 12);
        b.AddAttribute(90, "Template", (RenderFragment<object>)(_ => t =>
        {
            t.OpenComponent<PhsMemo>(91);
            t.AddAttribute(92, "ReadOnly", ReadOnly);
            t.AddAttribute(93, "BindValueMode", BindValueMode.OnInput);
            t.AddAttribute(94, "Text", Medication.Sig);
            t.AddAttribute(95, "TextChanged", EventCallback.Factory.Create<string>(this, v => Medication.Sig = v));
            t.AddAttribute(96, "TextExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => Medication.Sig));
            t.CloseComponent();
        }));
        b.CloseComponent();

        // Associated diagnoses
        b.OpenComponent<DxFormLayoutItem>(98);
        // This item uses a literal caption instead of CaptionFor.
        b.AddAttribute(99, "Caption", "Assoc. Diags");
        b.AddAttribute(100, "ColSpanMd", 12);
        b.AddAttribute(101, "Template", (RenderFragment<object>)(_ => t =>
        {
            t.OpenComponent<PhsMemo>(102);
            t.AddAttribute(103, "ReadOnly", ReadOnly);
            t.AddAttribute(104, "BindValueMode", BindValueMode.OnInput);
            t.AddAttribute(105, "Text", Medication.AssociatedDiagnoses);
            t.AddAttribute(106, "TextChanged", EventCallback.Factory.Create<string>(this, v => Medication.AssociatedDiagnoses = v));
            t.AddAttribute(107, "TextExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => Medication.AssociatedDiagnoses));
            t.CloseComponent();
        }));
        b.CloseComponent();

        // Note
        b.OpenComponent<DxFormLayoutItem>(109);
        b.AddAttribute(110, "Caption", CaptionFor(() => Medication.Note));
        b.AddAttribute(111, "ColSpanMd", 12);
        b.AddAttribute(112, "Template", (RenderFragment<object>)(_ => t =>
        {
            t.OpenComponent<PhsMemo>(113);
            t.AddAttribute(114, "ReadOnly", ReadOnly);
            t.AddAttribute(115, "BindValueMode", BindValueMode.OnInput);
            t.AddAttribute(116, "Text", Medication.Note);
            t.AddAttribute(117, "TextChanged", EventCallback.Factory.Create<string>(this, v => Medication.Note = v));
            t.AddAttribute(118, "TextExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => Medication.Note));
            t.CloseComponent();
        }));
        b.CloseComponent();

        // Parents that save by other means set HideSaveButton to leave out this row.
        if (!HideSaveButton)
        {
            b.OpenComponent<DxFormLayoutItem>(119);
            b.AddAttribute(120, "ColSpanMd", 12);
            b.AddAttribute(121, "CssClass", "mb-1");
            b.AddAttribute(122, "Template", (RenderFragment<object>)(_ => t =>
            {
                t.OpenComponent<StdCommands>(123);
                // Only the Save command is offered, and CommandClicked ignores any other command.
                t.AddAttribute(124, "ShowOnly", (IList<StdCommand>)new List<StdCommand> { StdCommand.Save });
                t.AddAttribute(125, "EntityPrefs", Prefs);
                t.AddAttribute(126, "EntityModel", (EntityModelBase)Medication);
                t.AddAttribute(127, "CommandClicked", EventCallback.Factory.Create<StdCommandEventArg>(this, CommandClicked));
                t.CloseComponent();
            }));
            b.CloseComponent();
        }
    }

    /// <summary>
    /// Runs once for the component's lifetime. Medication may still be null here, so the lookup is
    /// requested with a null provider id in that case.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        var prefRes = await prefRepo.Get(PrefName.PatientOutsideMedicationDelete);

        PrefDictionary prefs = prefRes.Result;
        canDelete =  prefs.GetAccessPref(PrefName.PatientOutsideMedicationDelete);
        
        var result = await lookupRepo.Get(LookupArg.Make(LookupName.Provider, Medication?.PrescribingProviderId));
        ProviderLookup = result.Result;
        // Set again because ShouldRender may have cleared the flag during a render that ran while
        // these awaits were pending.
        needRender = true;
    }

    protected override async Task OnParametersSetAsync()
    {
        // setup the edit context when the medication changes
        if(currentMedication != Medication)
        {
            // Unhooking the previous model stops a replaced record from still raising
            // MedicationChanged through this component.
            if (currentMedication != null)
                currentMedication.PropertyChanged -= PropertyChanged;
            currentMedication = Medication;
            if (Medication != null)
            {
                Medication.PropertyChanged += PropertyChanged;
                // A new EditContext per instance keeps validation messages and field state from
                // one record off the next.
                EditContext = new EditContext(Medication);
                // The lambda is attached to the new EditContext only, so it is dropped together
                // with the old context when the record changes.
                EditContext.OnFieldChanged += (_, e) => OnOnFieldChanged(e);
                Medication.AcceptChanges();
            }
            else
            {
                EditContext = null;
            }
            // The class names match the InputCssClass values given to the description box and the
            // start date editor, so focus lands on the first field the user can edit for that
            // type.
            if (Medication != null && !DoNotSetFocus)
            {
                if ( Medication.OutsideMedicationType == OutsideMedicationType.Custom )
                {
                    await SelectByClassName("tbDescription");
                }
                else
                {
                    await SelectByClassName("deStartDate");
                }
            }
            // Only a new Medication instance forces a re-render; setting the other parameters
            // again does not, because of the ShouldRender gate.
            needRender = true;
        }
    }
    /// <summary>
    /// Only a change to Active gets special handling: the form redraws so the checkbox and inactive
    /// reason states update, and the parent is asked to run its RunDur handler without being
    /// awaited.
    /// </summary>
    void OnOnFieldChanged(FieldChangedEventArgs e)
    {
        string field  = e.FieldIdentifier.FieldName;
        if( field == nameof(PatientOutsideMedicationModel.Active) )
        {
            needRender = true;
            StateHasChanged();
            RunDur.InvokeAsync();
        }
    }
    /// <summary>
    /// Each EventCallback created with this component as receiver asks it to re-render after
    /// running. This gate turns those requests away unless needRender was set, so typing into an
    /// editor does not rebuild the whole form.
    /// </summary>
    protected override bool ShouldRender()
    {
        if( needRender == false)
            return false;

        needRender = false;
        return true;
    }
    /// <summary>
    /// Public so StdCommands can call it through the callback. Validate runs the
    /// DataAnnotationsValidator rules; SavedRequested is invoked without awaiting, so this returns
    /// before the parent's save finishes.
    /// </summary>
    public void CommandClicked(StdCommandEventArg e)
    {
        if( e.Command != StdCommand.Save)
            return;
        if(EditContext.Validate())
            SavedRequested.InvokeAsync();
    }

    /// <summary>
    /// Called from the checkbox instead of a plain setter so that checking Active also clears
    /// InactiveReason, whose box then turns read-only.
    /// </summary>
    private void ActiveChanged(bool val)
    {
        Medication.Active = val;

        // If user checks off 'Active' then erase any value for InactiveReason
        if(val == true)
        {
            Medication.InactiveReason = string.Empty;
        }
        StateHasChanged();
    }

    /// <summary>
    /// async void because it must match the PropertyChangedEventHandler signature. Any property
    /// change on the model, including those from ActiveChanged, passes the same instance to
    /// MedicationChanged.
    /// </summary>
    async void PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        await MedicationChanged.InvokeAsync(Medication);
    }

    /// <summary>
    /// Detaches the model event so that a Medication outliving this component no longer calls back
    /// into it.
    /// </summary>
    public void Dispose()
    {
        if(Medication != null)
            Medication.PropertyChanged -= PropertyChanged;
    }
}
