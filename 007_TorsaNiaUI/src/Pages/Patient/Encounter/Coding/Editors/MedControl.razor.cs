/*
 * Renders a medication editor: a form grid bound directly to the Medication model on the left, and
 * a drug utilization review viewer on the right. The first time parameters arrive with a
 * Medication, OnParametersSetAsync loads the lookups, preferences, lot allocations, DUR data,
 * credential settings, interface details and compound message. Only then does it create the
 * EditContext that lets the form render, and subscribe to the model's PropertyChanged. Edits write
 * straight into Medication. The PropertyChanged handler relays every change through
 * MedicationChanged, and it recomputes controlled-substance and credential state when the outside
 * pharmacy changes. Save sends new medications through allocation confirmation, a DUR reason
 * check, a summary check and a post, and sends existing ones through an update. Dispose detaches
 * the handler.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Interfaces;
using TorsaNia.UI.Code.Data.Inventory;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Medication.Dur;
using TorsaNia.UI.Code.Data.Medication.Monograph;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Prefs.Enums;
using TorsaNia.UI.Code.Medication;
using TorsaNia.UI.Code.Monograph;
using TorsaNia.UI.Code.User;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Pages.Patient.Medication;
using TorsaNia.UI.Pages.Patient.Medication.Dur;
using TorsaNia.UI.Pages.Patient.Medication.Outside;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;

/// <summary>
/// Implements IDisposable so that the PropertyChanged subscription added at the end of
/// initialization can be removed when the component goes away.
/// </summary>
[Layout(typeof(PatientWorkPlace))]
public class MedControl : PatientWorkPlaceComponentBase, IDisposable
{
	[Inject] private MedicationHelperSvc MedicationHelperSvc { get; set; }
	[Inject] private IMedSummarySvc MedSummarySvc { get; set; }
	[Inject] private IPinHelperSvc PinHelperSvc { get; set; }
	/// <summary>
	/// Read only during initialization, and only for local-inventory medications that have a
	/// ClinicalCodeId.
	/// </summary>
	[Inject] private ILotAllocationRepo LotAllocationRepo { get; set; }
	[Inject] private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
	[Inject] private IProviderViewRepo ProviderRepo { get; set; }
	/// <summary>
	/// Supplies the three preferences that drive canEdit, the credential prompt and AllocationPref.
	/// </summary>
	[Inject] private ICachedPrefRepo PrefRepo { get; set; }
	[Inject] private IMonographSvc MonoSvc { get; set; }
	[Inject] private IDialogSvc DlgSvc { get; set; }
	[Inject] private IMessageSvc MsgSvc { get; set; }
	/// <summary>
	/// Provides the unit names for the Units combo, and the UnspecifiedName that InterfaceChanged
	/// exempts from clearing.
	/// </summary>
	[Inject] private QuantityUnitCrossReferenceSvc UnitSvc { get; set; }
	[Inject] private ILocalInventoryMedCodeRepo LocalInvMedRepo { get; set; }
	[Inject] private IInterfaceRepo InterfaceRepo { get; set; }
	[Inject] private IDurRepo DurRepo { get; set; }
	[Inject] private ICachedLookupRepo LookupRepo { get; set; }
	[Inject] private IMedicationRepo MedRepo { get; set; }
	[Inject] private NavigationManager NavMgr { get; set; }
	[Inject] private IMedicationFinderViewRepo MedFinderRepo { get; set; }

	/// <summary>
	/// Edited in place, because every input's change callback assigns straight to its properties.
	/// Initialization runs once, for the first non-null instance received, and the form is not
	/// rendered until that instance has been loaded.
	/// </summary>
	[Parameter] public MedicationModel Medication { get; set; }
	/// <summary>
	/// Raised with the same Medication instance by the PropertyChanged handler and by
	/// ProviderChanged. The handler does not await it.
	/// </summary>
	[Parameter] public EventCallback<MedicationModel> MedicationChanged { get; set; }
	/// <summary>
	/// Raised only after a successful post or update, with the EncounterModel that the repository
	/// returned.
	/// </summary>
	[Parameter] public EventCallback<EncounterModel> MedSaved { get; set; }
	/// <summary>
	/// StandAlone shows the Save button, and it makes a new local-inventory medication request a
	/// new encounter. Encounter mode passes the encounter note id and row version on a post.
	/// </summary>
	[Parameter] public MedControlMode Mode { get; set; }
	/// <summary>
	/// Supplies the note id and row version for posts and updates. IsSigReadOnly also compares its
	/// EncounterId with the medication's.
	/// </summary>
	[Parameter] public EncounterModel Encounter { get; set; }
	/// <summary>
	/// Copied onto the AddMedModel for new medications only.
	/// </summary>
	[Parameter] public string RxNumber { get; set; }
	/// <summary>
	/// When set, the allocation grid and the allocate-later option are hidden. HandleAllocations
	/// then assigns the whole quantity to this single lot and marks the medication as dispensed.
	/// </summary>
	[Parameter] public int? LiLotId { get; set; }
	/// <summary>
	/// Read only by Update, to decide whether encounter note identifiers go with the update model.
	/// </summary>
	[Parameter] public bool UpdateEncounterNote { get; set; }
	/// <summary>
	/// When true, SaveNew always asks for a new encounter and flags the add as a renewal.
	/// </summary>
	[Parameter] public bool IsRenewal { get; set; }
	[Parameter] public string ActionGuid { get; set; }
	/// <summary>
	/// Passed through on a post. When it has a value, the outside pharmacy picker is also
	/// read-only.
	/// </summary>
	[Parameter] public int? DradaraRenewalId { get; set; }

	/// <summary>
	/// Stays null until the initialization load completes. BuildRenderTree skips the whole form
	/// while it is null.
	/// </summary>
	private EditContext editContext { get; set; }
	private LookupResult usersLookup { get; set; }
	private LookupResult providersLookup { get; set; }
	private LookupResult unitsLookup { get; set; }
	private List<DradaRaRegistrationViewModel> dradaraLookup { get; set; }
	/// <summary>
	/// Loaded once during initialization. It feeds DurViewer and ShowDur, and SaveNew copies its
	/// DurContents onto the post.
	/// </summary>
	private DrugUtilizationReviewModel durModel { get; set; }
	/// <summary>
	/// Holds what the user types into the credential input. It is sent on new medications only.
	/// </summary>
	private string Credential { get; set; }
	private string CredentialLabel { get; set; }
	/// <summary>
	/// Computed by SetupCredentialDetails. It controls whether the credential input row is
	/// rendered.
	/// </summary>
	private bool showCredential;
	private bool showPinSetup;
	/// <summary>
	/// Guards the one-time load in OnParametersSetAsync against later parameter sets.
	/// </summary>
	private bool initialized = false;
	/// <summary>
	/// Null until the initialization load assigns it. AllocationPref dereferences it, so anything
	/// that reads AllocationPref must run after the load; the form is not built before then.
	/// </summary>
	private PrefDictionary prefs;
	/// <summary>
	/// Toggled by the "Show Sigs list" button. It also widens the outside pharmacy cell to
	/// g-col-4-span-2 while open.
	/// </summary>
	private bool showSigsDropdown = false;
	/// <summary>
	/// Set by InterfaceChanged from the repository's CheckIsDradara result. It gates the SPI Number
	/// dropdown and the unit clearing rule.
	/// </summary>
	private bool isDradaRa = false;
	private string interfaceMessage = "";
	/// <summary>
	/// The same list instance is passed to LotAllocations, read back by ConfirmAllocations, and
	/// posted by HandleAllocations. It stays empty unless a local-inventory medication has a
	/// ClinicalCodeId.
	/// </summary>
	private List<LotAllocationModel> allocations { get; set; } = [];
	/// <summary>
	/// True for any new medication. For an existing medication it comes from the MedicationEdit
	/// preference.
	/// </summary>
	private bool canEdit = false;
	private string compoundMessage = "";
	private bool ShowEffectiveDate => !Medication.IsLocalInventory;
	/// <summary>
	/// False when Medication is null, because null == false is false. Only an existing, non-new
	/// medication counts as update mode.
	/// </summary>
	private bool UpdateMode => Medication?.IsNew == false;
	/// <summary>
	/// Example: RequiresConfirmation true on a new medication shows the DUR reason box instead of
	/// the status row, and SaveNew then refuses to post with a blank reason. A null durModel counts
	/// as false.
	/// </summary>
	private bool ShowDur => (durModel?.RequiresConfirmation ?? false) && !UpdateMode;

	/// <summary>
	/// Example: a new LocalInventory medication with no LiLotId and a preference of Optional or
	/// Always shows the grid. A null preference also passes, because null != Never.
	/// </summary>
	private bool ShowAllocations =>
		Medication?.MedicationType == MedicationType.LocalInventory
		&& Medication.IsNew
		&& !LiLotId.HasValue
		&& AllocationPref != LotAllocationShowPreference.Never;

	/// <summary>
	/// Allocate-later is offered only when no lot was preselected and the preference is exactly
	/// Optional.
	/// </summary>
	private bool AllowAllocateLater => !LiLotId.HasValue && AllocationPref == LotAllocationShowPreference.Optional;
	private bool AllocateLater { get; set; }

	/// <summary>
	/// Nullable: the enum preference can be absent, and callers compare it with == and !=, so null
	/// matches neither Never nor Always.
	/// </summary>
	public LotAllocationShowPreference? AllocationPref =>
		prefs.GetEnumPref<LotAllocationShowPreference>(PrefName.LotAllocationPopup);

	private bool IsLocalOrHasInterface => Medication.IsLocalInventory || Medication.InterfaceId.HasValue;
	/// <summary>
	/// True hides the suggested-sig side panel and switches the grid from grid-5-col to grid-4-col.
	/// </summary>
	private bool HideSigColumn => IsSigReadOnly || (Medication.Custom ?? false) || (UpdateMode && IsLocalOrHasInterface);
	/// <summary>
	/// The sig can be edited only when both the medication and the user allow editing, and the
	/// medication belongs to the current encounter. With a null Encounter, the comparison is
	/// against null, so the sig is read-only unless EncounterId is also null.
	/// </summary>
	private bool IsSigReadOnly => !(Medication.CanEdit && canEdit) || Medication.EncounterId != Encounter?.EncounterId;

	/// <summary>
	/// The sequence numbers are fixed literals that Blazor's diffing relies on, so each must stay
	/// unique and constant for its position. The outer layout uses 0–11 and 496–506, leaving 12–494
	/// for BuildForm.
	/// </summary>
	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenElement(0, "div");
		builder.AddAttribute(1, "class", "row h-100");

		builder.OpenElement(3, "div");
		builder.AddAttribute(4, "class", "col-xl-8 mb-2");
		builder.AddAttribute(5, "style", "height: fit-content");
		builder.OpenComponent<SectionTitle>(7);
		builder.AddAttribute(8, "Title", "Medication Information");
		builder.CloseComponent();
		// Holding the form back until editContext exists means no editor renders against lookups,
		// preferences or durModel that are still null.
		if (editContext != null)
		{
			builder.OpenComponent<EditForm>(9);
			builder.AddAttribute(10, "EditContext", editContext);
			// The lambda ignores the form context and returns BuildForm as the RenderFragment.
			// Bindings therefore go through the component's own Medication, not the context's
			// model.
			builder.AddAttribute(11, "ChildContent", (RenderFragment<EditContext>)(formContext => BuildForm));
			builder.CloseComponent();
		}
		builder.CloseElement();

		builder.OpenElement(496, "div");
		builder.AddAttribute(497, "class", "col-xl-4 dur-container");
		builder.OpenComponent<SectionTitle>(499);
		builder.AddAttribute(500, "Title", "Drug Utilization Review");
		builder.CloseComponent();
		builder.OpenElement(502, "div");
		builder.AddAttribute(503, "class", "dur-viewer");
		builder.OpenComponent<DurViewer>(505);
		// durModel is null until loaded. The viewer receives whatever is current on each render.
		builder.AddAttribute(506, "DurReview", durModel);
		builder.CloseComponent();
		builder.CloseElement();
		builder.CloseElement();

		builder.CloseElement();
	}

	/// <summary>
	/// Builds the grid rows as label cells (g-col-1 or g-col-3) followed by editor cells (g-col-2
	/// or g-col-4). Most editors use the read-only rule !canEdit || UpdateMode &amp;&amp;
	/// IsLocalOrHasInterface, and because &amp;&amp; binds tighter, that reads !canEdit ||
	/// (UpdateMode &amp;&amp; IsLocalOrHasInterface). Example: an existing medication with an
	/// interface is read-only even when canEdit is true, while an existing one with neither local
	/// inventory nor an interface is editable when canEdit is true.
	/// </summary>
	private void BuildForm(RenderTreeBuilder b)
	{
		b.OpenComponent<DataAnnotationsValidator>(12);
		b.CloseComponent();

		b.OpenElement(14, "div");
		b.AddAttribute(15, "class", !HideSigColumn ? "grid-5-col" : "grid-4-col");

		// Description
		b.OpenElement(17, "div");
		b.AddAttribute(18, "class", "g-col-1 column-label");
		// Takes the label text from the model property that the expression points to, so caption
		// changes belong on MedicationModel.
		b.AddContent(20, CyvirenComponentBase.CaptionFor(() => Medication.Description));
		b.CloseElement();
		b.OpenElement(22, "div");
		b.AddAttribute(23, "class", "g-col-2-span-3 d-flex flex-row w-100");
		b.AddAttribute(24, "style", "max-height: 26px");
		b.OpenComponent<CyvirenTextBox>(26);
		b.AddAttribute(27, "ReadOnly", true);
		b.AddAttribute(28, "CssClass", "desc-box");
		b.AddAttribute(29, "BindValueMode", BindValueMode.OnInput);
		b.AddAttribute(30, "Text", Medication.Description);
		b.AddAttribute(31, "TextChanged", EventCallback.Factory.Create<string>(this, v => Medication.Description = v));
		// Each Text, TextChanged and TextExpression trio binds an editor. The expression lets the
		// EditForm's validator match messages to the field.
		b.AddAttribute(32, "TextExpression", (Expression<Func<string>>)(() => Medication.Description));
		b.CloseComponent();
		b.OpenComponent<DxButton>(34);
		b.AddAttribute(35, "IconCssClass", "oi oi-info");
		b.AddAttribute(36, "RenderStyle", ButtonRenderStyle.Secondary);
		b.AddAttribute(37, "CssClass", DeviceDetectionSvc.IsIPad ? "cyviren-layout-btn-small pt-0" : "cyviren-layout-btn-small");
		// Opens the drug reference through ShowRef. The button stays active even when the
		// description is read-only.
		b.AddAttribute(38, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, ShowRef));
		b.AddAttribute(39, "aria-label", "medication-info-button");
		b.CloseComponent();
		b.CloseElement();

		// Sig
		b.OpenElement(41, "div");
		b.AddAttribute(42, "class", "g-col-1 column-label d-flex");
		b.AddContent(44, CyvirenComponentBase.CaptionFor(() => Medication.Sig));
		b.CloseElement();
		b.OpenElement(46, "div");
		b.AddAttribute(47, "class", "g-col-2-span-3");
		b.OpenComponent<CyvirenMemo>(49);
		b.AddAttribute(50, "CssClass", "memSig");
		// Read when (local inventory and not new) or IsSigReadOnly, because && binds before ||.
		b.AddAttribute(51, "ReadOnly", Medication.IsLocalInventory && !Medication.IsNew || IsSigReadOnly);
		b.AddAttribute(52, "BindValueMode", BindValueMode.OnDelayedInput);
		b.AddAttribute(53, "Text", Medication.Sig);
		b.AddAttribute(54, "TextChanged", EventCallback.Factory.Create<string>(this, v => Medication.Sig = v));
		b.AddAttribute(55, "TextExpression", (Expression<Func<string>>)(() => Medication.Sig));
		b.CloseComponent();
		b.CloseElement();

		// The sig list button and dropdown appear for new medications, or for existing ones that
		// have neither local inventory nor an interface.
		if (!UpdateMode || !IsLocalOrHasInterface)
		{
			b.OpenElement(56, "div");
			b.AddAttribute(57, "class", "g-col-2-span-3 sig-dropdown");
			b.OpenElement(59, "div");
			b.AddAttribute(60, "id", "dropdown-customization-target-container");
			b.OpenComponent<DxButton>(62);
			b.AddAttribute(63, "RenderStyle", ButtonRenderStyle.Secondary);
			b.AddAttribute(64, "CssClass", "w-100");
			b.AddAttribute(65, "Enabled", canEdit);
			b.AddAttribute(66, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => showSigsDropdown = !showSigsDropdown));
			b.AddAttribute(67, "ChildContent", (RenderFragment)(content => content.AddContent(68, "Show Sigs list")));
			b.CloseComponent();
			b.CloseElement();
			b.OpenComponent<DxDropDown>(70);
			b.AddAttribute(71, "MinWidth", "max(25vw, 340px)");
			b.AddAttribute(72, "MaxHeight", "50vh");
			b.AddAttribute(73, "CssClass", "sig-dropdown-body");
			b.AddAttribute(74, "BodyCssClass", "sig-dropdown-body");
			b.AddAttribute(75, "PositionMode", DropDownPositionMode.Bottom);
			// Anchors the dropdown to the container div whose id is set just above.
			b.AddAttribute(76, "PositionTarget", "#dropdown-customization-target-container");
			b.AddAttribute(77, "RestrictionTarget", "#Navigation-DropDown-Customization");
			b.AddAttribute(78, "CloseMode", DropDownCloseMode.Close);
			b.AddAttribute(79, "IsOpen", showSigsDropdown);
			b.AddAttribute(80, "IsOpenChanged", EventCallback.Factory.Create<bool>(this, v => showSigsDropdown = v));
			// Clicking a sig toggles the dropdown closed, selecting one moves focus to the
			// quantity field through SigChanged, and the string callback writes the chosen text
			// into Medication.Sig.
			b.AddAttribute(81, "BodyTemplate", (RenderFragment<IPopupElementInfo>)(info => body =>
			{
				body.OpenComponent<SuggestedSigControl>(82);
				body.AddAttribute(83, "MedId", Medication.Medid);
				body.AddAttribute(84, "OnSigClicked", EventCallback.Factory.Create<SigModel>(this, () => showSigsDropdown = !showSigsDropdown));
				body.AddAttribute(85, "OnSigSelected", EventCallback.Factory.Create<SigModel>(this, SigChanged));
				body.AddAttribute(86, "Sig", Medication.Sig);
				body.AddAttribute(87, "SigChanged", EventCallback.Factory.Create<string>(this, v => Medication.Sig = v));
				body.CloseComponent();
			}));
			b.CloseComponent();
			b.CloseElement();
		}

		// Quantity / Units
		b.OpenElement(88, "div");
		b.AddAttribute(89, "class", "g-col-1 column-label");
		b.AddContent(91, CyvirenComponentBase.CaptionFor(() => Medication.Quantity));
		b.CloseElement();
		b.OpenElement(93, "div");
		b.AddAttribute(94, "class", "g-col-2");
		b.OpenComponent<CyvirenSpinEdit<decimal?>>(96);
		b.AddAttribute(97, "ReadOnly", !canEdit || UpdateMode && IsLocalOrHasInterface);
		// Local-inventory quantities start at 1, because stock is dispensed from lots; other types
		// may be 0.
		b.AddAttribute(98, "MinValue", (decimal?)(Medication.IsLocalInventory ? 1 : 0));
		b.AddAttribute(99, "CssClass", "quantity-field");
		b.AddAttribute(100, "Value", Medication.Quantity);
		b.AddAttribute(101, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, v => Medication.Quantity = v));
		b.AddAttribute(102, "ValueExpression", (Expression<Func<decimal?>>)(() => Medication.Quantity));
		b.CloseComponent();
		b.CloseElement();
		b.AddMarkupContent(104, "<div class=\"g-col-3 column-label\">Units</div>");
		b.OpenElement(105, "div");
		b.AddAttribute(106, "class", "g-col-4");
		b.OpenComponent<CyvirenComboLookup>(108);
		// Binding to text, with user input allowed, stores the units as free text, so a value
		// missing from unitsLookup can still be entered.
		b.AddAttribute(109, "BindToText", true);
		b.AddAttribute(110, "Data", unitsLookup);
		b.AddAttribute(111, "AllowUserInput", true);
		b.AddAttribute(112, "ReadOnly", !canEdit || UpdateMode && IsLocalOrHasInterface);
		b.AddAttribute(113, "Text", Medication.QuantityUnits);
		b.AddAttribute(114, "TextChanged", EventCallback.Factory.Create<string>(this, v => Medication.QuantityUnits = v));
		b.AddAttribute(115, "TextExpression", (Expression<Func<string>>)(() => Medication.QuantityUnits));
		b.CloseComponent();
		b.CloseElement();

		// Days supply / PRN
		b.OpenElement(117, "div");
		b.AddAttribute(118, "class", "g-col-1 column-label");
		b.AddContent(120, CyvirenComponentBase.CaptionFor(() => Medication.DaysSupply));
		b.CloseElement();
		b.OpenElement(122, "div");
		b.AddAttribute(123, "class", "g-col-2");
		b.OpenComponent<CyvirenSpinEdit<int?>>(125);
		b.AddAttribute(126, "MinValue", (int?)0);
		b.AddAttribute(127, "ReadOnly", !canEdit || UpdateMode && IsLocalOrHasInterface);
		b.AddAttribute(128, "Value", Medication.DaysSupply);
		b.AddAttribute(129, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => Medication.DaysSupply = v));
		b.AddAttribute(130, "ValueExpression", (Expression<Func<int?>>)(() => Medication.DaysSupply));
		b.CloseComponent();
		b.CloseElement();
		b.OpenElement(132, "div");
		b.AddAttribute(133, "class", "g-col-3 column-label");
		b.AddContent(135, CyvirenComponentBase.CaptionFor(() => Medication.Prn));
		b.CloseElement();
		b.OpenElement(137, "div");
		b.AddAttribute(138, "class", "g-col-4");
		b.OpenComponent<CyvirenCheckBox<bool?>>(140);
		b.AddAttribute(141, "AllowIndeterminateStateByClick", false);
		// Enabled is the negation of the shared read-only rule, so the checkbox follows the same
		// editability as its neighbouring fields.
		b.AddAttribute(142, "Enabled", canEdit && (!UpdateMode || !IsLocalOrHasInterface));
		b.AddAttribute(143, "Checked", Medication.Prn);
		b.AddAttribute(144, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, v => Medication.Prn = v));
		b.AddAttribute(145, "CheckedExpression", (Expression<Func<bool?>>)(() => Medication.Prn));
		b.CloseComponent();
		b.CloseElement();

		// Refills / DAW
		b.OpenElement(147, "div");
		b.AddAttribute(148, "class", "g-col-1 column-label");
		b.AddContent(150, CyvirenComponentBase.CaptionFor(() => Medication.Refills));
		b.CloseElement();
		b.OpenElement(152, "div");
		b.AddAttribute(153, "class", "g-col-2");
		b.OpenComponent<CyvirenSpinEdit<int?>>(155);
		b.AddAttribute(156, "MinValue", (int?)0);
		b.AddAttribute(157, "ReadOnly", !canEdit || UpdateMode && IsLocalOrHasInterface);
		b.AddAttribute(158, "Value", Medication.Refills);
		b.AddAttribute(159, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => Medication.Refills = v));
		b.AddAttribute(160, "ValueExpression", (Expression<Func<int?>>)(() => Medication.Refills));
		b.CloseComponent();
		b.CloseElement();
		// DAW is hidden for local-inventory medications.
		if (!Medication.IsLocalInventory)
		{
			b.AddMarkupContent(161, "<div class=\"g-col-3 column-label\">DAW</div>");
			b.OpenElement(162, "div");
			b.AddAttribute(163, "class", "g-col-4");
			b.OpenComponent<CyvirenCheckBox<bool?>>(165);
			b.AddAttribute(166, "AllowIndeterminateStateByClick", false);
			b.AddAttribute(167, "Enabled", canEdit && (!UpdateMode || !IsLocalOrHasInterface));
			b.AddAttribute(168, "Checked", Medication.DispenseAsWritten);
			b.AddAttribute(169, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, v => Medication.DispenseAsWritten = v));
			b.AddAttribute(170, "CheckedExpression", (Expression<Func<bool?>>)(() => Medication.DispenseAsWritten));
			b.CloseComponent();
			b.CloseElement();
		}

		// Start / stop dates
		b.OpenElement(171, "div");
		b.AddAttribute(172, "class", "g-col-1 column-label");
		b.AddContent(174, CyvirenComponentBase.CaptionFor(() => Medication.StartDate));
		b.CloseElement();
		b.OpenElement(176, "div");
		b.AddAttribute(177, "class", "g-col-2");
		b.OpenComponent<CyvirenDateEdit>(179);
		b.AddAttribute(180, "ReadOnly", !canEdit || UpdateMode && IsLocalOrHasInterface);
		b.AddAttribute(181, "Date", Medication.StartDate);
		b.AddAttribute(182, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, v => Medication.StartDate = v));
		b.AddAttribute(183, "DateExpression", (Expression<Func<DateTime?>>)(() => Medication.StartDate));
		b.CloseComponent();
		b.CloseElement();
		b.OpenElement(185, "div");
		b.AddAttribute(186, "class", "g-col-3 column-label");
		b.AddContent(188, CyvirenComponentBase.CaptionFor(() => Medication.StopDate));
		b.CloseElement();
		b.OpenElement(190, "div");
		b.AddAttribute(191, "class", "g-col-4");
		b.OpenComponent<CyvirenDateEdit>(193);
		// Stop date is editable whenever canEdit is true, even for existing interface or
		// local-inventory medications that lock the other fields.
		b.AddAttribute(194, "ReadOnly", !canEdit);
		b.AddAttribute(195, "Date", Medication.StopDate);
		b.AddAttribute(196, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, v => Medication.StopDate = v));
		b.AddAttribute(197, "DateExpression", (Expression<Func<DateTime?>>)(() => Medication.StopDate));
		b.CloseComponent();
		b.CloseElement();

		// Expiration / effective dates
		b.OpenElement(199, "div");
		b.AddAttribute(200, "class", "g-col-1 column-label");
		b.AddContent(202, CyvirenComponentBase.CaptionFor(() => Medication.ExpirationDate));
		b.CloseElement();
		b.OpenElement(204, "div");
		b.AddAttribute(205, "class", "g-col-2");
		b.OpenComponent<CyvirenDateEdit>(207);
		b.AddAttribute(208, "ReadOnly", !canEdit || UpdateMode && IsLocalOrHasInterface);
		b.AddAttribute(209, "Date", Medication.ExpirationDate);
		b.AddAttribute(210, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, v => Medication.ExpirationDate = v));
		b.AddAttribute(211, "DateExpression", (Expression<Func<DateTime?>>)(() => Medication.ExpirationDate));
		b.CloseComponent();
		b.CloseElement();
		if (ShowEffectiveDate)
		{
			b.OpenElement(212, "div");
			b.AddAttribute(213, "class", "g-col-3 column-label");
			b.AddContent(215, CyvirenComponentBase.CaptionFor(() => Medication.EffectiveDate));
			b.CloseElement();
			b.OpenElement(217, "div");
			b.AddAttribute(218, "class", "g-col-4");
			b.OpenComponent<CyvirenDateEdit>(220);
			// Existing interface-bound medications keep their effective date fixed.
			b.AddAttribute(221, "ReadOnly", !canEdit || Medication.IsLocalInventory || Medication.InterfaceId.HasValue && UpdateMode);
			b.AddAttribute(222, "Date", Medication.EffectiveDate);
			b.AddAttribute(223, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, v => Medication.EffectiveDate = v));
			b.AddAttribute(224, "DateExpression", (Expression<Func<DateTime?>>)(() => Medication.EffectiveDate));
			b.CloseComponent();
			b.CloseElement();
		}

		// Prescriber / interface
		b.OpenElement(225, "div");
		b.AddAttribute(226, "class", "g-col-1 column-label");
		b.AddContent(228, CyvirenComponentBase.CaptionFor(() => Medication.PrescribingProviderId));
		b.CloseElement();
		b.OpenElement(230, "div");
		b.AddAttribute(231, "class", "g-col-2");
		b.OpenComponent<CyvirenComboLookup>(233);
		b.AddAttribute(234, "Data", providersLookup);
		b.AddAttribute(235, "Value", Medication.PrescribingProviderId);
		b.AddAttribute(236, "ValueExpression", (Expression<Func<int?>>)(() => Medication.PrescribingProviderId));
		// Routed through ProviderChanged instead of a plain assignment, so a provider change also
		// clears the SPI registration.
		b.AddAttribute(237, "ValueChanged", EventCallback.Factory.Create<int?>(this, new Func<int?, Task>(ProviderChanged)));
		b.AddAttribute(238, "ReadOnly", !canEdit || UpdateMode && IsLocalOrHasInterface);
		b.CloseComponent();
		b.CloseElement();
		if (Medication.SupportsInterfaces)
		{
			b.AddMarkupContent(239, "<div class=\"g-col-3 column-label\">Interface</div>");
			b.OpenElement(240, "div");
			b.AddAttribute(241, "class", "g-col-4");
			b.OpenComponent<InterfaceDropdown>(243);
			b.AddAttribute(244, "MedicationType", Medication.MedicationType);
			b.AddAttribute(245, "IsNew", Medication.IsNew);
			b.AddAttribute(246, "InterfaceId", Medication.InterfaceId);
			// resetSpi is true here, so choosing a different interface clears any selected SPI
			// registration.
			b.AddAttribute(247, "InterfaceIdChanged", EventCallback.Factory.Create<int?>(this, new Func<int?, Task>(id => InterfaceChanged(id, true))));
			// The interface can be chosen only for a new medication that can be sent
			// electronically.
			b.AddAttribute(248, "ReadOnly", !Medication.CanSendElectronically || UpdateMode);
			b.CloseComponent();
			b.CloseElement();
		}

		// The SPI row appears only for outside-pharmacy medications whose current interface
		// CheckIsDradara reported as true.
		if (Medication.IsOutsidePharmacy && isDradaRa)
		{
			b.AddMarkupContent(249, "<div class=\"g-col-1 column-label\">SPI Number</div>");
			b.OpenElement(250, "div");
			b.AddAttribute(251, "class", "g-col-2");
			b.OpenComponent<DradaRaDropdown>(253);
			b.AddAttribute(254, "PrescribingProviderId", Medication.PrescribingProviderId);
			// Service-level requirements and auto-selection of a single registration apply only
			// while the medication is new.
			b.AddAttribute(255, "RequireServiceLevels", Medication.IsNew);
			b.AddAttribute(256, "AutoSelectIfOnlyHasOne", Medication.IsNew);
			b.AddAttribute(257, "ReadOnly", !canEdit || UpdateMode);
			b.AddAttribute(258, "DradaraRegistrationId", Medication.DradaraRegistrationId);
			b.AddAttribute(259, "DradaraRegistrationIdChanged", EventCallback.Factory.Create<int?>(this, v => Medication.DradaraRegistrationId = v));
			b.CloseComponent();
			b.CloseElement();
		}

		// Interface warnings are shown only before the first save.
		if (!UpdateMode && !string.IsNullOrWhiteSpace(interfaceMessage))
		{
			b.OpenElement(260, "span");
			b.AddAttribute(261, "class", "interface-message");
			b.AddContent(263, interfaceMessage);
			b.CloseElement();
		}

		// Supervising prescriber / prior auth
		b.AddMarkupContent(264, "<div class=\"g-col-1 column-label\">Supervis Prescriber</div>");
		b.OpenElement(265, "div");
		b.AddAttribute(266, "class", "g-col-2");
		b.OpenComponent<CyvirenComboLookup>(268);
		b.AddAttribute(269, "Data", providersLookup);
		b.AddAttribute(270, "ReadOnly", !canEdit || UpdateMode && IsLocalOrHasInterface);
		b.AddAttribute(271, "Value", Medication.SupervisingProviderId);
		b.AddAttribute(272, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => Medication.SupervisingProviderId = v));
		b.AddAttribute(273, "ValueExpression", (Expression<Func<int?>>)(() => Medication.SupervisingProviderId));
		b.CloseComponent();
		b.CloseElement();
		b.AddMarkupContent(275, "<div class=\"g-col-3 column-label\">Prior Auth</div>");
		b.OpenElement(276, "div");
		b.AddAttribute(277, "class", "g-col-4");
		b.OpenComponent<CyvirenTextBox>(279);
		b.AddAttribute(280, "ReadOnly", !canEdit || UpdateMode && IsLocalOrHasInterface);
		b.AddAttribute(281, "BindValueMode", BindValueMode.OnInput);
		b.AddAttribute(282, "Text", Medication.PriorAuth);
		b.AddAttribute(283, "TextChanged", EventCallback.Factory.Create<string>(this, v => Medication.PriorAuth = v));
		b.AddAttribute(284, "TextExpression", (Expression<Func<string>>)(() => Medication.PriorAuth));
		b.CloseComponent();
		b.CloseElement();

		// Outside provider / pharmacy
		b.OpenElement(286, "div");
		b.AddAttribute(287, "class", "g-col-1 column-label");
		b.AddContent(289, CyvirenComponentBase.CaptionFor(() => Medication.OutsideProviderId));
		b.CloseElement();
		b.OpenElement(291, "div");
		b.AddAttribute(292, "class", "g-col-2");
		b.OpenComponent<OutsideProviderFinderControl>(294);
		b.AddAttribute(295, "ReadOnly", !canEdit || UpdateMode && IsLocalOrHasInterface);
		b.AddAttribute(296, "OutsideProviderId", Medication.OutsideProviderId);
		b.AddAttribute(297, "OutsideProviderIdChanged", EventCallback.Factory.Create<int?>(this, v => Medication.OutsideProviderId = v));
		b.CloseComponent();
		b.CloseElement();
		if (Medication.IsOutsidePharmacy)
		{
			// Example: with the sig dropdown open, the cell class becomes g-col-4-span-2.
			var pharmacyClass = "g-col-4";
			if (showSigsDropdown)
				pharmacyClass += "-span-2";
			b.AddMarkupContent(298, "<div class=\"g-col-3 column-label\">Outside Pharm</div>");
			b.OpenElement(299, "div");
			b.AddAttribute(300, "class", pharmacyClass);
			b.OpenComponent<OutsidePharmacyFinderControl>(302);
			b.AddAttribute(303, "PatientId", PatientWorkPlaceStateSvc.PatientId);
			b.AddAttribute(304, "InterfaceId", Medication.InterfaceId);
			// Read-only also while a DradaraRenewalId is supplied.
			b.AddAttribute(305, "ReadOnly", !canEdit || UpdateMode || DradaraRenewalId.HasValue);
			b.AddAttribute(306, "OutsidePharmacyId", Medication.OutsidePharmacyId);
			b.AddAttribute(307, "OutsidePharmacyIdChanged", EventCallback.Factory.Create<int?>(this, v => Medication.OutsidePharmacyId = v));
			b.CloseComponent();
			b.CloseElement();
		}

		// Special instructions / note
		b.OpenElement(308, "div");
		b.AddAttribute(309, "class", "g-col-1 column-label");
		b.AddContent(311, CyvirenComponentBase.CaptionFor(() => Medication.SpecialInstructions));
		b.CloseElement();
		b.OpenElement(313, "div");
		b.AddAttribute(314, "class", "g-col-2");
		b.OpenComponent<CyvirenMemo>(316);
		b.AddAttribute(317, "Rows", 2);
		b.AddAttribute(318, "ReadOnly", !canEdit || UpdateMode && IsLocalOrHasInterface);
		b.AddAttribute(319, "BindValueMode", BindValueMode.OnDelayedInput);
		b.AddAttribute(320, "Text", Medication.SpecialInstructions);
		b.AddAttribute(321, "TextChanged", EventCallback.Factory.Create<string>(this, v => Medication.SpecialInstructions = v));
		b.AddAttribute(322, "TextExpression", (Expression<Func<string>>)(() => Medication.SpecialInstructions));
		b.CloseComponent();
		b.CloseElement();
		b.AddMarkupContent(324, "<div class=\"g-col-3 column-label\">Note</div>");
		b.OpenElement(325, "div");
		b.AddAttribute(326, "class", "g-col-4");
		b.OpenComponent<CyvirenMemo>(328);
		b.AddAttribute(329, "CssClass", "memNote");
		b.AddAttribute(330, "Rows", 2);
		b.AddAttribute(331, "ReadOnly", !canEdit);
		b.AddAttribute(332, "BindValueMode", BindValueMode.OnDelayedInput);
		b.AddAttribute(333, "Text", Medication.InternalNote);
		b.AddAttribute(334, "TextChanged", EventCallback.Factory.Create<string>(this, v => Medication.InternalNote = v));
		b.AddAttribute(335, "TextExpression", (Expression<Func<string>>)(() => Medication.InternalNote));
		b.CloseComponent();
		b.CloseElement();

		// Set only during initialization, for medications whose CompoundType has a value.
		if (!string.IsNullOrEmpty(compoundMessage))
		{
			b.OpenElement(336, "span");
			b.AddAttribute(337, "class", "compound-message");
			b.AddContent(339, compoundMessage);
			b.CloseElement();
		}

		// Lot allocations
		if (canEdit && ShowAllocations)
		{
			b.OpenElement(340, "div");
			b.AddAttribute(341, "class", "g-col-1 column-label");
			b.AddContent(343, CyvirenComponentBase.CaptionFor(() => Medication.Quantity));
			b.CloseElement();
			b.OpenElement(345, "div");
			b.AddAttribute(346, "class", "g-col-2-span-4");
			b.OpenComponent<LotAllocations>(348);
			b.AddAttribute(349, "Allocations", allocations);
			b.AddAttribute(350, "AllowAllocateLater", AllowAllocateLater);
			b.AddAttribute(351, "QtyToAllocate", Medication.Quantity);
			b.AddAttribute(352, "AllocateLater", AllocateLater);
			b.AddAttribute(353, "AllocateLaterChanged", EventCallback.Factory.Create<bool>(this, v => AllocateLater = v));
			b.CloseComponent();
			b.CloseElement();
		}

		// Billing
		if (!Medication.IsOutsidePharmacy)
		{
			b.OpenElement(354, "div");
			b.AddAttribute(355, "class", "g-col-1 column-label");
			b.AddContent(357, CyvirenComponentBase.CaptionFor(() => Medication.Billable));
			b.CloseElement();
			b.OpenElement(359, "div");
			b.AddAttribute(360, "class", "g-col-2");
			b.OpenComponent<DxCheckBox<bool?>>(362);
			b.AddAttribute(363, "AllowIndeterminateStateByClick", false);
			b.AddAttribute(364, "Enabled", canEdit);
			b.AddAttribute(365, "CssClass", "checkbox");
			b.AddAttribute(366, "Checked", Medication.Billable);
			b.AddAttribute(367, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, v => Medication.Billable = v));
			b.AddAttribute(368, "CheckedExpression", (Expression<Func<bool?>>)(() => Medication.Billable));
			b.CloseComponent();
			b.CloseElement();
			b.OpenElement(370, "div");
			b.AddAttribute(371, "class", "g-col-3 column-label");
			b.AddContent(373, CyvirenComponentBase.CaptionFor(() => Medication.ShowOnStatement));
			b.CloseElement();
			b.OpenElement(375, "div");
			b.AddAttribute(376, "class", "g-col-4");
			b.OpenComponent<DxCheckBox<bool?>>(378);
			b.AddAttribute(379, "AllowIndeterminateStateByClick", false);
			b.AddAttribute(380, "Enabled", canEdit);
			b.AddAttribute(381, "CssClass", "checkbox");
			b.AddAttribute(382, "Checked", Medication.ShowOnStatement);
			b.AddAttribute(383, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, v => Medication.ShowOnStatement = v));
			b.AddAttribute(384, "CheckedExpression", (Expression<Func<bool?>>)(() => Medication.ShowOnStatement));
			b.CloseComponent();
			b.CloseElement();
		}

		// Order date / ordered by
		b.OpenElement(385, "div");
		b.AddAttribute(386, "class", "g-col-1 column-label");
		b.AddContent(388, CyvirenComponentBase.CaptionFor(() => Medication.OrderDate));
		b.CloseElement();
		b.OpenElement(390, "div");
		b.AddAttribute(391, "class", "g-col-2");
		b.OpenComponent<CyvirenDateEdit>(393);
		// Order date and ordering user are display-only. Their change callbacks exist for the
		// binding trio.
		b.AddAttribute(394, "ReadOnly", true);
		b.AddAttribute(395, "Date", Medication.OrderDate);
		b.AddAttribute(396, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, v => Medication.OrderDate = v));
		b.AddAttribute(397, "DateExpression", (Expression<Func<DateTime?>>)(() => Medication.OrderDate));
		b.CloseComponent();
		b.CloseElement();
		b.AddMarkupContent(399, "<div class=\"g-col-3 column-label\">Ordered By</div>");
		b.OpenElement(400, "div");
		b.AddAttribute(401, "class", "g-col-4");
		b.OpenComponent<CyvirenComboLookup>(403);
		b.AddAttribute(404, "Data", usersLookup);
		b.AddAttribute(405, "ReadOnly", true);
		b.AddAttribute(406, "Value", Medication.OrderingUserId);
		b.AddAttribute(407, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => Medication.OrderingUserId = v));
		b.AddAttribute(408, "ValueExpression", (Expression<Func<int?>>)(() => Medication.OrderingUserId));
		b.CloseComponent();
		b.CloseElement();

		// Medication type / prescription number
		b.OpenElement(410, "div");
		b.AddAttribute(411, "class", "g-col-1 column-label");
		b.AddContent(413, CyvirenComponentBase.CaptionFor(() => Medication.MedicationType));
		b.CloseElement();
		// Rendered as a plain read-only input that shows the enum's description, not as a bound
		// editor.
		b.OpenElement(415, "input");
		b.AddAttribute(416, "class", "form-control form-control-sm dxbl-form-control text-truncate");
		b.AddAttribute(417, "value", EnumHelper.GetEnumDescription(Medication.MedicationType));
		b.AddAttribute(418, "readonly", true);
		b.CloseElement();
		// Prescription number appears only for in-house pharmacy medications.
		if (Medication.IsInHousePharmacy)
		{
			b.OpenElement(420, "div");
			b.AddAttribute(421, "class", "g-col-3 column-label");
			b.AddContent(423, CyvirenComponentBase.CaptionFor(() => Medication.PrescriptionNumber));
			b.CloseElement();
			b.OpenElement(425, "div");
			b.AddAttribute(426, "class", "g-col-4");
			b.OpenComponent<CyvirenTextBox>(428);
			b.AddAttribute(429, "ReadOnly", true);
			b.AddAttribute(430, "Text", Medication.PrescriptionNumber);
			b.AddAttribute(431, "TextChanged", EventCallback.Factory.Create<string>(this, v => Medication.PrescriptionNumber = v));
			b.AddAttribute(432, "TextExpression", (Expression<Func<string>>)(() => Medication.PrescriptionNumber));
			b.CloseComponent();
			b.CloseElement();
		}

		// DUR reason or status
		if (ShowDur)
		{
			b.OpenElement(433, "div");
			b.AddAttribute(434, "class", "g-col-1 column-label");
			b.AddContent(436, CyvirenComponentBase.CaptionFor(() => Medication.DURConfirmationReason));
			b.CloseElement();
			b.OpenElement(438, "div");
			b.AddAttribute(439, "class", "g-col-2-span-4");
			b.OpenComponent<CyvirenTextBox>(441);
			b.AddAttribute(442, "ReadOnly", !canEdit);
			b.AddAttribute(443, "Text", Medication.DURConfirmationReason);
			b.AddAttribute(444, "TextChanged", EventCallback.Factory.Create<string>(this, v => Medication.DURConfirmationReason = v));
			b.AddAttribute(445, "TextExpression", (Expression<Func<string>>)(() => Medication.DURConfirmationReason));
			b.CloseComponent();
			b.CloseElement();
		}
		else
		{
			b.OpenElement(446, "div");
			b.AddAttribute(447, "class", "g-col-1 column-label");
			b.AddContent(449, CyvirenComponentBase.CaptionFor(() => Medication.Status));
			b.CloseElement();
			b.OpenElement(451, "div");
			b.AddAttribute(452, "class", "g-col-2");
			b.OpenComponent<CyvirenTextBox>(454);
			b.AddAttribute(455, "Text", Medication.StatusText);
			b.AddAttribute(456, "TextExpression", (Expression<Func<string>>)(() => Medication.StatusText));
			b.AddAttribute(457, "ReadOnly", true);
			b.CloseComponent();
			b.CloseElement();
			b.AddMarkupContent(458, "<div class=\"g-col-3 column-label\">Discont Reason</div>");
			b.OpenElement(459, "div");
			b.AddAttribute(460, "class", "g-col-4");
			b.OpenComponent<CyvirenTextBox>(462);
			b.AddAttribute(463, "Text", Medication.DiscontinuedReason);
			b.AddAttribute(464, "TextExpression", (Expression<Func<string>>)(() => Medication.DiscontinuedReason));
			b.AddAttribute(465, "ReadOnly", true);
			b.CloseComponent();
			b.CloseElement();
		}

		// Credential
		if (showCredential)
		{
			b.AddMarkupContent(466, "<input class=\"hidden-field\" type=\"text\" tabindex=\"-1\">");
			b.OpenElement(467, "div");
			b.AddAttribute(468, "class", "g-col-1 column-label");
			b.AddContent(470, CredentialLabel);
			b.CloseElement();
			b.OpenComponent<CyvirenCredentialInput>(471);
			b.AddAttribute(472, "InputCssClass", "pass-field g-col-2");
			b.AddAttribute(473, "Credential", Credential);
			b.AddAttribute(474, "CredentialChanged", EventCallback.Factory.Create<string>(this, v => Credential = v));
			b.CloseComponent();
			// Offers PIN setup next to the credential input when PinHelperSvc reported that setup
			// is needed.
			if (showPinSetup)
			{
				b.OpenComponent<CyvirenNavLink>(475);
				b.AddAttribute(476, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<MouseEventArgs, Task>(SetupPin)));
				b.AddAttribute(477, "title", "PIN Authentication is enabled, but you haven't set up your PIN.");
				b.AddAttribute(478, "ChildContent", (RenderFragment)(content => content.AddContent(479, "Set Up PIN")));
				b.CloseComponent();
			}
		}

		// The side panel repeats the suggested sig list whenever the sig column is not hidden.
		if (!HideSigColumn)
		{
			b.OpenElement(480, "div");
			b.AddAttribute(481, "class", "sig-control");
			b.OpenComponent<SuggestedSigControl>(483);
			b.AddAttribute(484, "MedId", Medication.Medid);
			b.AddAttribute(485, "OnSigSelected", EventCallback.Factory.Create<SigModel>(this, SigChanged));
			b.AddAttribute(486, "Sig", Medication.Sig);
			b.AddAttribute(487, "SigChanged", EventCallback.Factory.Create<string>(this, v => Medication.Sig = v));
			b.CloseComponent();
			b.CloseElement();
		}

		// Only StandAlone mode renders its own Save button. In Encounter mode the public Save is
		// available to a caller instead.
		if (Mode == MedControlMode.StandAlone)
		{
			b.OpenElement(488, "div");
			b.AddAttribute(489, "class", "g-col-1");
			b.OpenComponent<DxButton>(491);
			b.AddAttribute(492, "Text", "Save");
			b.AddAttribute(493, "CssClass", "cyviren-layout-btn-med");
			b.AddAttribute(494, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(Save)));
			b.CloseComponent();
			b.CloseElement();
		}

		b.CloseElement();
	}

	/// <summary>
	/// Runs on every parameter set, but the initialized flag limits loading to the first one with a
	/// Medication. Order matters inside the load: prefs must be loaded before canEdit and
	/// SetupCredentialDetails read them, unitsLookup before InterfaceChanged uses it, and
	/// editContext last, so the form renders only once everything is in place.
	/// </summary>
	protected override async Task OnParametersSetAsync()
	{
		if (Medication != null && !initialized)
		{
			// Set before the awaits, so that a parameter set arriving while loading is still in
			// progress does not start a second load.
			initialized = true;
			await ProcessingSvc.ShowAndInvoke(
				async () =>
				{
					Medication.AcceptChanges();
					var usersRes = await LookupRepo.Get(LookupArg.Make(LookupName.User));
					usersLookup = usersRes.Result;
					var provRes = await LookupRepo.Get(LookupArg.Make(LookupName.Provider, Medication?.PrescribingProviderId));
					providersLookup = provRes.Result;
					unitsLookup = await UnitSvc.GetNames();
					prefs = (await PrefRepo.GetMany(PrefName.LotAllocationPopup, PrefName.MedicationEdit, PrefName.NoPasswordOnNonControlledSubstances)).Result;
					// Example: a new medication gets true regardless of the preference, and an
					// existing one gets exactly the MedicationEdit preference value.
					canEdit = prefs.GetBoolPref(PrefName.MedicationEdit) || !UpdateMode;
					// Without local inventory or a ClinicalCodeId, allocations stays the empty
					// list it was initialized with.
					if (Medication?.IsLocalInventory == true && Medication.ClinicalCodeId != null)
					{
						var allocRes = await LotAllocationRepo.GetLocalInventoryAllocations(Medication.ClinicalCodeId.Value);
						allocations = allocRes.Result;
					}

					durModel = (await DurRepo.GetMedicationDur(Medication)).Result;
					await SetupCredentialDetails();
					// For a medication that already has an interface, this computes isDradaRa and
					// the warning without clearing the saved SPI. It runs before the
					// PropertyChanged subscription, so model changes it makes do not raise
					// MedicationChanged.
					if (Medication?.InterfaceId.HasValue == true)
					{
						await InterfaceChanged(Medication.InterfaceId, false);
					}

					if (Medication?.CompoundType.HasValue == true)
					{
						compoundMessage = (await MedRepo.CompoundMessage(Medication.CompoundMedid)).Result.Value;
					}

					// Created only after all data is loaded. Its existence is what lets
					// BuildRenderTree show the form.
					editContext = new EditContext(Medication);
					// Subscribed last, so the assignments made during loading are not relayed to
					// the parent.
					Medication.PropertyChanged += PropertyChanged;
					
				});
				
			if (Medication.IsLocalInventory && !Medication.IsNew || IsSigReadOnly)
				await SelectByClassName("memSig", "textarea");
			else
				await SelectByClassName("memSig", "textarea");
		}
	}

	/// <summary>
	/// Shows the credential input for new medications that are controlled, or for any new
	/// medication when NoPasswordOnNonControlledSubstances is off. Example: a non-controlled new
	/// medication with that preference on shows no credential input. Called at load, after a
	/// controlled-substance recompute, and after a PIN update.
	/// </summary>
	private async Task SetupCredentialDetails()
	{
		showCredential = !UpdateMode &&
		                 (Medication?.ControlledSubstance == true || !prefs.GetBoolPref(PrefName.NoPasswordOnNonControlledSubstances));
		CredentialLabel = await PinHelperSvc.GetCredentialLabel();
		showPinSetup = await PinHelperSvc.ShowPinSetup();
	}

	/// <summary>
	/// Relays every property change to the parent without awaiting it. A change of outside pharmacy
	/// also starts the controlled-substance recompute.
	/// </summary>
	private void PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		MedicationChanged.InvokeAsync(Medication);
		if (e.PropertyName == nameof(MedicationModel.OutsidePharmacyId))
		{
			UpdateControlledSubstance();
		}
	}

	/// <summary>
	/// Asks MedicationHelperSvc whether the medication is controlled. A null answer leaves
	/// ControlledSubstance and the credential state unchanged. InvokeAsync is used because this
	/// runs from a model event, not a Blazor event callback.
	/// </summary>
	private async Task UpdateControlledSubstance()
	{
		await ProcessingSvc.ShowAndInvoke(async () =>
		{
			var isOutsideControlled = await MedicationHelperSvc.IsControlled(Medication);
			if (isOutsideControlled != null)
			{
				Medication.ControlledSubstance = isOutsideControlled.Value;
				await SetupCredentialDetails();
				await InvokeAsync(StateHasChanged);
			}
		});
	}

	/// <summary>
	/// Requests the monograph by Medid and Pmid for the current patient.
	/// </summary>
	private async Task ShowRef()
	{
		var pm = new MonographRequestModel { Medid = Medication.Medid, Pmid = Medication.Pmid };
		await MonoSvc.Show(pm, PatientWorkPlaceStateSvc.PatientId);
	}

	/// <summary>
	/// Public so a hosting component can save. It returns null when allocation confirmation is
	/// declined, validation or the summary check fails, or the repository reports failure. The
	/// new-medication path lets SaveNew show the processing indicator around the post only, while
	/// the update path wraps the whole update.
	/// </summary>
	public async Task<EncounterModel> Save()
	{
		if (! await ConfirmAllocations())
			return null;
		
		if (Medication.IsNew)
		{
			var result = await SaveNew();
			// Both the tuple flag, which is false for a DUR or summary refusal, and the
			// repository's own Success must hold before MedSaved is raised.
			if (!result.success || !result.res.Success)
				return null;
			await MedSaved.InvokeAsync(result.res.Result);
			MsgSvc.ShowSuccess("Medication Saved.", "Success");
			return result.res.Result;
		}
		return await ProcessingSvc.ShowAndInvoke(
			async () =>
			{
				var result = await Update();
				if (!result.Success)
					return null;
				await MedSaved.InvokeAsync(result.Result);
				MsgSvc.ShowSuccess("Medication Updated.", "Success");
				return result.Result;
			});
	}

	/// <summary>
	/// Builds the update with UpdateEncounterNote off. Only when the parameter is true does it copy
	/// the note id and row version from Encounter, which must then be non-null.
	/// </summary>
	private async Task<RepoServiceResult<EncounterModel>> Update()
	{
		var update = new MedUpdateModel(Medication) { UpdateEncounterNote = false };
		if (UpdateEncounterNote)
		{
			update.UpdateEncounterNote = UpdateEncounterNote;
			update.EncounterNoteId = Encounter.EncounterNoteId;
			update.EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion;
		}

		return await MedRepo.Save(update);
	}

	/// <summary>
	/// Steps: refuse a blank DUR reason when one is required; build the AddMedModel; apply
	/// allocations for local inventory; run the summary check, whose ClientNotificationToken goes
	/// onto the model; then post. Any refusal before the post returns (false, null).
	/// </summary>
	private async Task<(bool success, RepoServiceResult<EncounterModel> res)> SaveNew()
	{
		if (ShowDur && string.IsNullOrWhiteSpace(Medication.DURConfirmationReason))
		{
			MsgSvc.ShowWarning("DUR Override Reason is required.", "Warning");
			return (false, null);
		}

		var amm = new AddMedModel();
		if (IsRenewal)
		{
			amm.CreateNewEncounter = true;
			amm.IsRenewal = true;
		}
		else
		{
			// Example: a non-renewal local-inventory medication in StandAlone mode asks for a new
			// encounter, and any other combination does not.
			amm.CreateNewEncounter = Medication.IsLocalInventory && Mode == MedControlMode.StandAlone;
		}

		// Note identifiers are sent only in Encounter mode with an encounter present.
		if (Mode == MedControlMode.Encounter && Encounter != null)
		{
			amm.EncounterNoteId = Encounter.EncounterNoteId;
			amm.EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion;
		}

		amm.DURContents = durModel.DurContents;
		amm.DURConfirmationReason = Medication.DURConfirmationReason;
		amm.RxNumber = RxNumber;
		amm.Medication = Medication;
		amm.Prn = Medication.Prn;
		amm.DispenseAsWritten = Medication.DispenseAsWritten;
		// Only local-inventory medications carry allocation data. HandleAllocations may throw.
		if(Medication.MedicationType == MedicationType.LocalInventory)
			HandleAllocations(amm);

		amm.Credential = Credential;
		amm.ActionGuid = ActionGuid;
		amm.MedicationFavoriteId = Medication.MedicationFavoriteId;
		amm.DradaraRenewalId = DradaraRenewalId;
		amm.PrescriptionNumber = Medication.PrescriptionNumber;
		// A failed summary check ends the save without posting.
		var sumRes = await MedSummarySvc.CheckSummary(amm);
		if (!sumRes.Success)
			return (false, null);
		amm.ClientNotificationToken = sumRes.ClientNotificationToken;
		var postRes = await ProcessingSvc.ShowAndInvoke(
			async () =>
			{
				var postRes = await MedRepo.Post(amm);
				return (true, postRes);
			});
		return postRes;
	}

	/// <summary>
	/// Chooses among four cases. When the grid applies, it either defers allocation (if allowed and
	/// chosen) or sends the shared list. With a preselected lot, it allocates the whole quantity to
	/// it and marks it dispensed. With the Never preference, it defers. Otherwise it throws.
	/// Example: Quantity 3 with LiLotId set gives one allocation of 3 to that lot, and a null
	/// Quantity gives 1.
	/// </summary>
	private void HandleAllocations(AddMedModel dm)
	{
		decimal qty = Medication.Quantity ?? 1;
		dm.AllocateLater = false;
		if (ShowAllocations)
		{
			if (AllowAllocateLater && AllocateLater)
			{
				dm.AllocateLater = true;
				return;
			}

			dm.LotAllocations = allocations;
		}
		else if (LiLotId != null)
		{
			dm.MarkAsDispensed = true;
			dm.LotAllocations =
			[
				new LotAllocationModel { LotId = LiLotId.Value, QtyAllocated = qty }
			];
		}
		else if (AllocationPref == LotAllocationShowPreference.Never)
		{
			dm.AllocateLater = true;
		}
		else
		{
			throw new Exception(
				"Either LILotId should be set or LotAllocationShowPreference should be set to Never.");
		}
	}

	/// <summary>
	/// Recomputes isDradaRa (false when no interface is selected), stores the id, and optionally
	/// clears the SPI registration. It then sets a warning from the interface's full model and may
	/// clear units before re-rendering.
	/// </summary>
	private async Task InterfaceChanged(int? id, bool resetSpi)
	{
		isDradaRa = id == null ? false : (await InterfaceRepo.CheckIsDradara(id.Value)).Result.Value;
		interfaceMessage = "";
		Medication.InterfaceId = id;
		if (resetSpi)
			Medication.DradaraRegistrationId = null;
		if (id != null)
		{
			var interfaceRes = await InterfaceRepo.GetFullModel(id.Value);
			var iface = interfaceRes.Result;
			// The digital-signature warning takes precedence over the
			// cannot-prescribe-electronically warning when both could apply.
			if (Medication.ControlledSubstance && (iface.SignControlledMeds ?? false))
			{
				interfaceMessage = "This medication must be digitally signed.";
			}
			else if (!Medication.CanSendElectronically)
			{
				interfaceMessage = "This medication cannot be prescribed electronically.";
			}
			else
			{
				interfaceMessage = "";
			}
		}

		// For a new medication on a DradaRa interface, this clears units that are set, not the
		// unspecified name, and whose units text matches no lookup description case-insensitively.
		// Example: if the units text is "tabs" and no description upper-cases to "TABS",
		// QuantityUnits becomes null.
		if (Medication.IsNew && isDradaRa && !String.IsNullOrEmpty(Medication.QuantityUnits) && Medication.QuantityUnits != UnitSvc.UnspecifiedName &&
		    unitsLookup.All(l => l.Description.ToUpper() != Medication.UnitsText.ToUpper()))
		{
			Medication.QuantityUnits = null;
		}

		await InvokeAsync(StateHasChanged);
	}
	
	/// <summary>
	/// Applies only to new local-inventory medications whose preference is Always; every other case
	/// returns true at once. Example: with Quantity 10, allocations totalling 10 pass; allocations
	/// totalling 6 with 8 units remaining ask for confirmation because 8 &lt; 10; 12 remaining
	/// units pass with no prompt. A null Quantity also passes, since both comparisons with null are
	/// false.
	/// </summary>
	public async Task<bool> ConfirmAllocations()
	{
		if (!Medication.IsLocalInventory || !Medication.IsNew ||
		    AllocationPref != LotAllocationShowPreference.Always)
			return true;
		var res = allocations.Sum(a => a.RemainingUnits ?? 0);
		var qty = allocations.Sum(a => a.QtyAllocated ?? 0);
		if (qty == Medication.Quantity)
			return true;
		if (!(res < Medication.Quantity))
		{
			return true;
		}
		return await DlgSvc.ShowConfirmation(
			"Quantity ordered exceeds the number of unexpired units on hand. Do you wish to proceed?", false, ConfirmLabels.YesNo, "Confirm") ==
			DialogResult.Ok;
	}

	/// <summary>
	/// The SPI registration is cleared because the DradaRa dropdown receives the prescriber as a
	/// parameter, so a previous choice may no longer fit.
	/// </summary>
	private async Task ProviderChanged(int? id)
	{
		Medication.PrescribingProviderId = id;
		Medication.DradaraRegistrationId = null;
		await MedicationChanged.InvokeAsync(Medication);
	}

	/// <summary>
	/// The selected sig text already arrives through the separate SigChanged string callback. This
	/// only moves focus to the element with the quantity-field class.
	/// </summary>
	private async Task SigChanged(SigModel sig)
	{
		await SelectByClassName("quantity-field");
	}

	/// <summary>
	/// Refreshes the credential label and PIN-setup link only when UpdatePin reports success.
	/// </summary>
	private async Task SetupPin(MouseEventArgs obj)
	{
		if (await PinHelperSvc.UpdatePin())
		{
			await SetupCredentialDetails();
		}
	}

	/// <summary>
	/// Detaches the handler from the current Medication. Nothing needs detaching when no Medication
	/// was ever supplied.
	/// </summary>
	public void Dispose()
	{
		if (Medication != null)
		{
			Medication.PropertyChanged -= PropertyChanged;
		}
	}
}
