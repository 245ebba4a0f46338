/*
 * Shows a dialog that adds a new patient encounter or edits an existing one, and saves it through
 * the encounter repository. On first load it fetches preferences, divisions and lookup lists,
 * works out whether the user may edit, and only then builds an edit context; until that context
 * exists, only the style block renders. Each editor writes straight into the bound Encounter. A
 * few change handlers also fill in related fields: picking a type sets a default chart template,
 * picking a provider fills the provider of record, and picking a division recomputes whether
 * portal publishing can be toggled. OK sends either an update or an add, depending on IsEditing.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Organization;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Appointment;
using TorsaNia.UI.Pages.Patient.Plan;
using TorsaNia.UI.Shared.Dialogs;
using System.Linq.Expressions;
using Telerik.DataSource.Extensions;

namespace TorsaNia.UI.Pages.Patient.Encounter;

/// <summary>
/// The render tree is written by hand. Every sequence number is a fixed literal tied to its source
/// position, which Blazor's diffing needs. Keep them unique and unchanged when editing the tree.
/// </summary>
public class EncounterEditorDlg : DialogComponentBase
{
  [Inject]
  private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
  [Inject]
  private ICurrentUserRepo CurrentUserRepo { get; set; }
  [Inject]
  private IProviderViewRepo ProviderViewRepo { get; set; }
  [Inject]
  private IEncounterRepo EncRepo { get; set; }
  [Inject]
  private ICachedPrefRepo PrefRepo { get; set; }
  [Inject]
  private ICachedLookupRepo LookupRepo { get; set; }
  [Inject]
  private IDivisionRepo DivRepo { get; set; }
  /// <summary>
  /// Divisions offered in the Division combo, sorted by name. They come from the encounter's
  /// provider, or from the current user when there is no provider.
  /// </summary>
  private List<DivisionModel> divisions { get; set; } = new();
  private LookupsResult lookups { get; set; } = new();
  /// <summary>
  /// Two separate AccessibleProvider lookups, one per provider field, so each combo is seeded with
  /// its own current value.
  /// </summary>
  private LookupResult providerLookup { get; set; } = new();
  private LookupResult providerOfRecordLookup { get; set; } = new();

  /// <summary>
  /// Edited in place: every editor's change callback assigns directly to this model's properties,
  /// so the caller's instance carries the edits even before saving.
  /// </summary>
  [Parameter]
  public EncounterModel Encounter { get; set; }
  /// <summary>
  /// True means save with UpdateEncounter, lock the Division, Template and Appointment fields, and
  /// skip applying the type-based default template.
  /// </summary>
  [Parameter]
  public bool IsEditing { get; set; }
  /// <summary>
  /// When true, the user can edit regardless of the EncounterEdit access preference.
  /// </summary>
  [Parameter]
  public bool IgnoreEditPref { get; set; }
  /// <summary>
  /// This value, the status below and ReplaceNote are only passed on when adding; an update never
  /// sends them.
  /// </summary>
  [Parameter]
  public int? DradaRaRenewalTaskId { get; set; }
  [Parameter]
  public DradaraRenewalStatus? DradaRaRenewalStatus { get; set; }

  [Parameter]
  public string ReplaceNote { get; set; }

  /// <summary>
  /// Holds the EncounterEdit access flag, the portal flags and every per-type default chart
  /// template id, merged from four fetches in OnInitializedAsync.
  /// </summary>
  private PrefDictionary prefs { get; set; }
  /// <summary>
  /// Captured from the rendered chrome component; OkClicked uses it to hand back the saved result.
  /// </summary>
  private OkCancelChrome dlgRef;
  private bool canEditEncounter;
  /// <summary>
  /// Controls the Published to Portal checkbox and the Do Not Publish Reason box. Only
  /// DivisionChanged sets it, so it stays false until a division qualifies.
  /// </summary>
  private bool shouldEnablePublishToPortal;

  /// <summary>
  /// Stays null until OnInitializedAsync has finished loading, which keeps the form from rendering
  /// against empty lookups.
  /// </summary>
  private EditContext editContext { get; set; }

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    // Emitted on every render, even before loading finishes, so the date/length layout styles are
    // always present.
    builder.AddMarkupContent(0, "<style>\r\n    .date-group .length-caption {\r\n    max-width: min-content !important;\r\n    }\r\n\r\n    .length-field {\r\n    padding-left: 0 !important;\r\n    }\r\n</style>");

    // Before initialization ends, editContext is null, so only the style block renders.
    if (Encounter == null || editContext == null) return;

    builder.OpenComponent<OkCancelChrome>(1);
    builder.AddAttribute(2, "Description", Description);
    // Without edit rights, OK is disabled and every field below is read-only, except the portal
    // fields, which follow shouldEnablePublishToPortal.
    builder.AddAttribute(3, "EnableOkButton", canEditEncounter);
    // Asks for confirmation on cancel only when the encounter has unsaved changes; AcceptChanges
    // in OnInitializedAsync sets the baseline.
    builder.AddAttribute(4, "ConfirmCancel", Encounter.Dirty);
    builder.AddAttribute(5, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
    builder.AddAttribute(6, "ChildContent", (RenderFragment)(chromeBuilder =>
    {
      chromeBuilder.OpenComponent<EditForm>(7);
      chromeBuilder.AddAttribute(8, "EditContext", editContext);
      chromeBuilder.AddAttribute(9, "ChildContent", (RenderFragment<EditContext>)(formContext => formBuilder =>
      {
        formBuilder.OpenComponent<DataAnnotationsValidator>(10);
        formBuilder.CloseComponent();

        formBuilder.OpenComponent<DxFormLayout>(12);
        formBuilder.AddAttribute(13, "Data", Encounter);
        formBuilder.AddAttribute(14, "CssClass", DeviceDetectionSvc.IsIPad ? "mt-1 row-margin-0" : "mt-1");
        formBuilder.AddAttribute(15, "ItemCaptionAlignment", ItemCaptionAlignment.All);
        formBuilder.AddAttribute(16, "ChildContent", (RenderFragment)(layoutBuilder =>
        {
          layoutBuilder.OpenComponent<DxFormLayoutItem>(17);
          layoutBuilder.AddAttribute(18, "ColSpanSm", 12);
          layoutBuilder.AddAttribute(19, "Caption", "Type");
          layoutBuilder.AddAttribute(20, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
          {
            // The "type-combo" input class is how OnInitializedAsync finds this combo to select it
            // when adding a new encounter.
            itemBuilder.OpenComponent<CyvirenComboEnum<EncounterType?>>(21);
            itemBuilder.AddAttribute(22, "Value", Encounter.EncounterType);
            // Goes through EncounterTypeChanged rather than a plain assignment, so a type pick can
            // also change the chart template.
            itemBuilder.AddAttribute(23, "ValueChanged", EventCallback.Factory.Create<EncounterType?>(this, EncounterTypeChanged));
            itemBuilder.AddAttribute(24, "ValueExpression", (Expression<Func<EncounterType?>>)(() => Encounter.EncounterType));
            itemBuilder.AddAttribute(25, "ReadOnly", !canEditEncounter);
            itemBuilder.AddAttribute(26, "InputCssClass", "type-combo");
            itemBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();

          layoutBuilder.OpenComponent<DxFormLayoutGroup>(28);
          layoutBuilder.AddAttribute(29, "ColSpanSm", 12);
          layoutBuilder.AddAttribute(30, "Decoration", FormLayoutGroupDecoration.None);
          layoutBuilder.AddAttribute(31, "CssClass", "date-group cyviren-layout-no-padding p-0");
          layoutBuilder.AddAttribute(32, "ChildContent", (RenderFragment)(groupBuilder =>
          {
            groupBuilder.OpenComponent<DxFormLayoutItem>(33);
            groupBuilder.AddAttribute(34, "ColSpanSm", 9);
            groupBuilder.AddAttribute(35, "Caption", "Date");
            groupBuilder.AddAttribute(36, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
            {
              itemBuilder.OpenComponent<CyvirenDateTimeEdit>(37);
              itemBuilder.AddAttribute(38, "ReadOnly", !canEditEncounter);
              itemBuilder.AddAttribute(39, "DateTime", Encounter.EncounterDate);
              itemBuilder.AddAttribute(40, "DateTimeChanged", EventCallback.Factory.Create<DateTime?>(this, v => Encounter.EncounterDate = v));
              itemBuilder.AddAttribute(41, "DateTimeExpression", (Expression<Func<DateTime?>>)(() => Encounter.EncounterDate));
              itemBuilder.CloseComponent();
            }));
            groupBuilder.CloseComponent();

            groupBuilder.OpenComponent<DxFormLayoutItem>(43);
            groupBuilder.AddAttribute(44, "ColSpanSm", 3);
            groupBuilder.AddAttribute(45, "Caption", "Length");
            groupBuilder.AddAttribute(46, "CssClass", "length-field");
            groupBuilder.AddAttribute(47, "CaptionCssClass", "length-caption");
            groupBuilder.AddAttribute(48, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
            {
              itemBuilder.OpenComponent<DxSpinEdit<int?>>(49);
              itemBuilder.AddAttribute(50, "MinValue", (int?)0);
              // The spin editor limits length to 0 through 999999999; null stays allowed because
              // the type is int?.
              itemBuilder.AddAttribute(51, "MaxValue", (int?)999999999);
              itemBuilder.AddAttribute(52, "ReadOnly", !canEditEncounter);
              itemBuilder.AddAttribute(53, "Value", Encounter.EncounterLength);
              itemBuilder.AddAttribute(54, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => Encounter.EncounterLength = v));
              itemBuilder.AddAttribute(55, "ValueExpression", (Expression<Func<int?>>)(() => Encounter.EncounterLength));
              itemBuilder.CloseComponent();
            }));
            groupBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();

          layoutBuilder.OpenComponent<DxFormLayoutItem>(57);
          layoutBuilder.AddAttribute(58, "ColSpanSm", 12);
          layoutBuilder.AddAttribute(59, "Caption", "Primary Provider");
          layoutBuilder.AddAttribute(60, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
          {
            itemBuilder.OpenComponent<CyvirenComboLookup>(61);
            itemBuilder.AddAttribute(62, "Data", providerLookup);
            itemBuilder.AddAttribute(63, "Value", Encounter.ProviderId);
            // ProviderChanged also overwrites Provider of Record with the chosen provider's
            // default, so that field follows this one unless changed afterwards.
            itemBuilder.AddAttribute(64, "ValueChanged", EventCallback.Factory.Create<int?>(this, ProviderChanged));
            itemBuilder.AddAttribute(65, "ValueExpression", (Expression<Func<int?>>)(() => Encounter.ProviderId));
            itemBuilder.AddAttribute(66, "ReadOnly", !canEditEncounter);
            itemBuilder.AddAttribute(67, "InputCssClass", "provider-combo");
            itemBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();

          layoutBuilder.OpenComponent<DxFormLayoutItem>(69);
          layoutBuilder.AddAttribute(70, "ColSpanSm", 12);
          layoutBuilder.AddAttribute(71, "Caption", "Provider of Record");
          layoutBuilder.AddAttribute(72, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
          {
            itemBuilder.OpenComponent<CyvirenComboLookup>(73);
            itemBuilder.AddAttribute(74, "Data", providerOfRecordLookup);
            itemBuilder.AddAttribute(75, "ReadOnly", !canEditEncounter);
            itemBuilder.AddAttribute(76, "Value", Encounter.ProviderOfRecordId);
            itemBuilder.AddAttribute(77, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => Encounter.ProviderOfRecordId = v));
            itemBuilder.AddAttribute(78, "ValueExpression", (Expression<Func<int?>>)(() => Encounter.ProviderOfRecordId));
            itemBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();

          layoutBuilder.OpenComponent<DxFormLayoutItem>(80);
          layoutBuilder.AddAttribute(81, "ColSpanSm", 12);
          layoutBuilder.AddAttribute(82, "Caption", "Division");
          layoutBuilder.AddAttribute(83, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
          {
            itemBuilder.OpenComponent<DxComboBox<DivisionModel, int?>>(84);
            itemBuilder.AddAttribute(85, "Data", divisions);
            itemBuilder.AddAttribute(86, "ValueFieldName", "DivisionId");
            itemBuilder.AddAttribute(87, "TextFieldName", "Name");
            itemBuilder.AddAttribute(88, "DropDownTriggerMode", DropDownTriggerMode.Input);
            itemBuilder.AddAttribute(89, "SearchMode", ListSearchMode.AutoSearch);
            // Division, Template and Appointment are fixed once the encounter exists, so these
            // three are read-only whenever IsEditing is true.
            itemBuilder.AddAttribute(90, "ReadOnly", !canEditEncounter || IsEditing);
            itemBuilder.AddAttribute(91, "Value", Encounter.DivisionId);
            itemBuilder.AddAttribute(92, "ValueChanged", EventCallback.Factory.Create<int?>(this, async v =>
            {
              // The id is assigned before DivisionChanged runs, because that method reads
              // Encounter.DivisionId to fetch the division's portal preference.
              Encounter.DivisionId = v;
              await DivisionChanged();
            }));
            itemBuilder.AddAttribute(93, "ValueExpression", (Expression<Func<int?>>)(() => Encounter.DivisionId));
            itemBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();

          layoutBuilder.OpenComponent<DxFormLayoutItem>(95);
          layoutBuilder.AddAttribute(96, "ColSpanSm", 12);
          layoutBuilder.AddAttribute(97, "Caption", "Template");
          layoutBuilder.AddAttribute(98, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
          {
            itemBuilder.OpenComponent<CyvirenComboLookup>(99);
            // Lookups are indexed by name; these keys were requested in OnInitializedAsync before
            // editContext was created, so they are loaded by the time this renders.
            itemBuilder.AddAttribute(100, "Data", lookups[LookupName.ChartTemplate]);
            itemBuilder.AddAttribute(101, "ReadOnly", !canEditEncounter || IsEditing);
            itemBuilder.AddAttribute(102, "Value", Encounter.ChartTemplateId);
            itemBuilder.AddAttribute(103, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => Encounter.ChartTemplateId = v));
            itemBuilder.AddAttribute(104, "ValueExpression", (Expression<Func<int?>>)(() => Encounter.ChartTemplateId));
            itemBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();

          layoutBuilder.OpenComponent<DxFormLayoutItem>(106);
          layoutBuilder.AddAttribute(107, "ColSpanSm", 12);
          layoutBuilder.AddAttribute(108, "Caption", "Appointment");
          layoutBuilder.AddAttribute(109, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
          {
            itemBuilder.OpenComponent<PatientAppointmentFinderControl>(110);
            itemBuilder.AddAttribute(111, "PatientId", Encounter.PatientId);
            itemBuilder.AddAttribute(112, "ReadOnly", !canEditEncounter || IsEditing);
            itemBuilder.AddAttribute(113, "AppointmentId", Encounter.AppointmentId);
            itemBuilder.AddAttribute(114, "AppointmentIdChanged", EventCallback.Factory.Create<int?>(this, v => Encounter.AppointmentId = v));
            itemBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();

          layoutBuilder.OpenComponent<DxFormLayoutItem>(116);
          layoutBuilder.AddAttribute(117, "ColSpanSm", 12);
          layoutBuilder.AddAttribute(118, "Caption", "Reasons");
          layoutBuilder.AddAttribute(119, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
          {
            itemBuilder.OpenComponent<CyvirenComboLookup>(120);
            itemBuilder.AddAttribute(121, "Data", lookups[LookupName.ReasonForAppointment]);
            // This combo has no Value or Text binding of its own. Each pick is appended to
            // ReasonForEncounter by ReasonsTextChanged, and the memo below shows and edits the
            // combined text.
            itemBuilder.AddAttribute(122, "TextChanged", EventCallback.Factory.Create<string>(this, ReasonsTextChanged));
            itemBuilder.AddAttribute(123, "TextExpression", (Expression<Func<string>>)(() => Encounter.ReasonForEncounter));
            itemBuilder.AddAttribute(124, "BindToText", true);
            itemBuilder.AddAttribute(125, "ReadOnly", !canEditEncounter);
            itemBuilder.CloseComponent();

            itemBuilder.OpenComponent<CyvirenMemo>(127);
            itemBuilder.AddAttribute(128, "ReadOnly", !canEditEncounter);
            itemBuilder.AddAttribute(129, "CssClass", "mt-2");
            itemBuilder.AddAttribute(130, "Text", Encounter.ReasonForEncounter);
            itemBuilder.AddAttribute(131, "TextChanged", EventCallback.Factory.Create<string>(this, v => Encounter.ReasonForEncounter = v));
            itemBuilder.AddAttribute(132, "TextExpression", (Expression<Func<string>>)(() => Encounter.ReasonForEncounter));
            itemBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();

          layoutBuilder.OpenComponent<DxFormLayoutItem>(134);
          layoutBuilder.AddAttribute(135, "ColSpanSm", 12);
          layoutBuilder.AddAttribute(136, "Caption", "Plan");
          layoutBuilder.AddAttribute(137, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
          {
            itemBuilder.OpenComponent<PatientPlanFinderControl>(138);
            itemBuilder.AddAttribute(139, "PatientId", Encounter.PatientId);
            itemBuilder.AddAttribute(140, "ReadOnly", !canEditEncounter);
            itemBuilder.AddAttribute(141, "PatientPlanId", Encounter.PatientPlanId);
            itemBuilder.AddAttribute(142, "PatientPlanIdChanged", EventCallback.Factory.Create<int?>(this, v => Encounter.PatientPlanId = v));
            itemBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();

          layoutBuilder.OpenComponent<DxFormLayoutItem>(144);
          layoutBuilder.AddAttribute(145, "ColSpanSm", 4);
          layoutBuilder.AddAttribute(146, "Caption", "Active");
          layoutBuilder.AddAttribute(147, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
          {
            itemBuilder.OpenComponent<DxCheckBox<bool?>>(148);
            itemBuilder.AddAttribute(149, "AllowIndeterminateStateByClick", false);
            itemBuilder.AddAttribute(150, "CssClass", "checkbox");
            // Active uses Enabled rather than ReadOnly, but it follows the same edit-rights rule
            // as the other fields.
            itemBuilder.AddAttribute(151, "Enabled", canEditEncounter);
            itemBuilder.AddAttribute(152, "Checked", Encounter.Active);
            itemBuilder.AddAttribute(153, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, v => Encounter.Active = v));
            itemBuilder.AddAttribute(154, "CheckedExpression", (Expression<Func<bool?>>)(() => Encounter.Active));
            itemBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();

          layoutBuilder.OpenComponent<DxFormLayoutItem>(156);
          layoutBuilder.AddAttribute(157, "ColSpanSm", 12);
          layoutBuilder.AddAttribute(158, "Caption", "Tag");
          layoutBuilder.AddAttribute(159, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
          {
            itemBuilder.OpenComponent<CyvirenComboLookup>(160);
            itemBuilder.AddAttribute(161, "MaxLength", 40);
            itemBuilder.AddAttribute(162, "Data", lookups[LookupName.EncounterTag]);
            itemBuilder.AddAttribute(163, "ReadOnly", !canEditEncounter);
            itemBuilder.AddAttribute(164, "Value", Encounter.EncounterTagId);
            itemBuilder.AddAttribute(165, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => Encounter.EncounterTagId = v));
            itemBuilder.AddAttribute(166, "ValueExpression", (Expression<Func<int?>>)(() => Encounter.EncounterTagId));
            itemBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();

          layoutBuilder.OpenComponent<DxFormLayoutItem>(168);
          layoutBuilder.AddAttribute(169, "ColSpanSm", 12);
          layoutBuilder.AddAttribute(170, "Caption", "Published to Portal");
          layoutBuilder.AddAttribute(171, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
          {
            itemBuilder.OpenComponent<DxCheckBox<bool?>>(172);
            itemBuilder.AddAttribute(173, "AllowIndeterminateStateByClick", false);
            itemBuilder.AddAttribute(174, "CssClass", "checkbox");
            // Enabled by the portal flag alone, not by canEditEncounter. In practice
            // DivisionChanged only sets the flag when the user has EncounterEdit access.
            itemBuilder.AddAttribute(175, "Enabled", shouldEnablePublishToPortal);
            itemBuilder.AddAttribute(176, "Checked", Encounter.PublishedToPortal);
            itemBuilder.AddAttribute(177, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, v => Encounter.PublishedToPortal = v));
            itemBuilder.AddAttribute(178, "CheckedExpression", (Expression<Func<bool?>>)(() => Encounter.PublishedToPortal));
            itemBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();

          layoutBuilder.OpenComponent<DxFormLayoutItem>(180);
          layoutBuilder.AddAttribute(181, "ColSpanSm", 12);
          layoutBuilder.AddAttribute(182, "Caption", "Do Not Publish Reason");
          layoutBuilder.AddAttribute(183, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
          {
            itemBuilder.OpenComponent<CyvirenTextBox>(184);
            // Read-only when publishing is disabled or the encounter is already published. For
            // example, enabled with PublishedToPortal null counts as unpublished, so the box is
            // editable; ticking Published makes it read-only.
            itemBuilder.AddAttribute(185, "ReadOnly", !shouldEnablePublishToPortal || (Encounter?.PublishedToPortal ?? false));
            itemBuilder.AddAttribute(186, "Text", Encounter.DoNotPublishReason);
            itemBuilder.AddAttribute(187, "TextChanged", EventCallback.Factory.Create<string>(this, v => Encounter.DoNotPublishReason = v));
            itemBuilder.AddAttribute(188, "TextExpression", (Expression<Func<string>>)(() => Encounter.DoNotPublishReason));
            itemBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();

          layoutBuilder.OpenComponent<DxFormLayoutItem>(190);
          layoutBuilder.AddAttribute(191, "ColSpanMd", 12);
          layoutBuilder.AddAttribute(192, "Caption", "Note");
          layoutBuilder.AddAttribute(193, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
          {
            itemBuilder.OpenComponent<CyvirenMemo>(194);
            itemBuilder.AddAttribute(195, "Rows", 4);
            itemBuilder.AddAttribute(196, "ReadOnly", !canEditEncounter);
            itemBuilder.AddAttribute(197, "Text", Encounter.Note);
            itemBuilder.AddAttribute(198, "TextChanged", EventCallback.Factory.Create<string>(this, v => Encounter.Note = v));
            itemBuilder.AddAttribute(199, "TextExpression", (Expression<Func<string>>)(() => Encounter.Note));
            itemBuilder.CloseComponent();
          }));
          layoutBuilder.CloseComponent();
        }));
        formBuilder.CloseComponent();
      }));
      chromeBuilder.CloseComponent();
    }));
    // Captures the chrome instance after it renders; dlgRef is null until then.
    builder.AddComponentReferenceCapture(200, r => dlgRef = (OkCancelChrome)r);
    builder.CloseComponent();
  }

  protected override async Task OnInitializedAsync()
  {
    // All loading runs inside ProcessingSvc.ShowAndInvoke, and editContext is only created after
    // this call returns.
    await ProcessingSvc.ShowAndInvoke(async () =>
    {
      // Preferences are fetched in four GetMany batches and merged into the first result, so
      // GetIntPref and GetAccessPref find every key in one dictionary.
      prefs = (await PrefRepo.GetMany(PrefName.EncounterEdit, PrefName.DefaultApptChartTemplate, PrefName.DefaultLabChartTemplate, PrefName.EnableChartNoteWebPortal, PrefName.EnableEncounterSummaryWebPortal)).Result;
      var temp = await PrefRepo.GetMany(PrefName.DefaultRenewalChartTemplate, PrefName.DefaultRadChartTemplate, PrefName.DefaultPharmacyChartTemplate);
      var temp1 = await PrefRepo.GetMany(PrefName.DefaultTelephoneChartTemplate, PrefName.DefaultOtherChartTemplate, PrefName.DefaultReferralChartTemplate);
      var temp2 = await PrefRepo.GetMany(PrefName.DefaultImmChartTemplate, PrefName.DefaultEncounterSummaryChartTemplate, PrefName.DefaultSportsMedicineChartTemplate);
      prefs.AddRange(temp.Result);
      prefs.AddRange(temp1.Result);
      prefs.AddRange(temp2.Result);
      // Computed once at load, so a later preference change has no effect while this dialog is
      // open.
      canEditEncounter = IgnoreEditPref || prefs.GetAccessPref(PrefName.EncounterEdit);

      // The division list depends on the encounter's provider when one is set, otherwise on the
      // current user's DravivelUserId. Changing the provider later does not reload it.
      if (Encounter.ProviderId is not null)
      {
        var divisionsRes = await DivRepo.ForProvider((int)Encounter.ProviderId);
        divisions = divisionsRes.Result.OrderBy(x => x.Name).ToList();
      }
      else
      {
        var userRes = await CurrentUserRepo.GetFullModel();
        var divisionsRes = await DivRepo.ForProvider((int)userRes.Result.DravivelUserId);
        divisions = divisionsRes.Result.OrderBy(x => x.Name).ToList();
      }

      // Each lookup is requested together with the encounter's current value for that field.
      var lookupRes = await LookupRepo.GetMany(
        LookupArg.Make(LookupName.Division, Encounter?.DivisionId),
        LookupArg.Make(LookupName.ChartTemplate, Encounter?.ChartTemplateId),
        LookupArg.Make(LookupName.ReasonForAppointment, Encounter?.ReasonForEncounter),
        LookupArg.Make(LookupName.Plan, Encounter?.PatientPlanId),
        LookupArg.Make(LookupName.EncounterTag, Encounter?.EncounterTagId)
      );

      lookups = lookupRes.Result;
      // Two separate calls, so each provider combo gets a list built around its own current id.
      var providerLookupRes = await LookupRepo.Get(LookupArg.Make(LookupName.AccessibleProvider, Encounter?.ProviderId));
      providerLookup = providerLookupRes.Result;
      providerLookupRes = await LookupRepo.Get(LookupArg.Make(LookupName.AccessibleProvider, Encounter?.ProviderOfRecordId));
      providerOfRecordLookup = providerLookupRes.Result;
    });

    // Moves selection to a different first field: provider when editing, type when adding.
    if (IsEditing)
    {
      await SelectByClassName("provider-combo");
    }
    else
    {
      await SelectByClassName("type-combo");
    }

    // Applies the type's default chart template at open for new encounters. editContext is still
    // null here, so the Validate call inside does nothing.
    if (Encounter?.EncounterType != null)
    {
      EncounterTypeChanged(Encounter.EncounterType);
    }

    // Runs after the default template is applied, so that value counts as part of the starting
    // state and does not trigger the cancel confirmation on its own.
    Encounter?.AcceptChanges();

    if (Encounter != null)
    {
      editContext = new EditContext(Encounter);
    }

    // Computes the initial portal flag from the encounter's existing division.
    await DivisionChanged();
  }

  /// <summary>
  /// Sets the type and, for new encounters only, replaces ChartTemplateId with the preference
  /// default for that type. For example, choosing Laboratory stores the DefaultLabChartTemplate
  /// value. A type missing from the switch throws ArgumentOutOfRangeException. Clearing the type
  /// leaves the template as it was.
  /// </summary>
  private void EncounterTypeChanged(EncounterType? type)
  {
    Encounter.EncounterType = type;

    if (type is not null && prefs != null && !IsEditing)
    {
      var chartTempId = type switch
      {
        EncounterType.Appointment => prefs.GetIntPref(PrefName.DefaultApptChartTemplate),
        EncounterType.Laboratory => prefs.GetIntPref(PrefName.DefaultLabChartTemplate),
        EncounterType.MedicationRenewal => prefs.GetIntPref(PrefName.DefaultRenewalChartTemplate),
        EncounterType.Radiology => prefs.GetIntPref(PrefName.DefaultRadChartTemplate),
        EncounterType.Pharmacy => prefs.GetIntPref(PrefName.DefaultPharmacyChartTemplate),
        EncounterType.Telephone => prefs.GetIntPref(PrefName.DefaultTelephoneChartTemplate),
        EncounterType.Other => prefs.GetIntPref(PrefName.DefaultOtherChartTemplate),
        EncounterType.Referral => prefs.GetIntPref(PrefName.DefaultReferralChartTemplate),
        EncounterType.Immunization => prefs.GetIntPref(PrefName.DefaultImmChartTemplate),
        EncounterType.EncounterSummary => prefs.GetIntPref(PrefName.DefaultEncounterSummaryChartTemplate),
        EncounterType.SportsMedicine => prefs.GetIntPref(PrefName.DefaultSportsMedicineChartTemplate),
        _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
      };
      Encounter.ChartTemplateId = chartTempId;
    }

    // Re-validates the whole form so messages tied to type or template update right away; this
    // does nothing before editContext exists.
    editContext?.Validate();
  }

  /// <summary>
  /// Appends the picked reason to the free-text reasons, separated by a comma. For example, "Cough"
  /// plus a pick of "Fever" gives "Cough, Fever", and picking "Cough" again changes nothing. The
  /// check is a substring Contains, so a pick already present anywhere in the text is skipped.
  /// Blank picks are ignored.
  /// </summary>
  private void ReasonsTextChanged(string v)
  {
    if (string.IsNullOrWhiteSpace(v)) return;

    if (string.IsNullOrWhiteSpace(Encounter.ReasonForEncounter) || !Encounter.ReasonForEncounter.Contains(v))
    {
      Encounter.ReasonForEncounter += string.IsNullOrWhiteSpace(Encounter.ReasonForEncounter) ? v : $", {v}";
    }
  }

  /// <summary>
  /// Stores the new provider, then loads that provider's view and copies its ProviderOfRecordId
  /// into the encounter. Clearing the provider leaves Provider of Record as it was.
  /// </summary>
  private async Task ProviderChanged(int? id)
  {
    Encounter.ProviderId = id;
    if (id.HasValue)
    {
      await ProcessingSvc.ShowAndInvoke(async () =>
        {
          var providerRes = await ProviderViewRepo.Get(id.Value);
          Encounter.ProviderOfRecordId = providerRes.Result.ProviderOfRecordId;
        }
      );
    }
  }

  /// <summary>
  /// Recomputes shouldEnablePublishToPortal only when a division is set, the user has EncounterEdit
  /// access and the division preference request succeeds. Any one of the division's
  /// EnableWebEncounterSummaryReport or the two global portal preferences turns it on. In every
  /// other case the previous value stays.
  /// </summary>
  private async Task DivisionChanged()
  {
    if (Encounter?.DivisionId != null && prefs.GetAccessPref(PrefName.EncounterEdit))
    {
      var res = await PrefRepo.Get(PrefName.EnableWebEncounterSummaryReport, Encounter.DivisionId.Value);
      if (res.Success)
      {
        shouldEnablePublishToPortal = res.Result.GetBoolPref(PrefName.EnableWebEncounterSummaryReport) || prefs.GetAccessPref(PrefName.EnableChartNoteWebPortal) || prefs.GetAccessPref(PrefName.EnableEncounterSummaryWebPortal);
      }
    }
  }

  /// <summary>
  /// Adds or updates depending on IsEditing. Only a successful result is passed to the chrome's
  /// Select; on failure or a null result, nothing is handed back.
  /// </summary>
  private async Task OkClicked()
  {
    RepoServiceResult<EncounterModel> updateRes = null;
    await ProcessingSvc.ShowAndInvoke(async () =>
    {
      // The add path also carries the DradaRa renewal task id and status and ReplaceNote; the
      // update path sends only the encounter.
      updateRes = IsEditing
        ? await EncRepo.UpdateEncounter(new UpdateEncounterModel(Encounter))
        : await EncRepo.AddEncounter(new AddEncounterModel(Encounter, DradaRaRenewalTaskId, DradaRaRenewalStatus, ReplaceNote));

      if (updateRes?.Success ?? false)
      {
        await dlgRef?.Select(updateRes);
      }
    });
  }
}
