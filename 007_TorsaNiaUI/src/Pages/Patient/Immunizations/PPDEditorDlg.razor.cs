/*
 * Builds a dialog for entering or editing a PPD skin test, with its whole form built in C# through
 * RenderTreeBuilder calls instead of markup. On initialization it reads the immunization-edit
 * preference and gets the model from one of three places: a passed-in instance, a repository load
 * by id, or a new record. It then loads the lookup lists and PPD defaults that the combo boxes
 * use. Every editor writes straight into the shared ppdModel field, and canEditPpd makes all of
 * them read-only together. OK saves the model through either the encounter-based or the
 * stand-alone repository calls and hands a successful result to the OkCancelChrome wrapper.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Logging;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient.Immunizations;

[Route("/ppd/add")]
public class PPDEditorDlg : DialogComponentBase
{
    [Inject]
    private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; } = null!;

    [Inject]
    private ICurrentUserRepo CurrentUserRepo { get; set; } = null!;

    [Inject]
    private IPpdRepo PpdRepo { get; set; } = null!;

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; } = null!;

    [Inject]
    private ICachedLookupRepo LookupRepo { get; set; } = null!;


    [Parameter]
    public int? PatientId { get; set; }

    [Parameter]
    public int? PpdId { get; set; }

    [Parameter]
    public PpdModel? PpdModel { get; set; }

    [Parameter]
    public EncounterModel? Encounter { get; set; }

    [Parameter]
    public bool IsResult { get; set; } = false;

    [Parameter]
    public bool EnableOkButtonByDefault { get; set; }

    /// <summary>
    /// Set by the reference capture in BuildRenderTree; OkClicked passes each successful save
    /// result to this chrome.
    /// </summary>
    private OkCancelChrome dlgRef = null!;
    /// <summary>
    /// Starts true and is recalculated once in OnInitializedAsync; the OK button and every editor's
    /// ReadOnly flag read it.
    /// </summary>
    private bool canEditPpd = true;
    /// <summary>
    /// PPD templates loaded in OnInitializedAsync; they feed the "PPD Default" combo and supply
    /// values for PPDDefaultChanged to copy.
    /// </summary>
    private List<PPDDefaultModel> defaultList = null!;
    private LookupsResult lookups { get; set; } = new LookupsResult();
    /// <summary>
    /// Only tracks the combo's current selection; the model never stores it, and choosing a default
    /// just copies its fields into ppdModel.
    /// </summary>
    private int? selectedDefaultId = null;
    /// <summary>
    /// Stays null until OnInitializedAsync assigns it, so BuildForm renders nothing and
    /// ConfirmCancel stays false before loading finishes.
    /// </summary>
    private PpdModel ppdModel = null!;

    /// <summary>
    /// Wraps the form in OkCancelChrome; the OK button is enabled only while the user may edit, and
    /// cancelling asks for confirmation only when the model reports Dirty.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddComponentParameter(1, "Description", Description);
        builder.AddComponentParameter(2, "EnableOkButton", canEditPpd);
        builder.AddComponentParameter(3, "ConfirmCancel", ppdModel?.Dirty ?? false);
        builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
        // The chrome's ChildContent is the form body, so the chrome draws the buttons around
        // whatever BuildForm produces.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildForm);
        builder.AddComponentReferenceCapture(6, value => dlgRef = (OkCancelChrome)value);
        builder.CloseComponent();
    }

    private void BuildForm(RenderTreeBuilder builder)
    {
        // Rendering runs before the async initialization has produced a model, so the form is
        // skipped until ppdModel exists.
        if (ppdModel == null)
        {
            return;
        }

        builder.OpenComponent<EditForm>(0);
        builder.AddComponentParameter(1, "Model", ppdModel);
        // EditForm supplies an EditContext to its child content, but the fields bind through their
        // own Expression parameters, so the context is ignored here.
        builder.AddAttribute(2, "ChildContent", (RenderFragment<EditContext>)(editContext => BuildFormContent));
        builder.CloseComponent();
    }

    private void BuildFormContent(RenderTreeBuilder builder)
    {
        // The validator must sit inside the EditForm so the data-annotation attributes on ppdModel
        // are checked against the EditContext created above.
        builder.OpenComponent<DataAnnotationsValidator>(0);
        builder.CloseComponent();

        builder.OpenElement(1, "div");
        builder.OpenComponent<DxFormLayout>(2);
        builder.AddComponentParameter(3, "Data", ppdModel);
        // iPad layouts add an extra CSS class that removes row margins; other devices get only the
        // top margin.
        builder.AddComponentParameter(4, "CssClass", DeviceDetectionSvc.IsIPad ? "mt-1 row-margin-0" : "mt-1");
        builder.AddComponentParameter(5, "ItemCaptionAlignment", ItemCaptionAlignment.None);
        // The three groups render in this order: PPD Info, Note, Other Info.
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(layout =>
        {
            AddGroup(layout, "PPD Info", null, BuildPpdInfoGroup);
            AddGroup(layout, "Note", "cyviren-layout-no-padding", BuildNoteGroup);
            AddGroup(layout, "Other Info", null, BuildOtherInfoGroup);
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Shared helper for full-width groups. Each fragment restarts its sequence numbers at 0, and
    /// the optional CssClass keeps its fixed number 3 so Blazor's diff stays stable when the branch
    /// is skipped.
    /// </summary>
    private static void AddGroup(RenderTreeBuilder builder, string caption, string? cssClass, RenderFragment content)
    {
        builder.OpenComponent<DxFormLayoutGroup>(0);
        builder.AddComponentParameter(1, "Caption", caption);
        builder.AddComponentParameter(2, "ColSpanSm", 12);
        if (cssClass != null)
        {
            builder.AddComponentParameter(3, "CssClass", cssClass);
        }
        builder.AddAttribute(4, "ChildContent", content);
        builder.CloseComponent();
    }

    /// <summary>
    /// Wraps an editor fragment in a layout item of the given width. Form layout items pass a
    /// context object to their content, which this helper ignores by returning the editor fragment
    /// unchanged.
    /// </summary>
    private static void AddItem(RenderTreeBuilder builder, int colSpan, string caption, RenderFragment editor, string? captionCssClass = null)
    {
        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddComponentParameter(1, "ColSpanSm", colSpan);
        builder.AddComponentParameter(2, "Caption", caption);
        if (captionCssClass != null)
        {
            builder.AddComponentParameter(3, "CaptionCssClass", captionCssClass);
        }
        builder.AddAttribute(4, "ChildContent", (RenderFragment<object>)(context => editor));
        builder.CloseComponent();
    }

    private void BuildPpdInfoGroup(RenderTreeBuilder builder)
    {
        AddItem(builder, 6, "Test Date", editor =>
        {
            editor.OpenComponent<CyvirenDateEdit>(0);
            editor.AddComponentParameter(1, "Date", ppdModel.TestDate);
            editor.AddComponentParameter(2, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, TestDateChanged));
            editor.AddComponentParameter(3, "DateExpression", (Expression<Func<DateTime?>>)(() => ppdModel.TestDate));
            editor.AddComponentParameter(4, "ReadOnly", !canEditPpd);
            editor.AddComponentParameter(5, "InputCssClass", "test-date-input");
            editor.CloseComponent();
        });

        // The time is read-only until a test date exists, and TestDateChanged clears the time when
        // the date is removed, so a time is never kept without its date.
        AddItem(builder, 6, "Test Time", editor =>
            AddTimeEditor(editor, !canEditPpd || !ppdModel.TestDate.HasValue, ppdModel.TestTime,
                value => ppdModel.TestTime = value, () => ppdModel.TestTime));

        // DateChanged goes through ResultDateChanged instead of a plain setter, because setting a
        // result date may also fill in Read By.
        AddItem(builder, 6, "Result Date", editor =>
        {
            editor.OpenComponent<CyvirenDateEdit>(0);
            editor.AddComponentParameter(1, "Date", ppdModel.ResultDate);
            editor.AddComponentParameter(2, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, ResultDateChanged));
            editor.AddComponentParameter(3, "DateExpression", (Expression<Func<DateTime?>>)(() => ppdModel.ResultDate));
            editor.AddComponentParameter(4, "ReadOnly", !canEditPpd);
            editor.CloseComponent();
        });

        // Same rule as Test Time: no result time can be entered until a result date is present.
        AddItem(builder, 6, "Result Time", editor =>
            AddTimeEditor(editor, !canEditPpd || !ppdModel.ResultDate.HasValue, ppdModel.ResultTime,
                value => ppdModel.ResultTime = value, () => ppdModel.ResultTime));

        AddItem(builder, 6, "Result", editor =>
        {
            editor.OpenComponent<CyvirenComboEnum<PPDResult?>>(0);
            editor.AddComponentParameter(1, "ReadOnly", !canEditPpd);
            editor.AddComponentParameter(2, "InputCssClass", "reason-combo");
            editor.AddComponentParameter(3, "Value", ppdModel.PpdResult);
            editor.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<PPDResult?>(this, value => ppdModel.PpdResult = value));
            editor.AddComponentParameter(5, "ValueExpression", (Expression<Func<PPDResult?>>)(() => ppdModel.PpdResult));
            editor.CloseComponent();
        });

        AddItem(builder, 6, "Induration", editor =>
        {
            editor.OpenComponent<CyvirenSpinEdit<decimal?>>(0);
            // The induration cannot be negative; the minimum is passed as decimal? so its type
            // matches the spin editor's generic argument.
            editor.AddComponentParameter(1, "MinValue", (decimal?)0m);
            editor.AddComponentParameter(2, "ReadOnly", !canEditPpd);
            editor.AddComponentParameter(3, "Value", ppdModel.Induration);
            editor.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, value => ppdModel.Induration = value));
            editor.AddComponentParameter(5, "ValueExpression", (Expression<Func<decimal?>>)(() => ppdModel.Induration));
            editor.CloseComponent();
        });

        // Read By binds the user's integer id, unlike the lookup combos below, which bind
        // description text.
        AddItem(builder, 6, "Read By", editor =>
        {
            editor.OpenComponent<CyvirenComboLookup>(0);
            editor.AddComponentParameter(1, "Data", lookups[LookupName.User]);
            editor.AddComponentParameter(2, "ReadOnly", !canEditPpd);
            editor.AddComponentParameter(3, "Value", ppdModel.ReadBy);
            editor.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => ppdModel.ReadBy = value));
            editor.AddComponentParameter(5, "ValueExpression", (Expression<Func<int?>>)(() => ppdModel.ReadBy));
            editor.CloseComponent();
        });

        // Step numbers start at 1, so the spin editor will not go below that value.
        AddItem(builder, 6, "Step Number", editor =>
        {
            editor.OpenComponent<CyvirenSpinEdit<int?>>(0);
            editor.AddComponentParameter(1, "MinValue", (int?)1);
            editor.AddComponentParameter(2, "ReadOnly", !canEditPpd);
            editor.AddComponentParameter(3, "Value", ppdModel.StepNumber);
            editor.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => ppdModel.StepNumber = value));
            editor.AddComponentParameter(5, "ValueExpression", (Expression<Func<int?>>)(() => ppdModel.StepNumber));
            editor.CloseComponent();
        });
    }

    /// <summary>
    /// The memo uses the item's Template instead of a caption and child content, so it fills the
    /// whole row with no caption, and the group's no-padding class removes the inner spacing.
    /// </summary>
    private void BuildNoteGroup(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddComponentParameter(1, "ColSpanSm", 12);
        builder.AddComponentParameter(2, "CssClass", "cyviren-layout-no-padding");
        builder.AddAttribute(3, "Template", (RenderFragment<object>)(context => editor =>
        {
            editor.OpenComponent<CyvirenMemo>(0);
            editor.AddComponentParameter(1, "Rows", 4);
            editor.AddComponentParameter(2, "ReadOnly", !canEditPpd);
            editor.AddComponentParameter(3, "Text", ppdModel.Note);
            editor.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string?>(this, value => ppdModel.Note = value));
            editor.AddComponentParameter(5, "TextExpression", (Expression<Func<string?>>)(() => ppdModel.Note));
            editor.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildOtherInfoGroup(RenderTreeBuilder builder)
    {
        // Choosing a template fires SelectedItemChanged, which copies the template's values into
        // the model. The combo's own value is kept only in selectedDefaultId.
        AddItem(builder, 12, "PPD Default", editor =>
        {
            editor.OpenComponent<DxComboBox<PPDDefaultModel, int?>>(0);
            editor.AddComponentParameter(1, "Data", defaultList);
            editor.AddComponentParameter(2, "ValueFieldName", "PpdDefaultId");
            editor.AddComponentParameter(3, "TextFieldName", "Name");
            editor.AddComponentParameter(4, "SelectedItemChanged", EventCallback.Factory.Create<PPDDefaultModel>(this, x => PPDDefaultChanged(x)));
            editor.AddComponentParameter(5, "AllowUserInput", true);
            editor.AddComponentParameter(6, "DropDownTriggerMode", DropDownTriggerMode.FocusOrClick);
            editor.AddComponentParameter(7, "SearchMode", ListSearchMode.AutoSearch);
            editor.AddComponentParameter(8, "ReadOnly", !canEditPpd);
            editor.AddComponentParameter(9, "Value", selectedDefaultId);
            editor.AddComponentParameter(10, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => selectedDefaultId = value));
            editor.AddComponentParameter(11, "ValueExpression", (Expression<Func<int?>>)(() => selectedDefaultId));
            editor.CloseComponent();
        });

        // Reason, Route, Site and Manufacturer hold text rather than ids, which is why
        // PPDDefaultChanged converts template ids into descriptions.
        AddItem(builder, 12, "Reason", editor =>
            AddLookupCombo(editor, LookupName.ImmunizationReason, ppdModel.Reason,
                value => ppdModel.Reason = value, () => ppdModel.Reason, inputCssClass: "reason-combo"));

        // AddTextBox passes the length limit as the string "20"; Units uses "30".
        AddItem(builder, 6, "Dose", editor =>
            AddTextBox(editor, "20", ppdModel.Dose, value => ppdModel.Dose = value, () => ppdModel.Dose));

        AddItem(builder, 6, "Units", editor =>
            AddTextBox(editor, "30", ppdModel.Units, value => ppdModel.Units = value, () => ppdModel.Units),
            "unit-caption");

        AddItem(builder, 6, "Route", editor =>
            AddLookupCombo(editor, LookupName.ImmunizationRoute, ppdModel.Route,
                value => ppdModel.Route = value, () => ppdModel.Route));

        AddItem(builder, 6, "Site", editor =>
            AddLookupCombo(editor, LookupName.ImmunizationSite, ppdModel.Site,
                value => ppdModel.Site = value, () => ppdModel.Site));

        // Only the manufacturer combo lets the user type free text, capped at 40 characters, so a
        // manufacturer not in the lookup list can still be entered.
        AddItem(builder, 12, "Manu.", editor =>
            AddLookupCombo(editor, LookupName.ImmunizationManufacturer, ppdModel.Manufacturer,
                value => ppdModel.Manufacturer = value, () => ppdModel.Manufacturer, maxLength: 40, allowUserInput: true));

        AddItem(builder, 6, "Lot Number", editor =>
        {
            editor.OpenComponent<CyvirenTextBox>(0);
            editor.AddComponentParameter(1, "ReadOnly", !canEditPpd);
            editor.AddComponentParameter(2, "Text", ppdModel.Lot);
            editor.AddComponentParameter(3, "TextChanged", EventCallback.Factory.Create<string?>(this, value => ppdModel.Lot = value));
            editor.AddComponentParameter(4, "TextExpression", (Expression<Func<string?>>)(() => ppdModel.Lot));
            editor.CloseComponent();
        });

        AddItem(builder, 6, "Expiration", editor =>
        {
            editor.OpenComponent<CyvirenDateEdit>(0);
            editor.AddComponentParameter(1, "ReadOnly", !canEditPpd);
            editor.AddComponentParameter(2, "Date", ppdModel.ExpirationDate);
            editor.AddComponentParameter(3, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => ppdModel.ExpirationDate = value));
            editor.AddComponentParameter(4, "DateExpression", (Expression<Func<DateTime?>>)(() => ppdModel.ExpirationDate));
            editor.CloseComponent();
        });
    }

    /// <summary>
    /// The picker and the display use different format strings, "h mm tt" and "h:mm tt", but bind
    /// the same value. The caller passes the read-only state because it also depends on whether a
    /// date is present.
    /// </summary>
    private void AddTimeEditor(RenderTreeBuilder editor, bool readOnly, DateTime? time, Action<DateTime?> setTime, Expression<Func<DateTime?>> timeExpression)
    {
        editor.OpenComponent<CyvirenTimeEdit>(0);
        editor.AddComponentParameter(1, "ReadOnly", readOnly);
        editor.AddComponentParameter(2, "ScrollPickerFormat", "h mm tt");
        editor.AddComponentParameter(3, "Format", "h:mm tt");
        editor.AddComponentParameter(4, "Time", time);
        editor.AddComponentParameter(5, "TimeChanged", EventCallback.Factory.Create<DateTime?>(this, setTime));
        editor.AddComponentParameter(6, "TimeExpression", timeExpression);
        editor.CloseComponent();
    }

    /// <summary>
    /// Optional settings are added only when given, each under a fixed sequence number, so
    /// different calls differ only in which frames are present.
    /// </summary>
    private void AddLookupCombo(RenderTreeBuilder editor, LookupName lookupName, string? text, Action<string?> setText, Expression<Func<string?>> textExpression,
        string? inputCssClass = null, int? maxLength = null, bool allowUserInput = false)
    {
        editor.OpenComponent<CyvirenComboLookup>(0);
        if (maxLength != null)
        {
            editor.AddComponentParameter(1, "MaxLength", maxLength.Value);
        }
        // BindToText makes the combo read and write the item description instead of its id,
        // matching the string model fields passed in.
        editor.AddComponentParameter(2, "BindToText", true);
        editor.AddComponentParameter(3, "Data", lookups[lookupName]);
        if (allowUserInput)
        {
            editor.AddComponentParameter(4, "AllowUserInput", true);
        }
        editor.AddComponentParameter(5, "ReadOnly", !canEditPpd);
        if (inputCssClass != null)
        {
            editor.AddComponentParameter(6, "InputCssClass", inputCssClass);
        }
        editor.AddComponentParameter(7, "Text", text);
        editor.AddComponentParameter(8, "TextChanged", EventCallback.Factory.Create<string?>(this, setText));
        editor.AddComponentParameter(9, "TextExpression", textExpression);
        editor.CloseComponent();
    }

    /// <summary>
    /// The "maxlength" entry is added as a component parameter under that lowercase name, with the
    /// limit as a string.
    /// </summary>
    private void AddTextBox(RenderTreeBuilder editor, string maxLength, string? text, Action<string?> setText, Expression<Func<string?>> textExpression)
    {
        editor.OpenComponent<DxTextBox>(0);
        editor.AddComponentParameter(1, "maxlength", maxLength);
        editor.AddComponentParameter(2, "ReadOnly", !canEditPpd);
        editor.AddComponentParameter(3, "Text", text);
        editor.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string?>(this, setText));
        editor.AddComponentParameter(5, "TextExpression", textExpression);
        editor.CloseComponent();
    }

    /// <summary>
    /// All loading runs inside one ProcessingSvc call, and the order matters: the model must exist
    /// before the lookup request reads its ReadBy, and AcceptChanges runs after all data is loaded.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var systemPrefs = (await PrefRepo.Get(Code.Data.Prefs.PrefName.PatientImmunizationEdit)).Result;
            // Editing is allowed if the preference grants it or the record is new. A passed
            // model's IsNew decides; with no model, it counts as new only when no PpdId was given.
            // For example, with no model, PpdId 5 and the preference off, the dialog opens
            // read-only.
            canEditPpd = systemPrefs.GetBoolPref(Code.Data.Prefs.PrefName.PatientImmunizationEdit) || (PpdModel?.IsNew ?? PpdId is null);

            // A passed model takes priority over PpdId, and PatientId is used only when a
            // brand-new model is created.
            if (PpdModel is not null)
            {
                ppdModel = PpdModel;
            }
            else if (PpdId is not null)
            {
                var result = await PpdRepo.Get(PpdId!.Value);
                ppdModel = result.Result;
            }
            else
            {
                ppdModel = new PpdModel() { PatientId = PatientId };
            }

            // The User lookup request carries the model's current ReadBy value along with the
            // lookup name.
            var lookupResult = await LookupRepo.GetMany(
                LookupArg.Make(LookupName.ImmunizationReason),
                LookupArg.Make(LookupName.ImmunizationRoute),
                LookupArg.Make(LookupName.ImmunizationSite),
                LookupArg.Make(LookupName.ImmunizationManufacturer),
                LookupArg.Make(LookupName.User, ppdModel.ReadBy));
            lookups = lookupResult.Result;

            var defaultResult = await LookupRepo.FullModel<PPDDefaultModel>();
            defaultList = defaultResult.Result;
            // Called after every field and list is set, at the end of loading, so the Dirty check
            // behind ConfirmCancel starts from the loaded state.
            ppdModel?.AcceptChanges();

            // The test date input is found by the CSS class given to it in BuildPpdInfoGroup, so
            // that class and this name must stay the same.
            await FocusByClassName("test-date-input");
        });  
    }

    /// <summary>
    /// Clearing the test date also clears the test time; setting a date leaves any existing time as
    /// it is.
    /// </summary>
    private void TestDateChanged(DateTime? date)
    {
        ppdModel.TestDate = date;

        if (date == null)
        {
            ppdModel.TestTime = null;
        }
    }

    /// <summary>
    /// Clearing the result date clears the result time and returns early, so Read By keeps its
    /// value. Setting a date with Read By empty fills Read By with the current user's id; an
    /// existing reader is never replaced.
    /// </summary>
    private async Task ResultDateChanged(DateTime? date)
    {
        ppdModel.ResultDate = date;

        if (date == null)
        {
            ppdModel.ResultTime = null;
            return;
        }

        if (ppdModel.ReadBy == null)
        {
            var user = (await CurrentUserRepo.Get()).Result;
            ppdModel.ReadBy = user.Id;
        }
    }

    /// <summary>
    /// A null selection, such as when the combo is cleared, changes nothing in the model.
    /// </summary>
    private void PPDDefaultChanged(PPDDefaultModel? ppdDefault)
    {
        if (ppdDefault == null)
        {
            return;
        }

        // Each id is converted to its lookup description because these fields store text. A
        // template id missing from the loaded lookup sets the field to null, and a null template
        // id leaves the current value unchanged.
        if (ppdDefault.ImmunizationReasonId != null)
        {
            ppdModel.Reason = lookups[LookupName.ImmunizationReason].Find(x => x.Id == ppdDefault.ImmunizationReasonId)?.Description;
        }
        if (ppdDefault.ImmunizationRouteId != null)
        {
            ppdModel.Route = lookups[LookupName.ImmunizationRoute].Find(x => x.Id == ppdDefault.ImmunizationRouteId)?.Description;
        }
        if (ppdDefault.ImmunizationSiteId != null)
        {
            ppdModel.Site = lookups[LookupName.ImmunizationSite].Find(x => x.Id == ppdDefault.ImmunizationSiteId)?.Description;
        }
        // Unlike the three lookups above, these five fields are overwritten every time, even when
        // the template's value is null.
        ppdModel.Dose = ppdDefault.Dose;
        ppdModel.Units = ppdDefault.Units;
        ppdModel.Manufacturer = ppdDefault.Manufacturer;
        ppdModel.Lot = ppdDefault.Lot;
        ppdModel.ExpirationDate = ppdDefault.ExpirationDate;

        // Asks for a re-render so the editors show the values copied from the template.
        StateHasChanged();
    }


    /// <summary>
    /// Picks the save path by whether an Encounter was passed: the encounter path returns an
    /// EncounterModel and the stand-alone path returns a PpdModel, and either result goes to the
    /// chrome.
    /// </summary>
    private async Task OkClicked()
    {
        if (Encounter != null)
        {
            var addModel = new AddUpdatePpdModel(ppdModel);
            addModel.ImmTbInfoType = ImmTbInfoType.PPD;
            // On the encounter path the patient id comes from the encounter, and the PatientId
            // parameter is not used.
            addModel.PatientId = Encounter!.PatientId;
            addModel.EncounterNoteId = Encounter.EncounterNoteId;
            // The encounter note's row version is sent with the request so the repository can
            // match the save to that version of the note.
            addModel.EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion;
            addModel.IsResult = IsResult;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                RepoServiceResult<EncounterModel>? serviceResult;
                // A result entry is always added, even for an existing PPD, so only a non-result
                // edit of an existing record goes through the update call.
                if (ppdModel.IsNew || IsResult)
                {
                    // The Encounter parameter is a result done after the fact, an additional Immunization Treatment HX
                    // must be added. 
                    serviceResult = await PpdRepo.AddPpdFromEncounter(addModel);
                }
                else
                {
                    serviceResult = await PpdRepo.UpdatePpdFromEncounter(addModel);
                }

                // On failure or a null result, nothing is passed to the chrome and the dialog is
                // left as it is.
                if (serviceResult?.Success == true)
                {
                    await dlgRef?.Select(serviceResult.Result);
                }
            });
        }
        else
        {
            // Without an encounter, the patient must come from the PatientId parameter; a missing
            // value throws before any save is attempted.
            if (PatientId == null)
            {
                throw new ArgumentNullException(nameof(PatientId), "PatientId must be set when not using an Encounter.");
            }

            var addModel = new AddUpdateOffSitePpdModel(ppdModel);
            addModel.ImmTbInfoType = ImmTbInfoType.PPD;
            addModel.PatientId = PatientId;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                RepoServiceResult<PpdModel>? serviceResult;
                // The record's IsNew flag alone chooses add or update here; IsResult plays no part
                // on this path.
                if (ppdModel!.IsNew)
                {
                    serviceResult = await PpdRepo.AddPpd(addModel);
                }
                else
                {
                    serviceResult = await PpdRepo.UpdatePpd(addModel);
                }

                if (serviceResult?.Success == true)
                {
                    await dlgRef?.Select(serviceResult.Result);
                }
            });
        }
    }
}
