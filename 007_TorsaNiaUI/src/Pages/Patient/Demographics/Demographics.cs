/*
 * A Blazor page that shows and edits one patient's demographic record, chosen by the route's
 * PatientId. A PatientId of 0 gives a blank new record. Blazor finishes OnInitializedAsync, which
 * loads the entity permission prefs, before it calls OnParametersSetAsync. That method loads the
 * patient and the lookup lists, works out whether Save and Delete are enabled, and rebuilds the
 * EditContext. The form is built by hand with RenderTreeBuilder. Each field goes through the
 * Editor helper, which binds the control straight to a Patient property. Save and Delete go
 * through StdCommandsSvc and then navigate or refresh the workplace title. The page also serves as
 * the label data provider for its own toolbar.
 */
#pragma warning disable 1591

namespace TorsaNia.UI.Pages.Patient.Demographics
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Threading.Tasks;
    using Blazored.LocalStorage;
    using DevExpress.Blazor;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Authorization;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Routing;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.AspNetCore.Components.Web.Virtualization;
    using Microsoft.AspNetCore.WebUtilities;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.Logging;
    using Microsoft.JSInterop;
    using TorsaNia.UI;
    using TorsaNia.UI.Code.BaseComponent;
    using TorsaNia.UI.Code.Controls;
    using TorsaNia.UI.Code.Controls.Editors;
    using TorsaNia.UI.Code.Data;
    using TorsaNia.UI.Code.Data.Lookup;
    using TorsaNia.UI.Code.Data.Patient;
    using TorsaNia.UI.Code.Data.Prefs;
    using TorsaNia.UI.Code.Navigation;
    using TorsaNia.UI.Code.PatientWorkPlace;
    using TorsaNia.UI.Code.StdCommands;
    using TorsaNia.UI.Pages.Label;
    using TorsaNia.UI.Pages.Report;
    using TorsaNia.UI.Shared;
    using UrlMgr = TorsaNia.UI.Code.Navigation.UrlMgr;

    #endregion

    [Layout(typeof(PatientWorkPlace))]
	[Route("/patient/{PatientId:int}/demographics")]
	public partial class Demographics: PatientWorkPlaceComponentBase, ILabelDataProvider
	{
		[Inject] NavigationManager NavMgr { get; set; }
		[Inject] ICachedPrefRepo PrefRepo { get; set; }
		[Inject] IStdCommandsSvc StdCommandsSvc { get; set; }
		[Inject] ICachedLookupRepo LookupRepo { get; set; }
		[Inject] IPatientRepo PatientRepo { get; set; }

		[Parameter] public int PatientId { get; set; }

		public PatientModel Patient { get; set; } = new ();
		/// <summary>
		/// A placeholder context over a throwaway model, so the field is never null before loading.
		/// SetupContext replaces it once the real patient arrives; until then BuildRenderTree does
		/// not render the EditForm anyway.
		/// </summary>
		EditContext EditContext { get; set; } = new (new PatientModel ());
		/// <summary>
		/// Starts true, so only the page title renders until the first parameter load finishes.
		/// That first load clears it, and it also gates the one-time focus on the last-name box.
		/// </summary>
		bool Loading { get; set; } = true;
		LookupsResult Lookups { get; set; } = new ();
		/// <summary>
		/// Filled in OnInitializedAsync, which Blazor completes before OnParametersSetAsync. That
		/// ordering is why canSave and canDelete can read CanAdd, CanEdit and CanDelete here
		/// without a null check.
		/// </summary>
		EntityPrefDictionary DemoPrefs { get; set; }

		/// <summary>
		/// Both flags are recomputed on every parameter set and bound to the Enabled attribute of
		/// the Save and Delete toolbar items.
		/// </summary>
		bool canSave;
		bool canDelete;

		protected override async Task OnInitializedAsync ()
		{
			var prefRslt = await this.PrefRepo.ForEntity (PatientModel.EntityName);

			this.DemoPrefs = prefRslt.Result;
		}

		/// <summary>
		/// Raises the processing indicator, which is lowered again at the end of
		/// OnParametersSetAsync once the data is in. It also tells the workplace which panel is
		/// active.
		/// </summary>
		protected override void OnInitialized ()
		{
			this.ProcessingSvc.IncrementShow ();
			PatientWorkPlaceStateSvc.SetPanelId (PatientWorkPlacePanelId.Demographics);
			base.OnInitialized ();
		}

		protected override async Task OnParametersSetAsync ()
		{
			// Let other components know the PatientId has been changed
			PatientWorkPlaceStateSvc.SetPatientId (this.PatientId);

			// A PatientId of 0 means a new patient. The repo is skipped and an OK result wrapping
			// a blank model is built in its place, so the code below treats both cases the same
			// way. For example, /patient/0/demographics opens an empty form.
			var rslt = this.PatientId == 0
				? new RepoServiceResult<PatientModel>(System.Net.HttpStatusCode.OK, new PatientModel())
				: await this.PatientRepo.Get (PatientId);

			this.Patient = rslt.Result;
			// A new record needs the add permission and an existing one the edit permission. A
			// null Patient counts as not new here and falls to CanEdit.
			this.canSave = (this.Patient?.IsNew ?? false) ? this.DemoPrefs.CanAdd : this.DemoPrefs.CanEdit;
			// Delete is offered only for records that are not new; IsNew != true also treats a
			// null Patient as not new. For example, a new record has IsNew true, so canDelete is
			// false whatever CanDelete says.
			this.canDelete = this.Patient?.IsNew != true && this.DemoPrefs.CanDelete;

			// All five lists are requested in one call. Each request pairs the list name with the
			// patient's currently selected id for that field. The result is indexed by LookupName
			// in the academic and other-information groups.
			var lookupsRslt = await this.LookupRepo.GetMany (
				LookupArg.Make (LookupName.AcademicDivision, this.Patient?.AcademicDivisionId),
				LookupArg.Make (LookupName.AcademicSchool, this.Patient?.AcademicSchoolId),
				LookupArg.Make (LookupName.ResidenceStatus, this.Patient?.ResidenceStatusId),
				LookupArg.Make (LookupName.Ethnicity, this.Patient?.EthnicityId),
				LookupArg.Make (LookupName.PreferredLanguage, this.Patient?.PreferredLanguageId)
			);
			this.Lookups = lookupsRslt.Result;

			// Must run after Patient is replaced. Otherwise the EditForm would validate and track
			// changes on the previous or placeholder model rather than the one the editors write
			// to.
			SetupContext ();

			// This runs on the first load only. Later parameter changes on the same component
			// instance reload the data but neither refocus nor flip Loading.
			if (this.Loading)
			{
				this.Loading = false;
				// The class name matches the InputCssClass given to the last-name TextBox in
				// BuildBasicItems, so changing one requires changing the other.
				await SelectByClassName ("lastName");
			}

			this.ProcessingSvc.DecrementShow();
		}

		void SetupContext ()
		{
			EditContext = new EditContext (Patient);
		}

		/// <summary>
		/// IsNew is read before the save call, so the branch below reflects whether this was an
		/// insert, whatever the save does to the model.
		/// </summary>
		async Task Save ()
		{
			bool isNew = Patient.IsNew;

			var saveResult = await StdCommandsSvc.Save (EditContext, Patient, PatientRepo, PatientModel.FriendlyName);

			// A false result from StdCommandsSvc.Save ends the method with no navigation and no
			// title refresh.
			if (!saveResult)
				return;

			// Now that we've saved, we should go to the view page, if we did an "Insert".
			if (isNew)
			{
				// Now that the Patient has been saved and we are in this method, signifying an Insert,
				// we should navigate to the view page. We are putting something
				// on the ProcessingSvc so that the top nav links are disabled and nobody tries navigating
				// while we're doing the NavMgr.
				this.ProcessingSvc.IncrementShow ();
				// Moves to the view URL for the patient's PatientId as it stands after the save.
				NavMgr.NavigateTo (UrlMgr.PatientWP.Demo.View (Patient.PatientId));
			}
			else
			{
				// For an update, the page stays put and asks the workplace to refresh its info
				// title, since edited fields such as the name may appear there.
				PatientWorkPlaceStateSvc.RequestInfoTitleUpdate ();
			}
		}

		/// <summary>
		/// Deletes through the shared command service, passing the display name along with the
		/// friendly type name. Only on success does it leave for the find page; on failure the form
		/// stays as it was.
		/// </summary>
		async Task Delete ()
		{
			bool success = await StdCommandsSvc.Delete (Patient, PatientRepo, PatientModel.FriendlyName, Patient.DisplayName);

			if (success)
				NavMgr.NavigateTo (UrlMgr.PatientWP.Demo.Find);
		}

		#region Rendering

		/// <summary>
		/// Sequence numbers are fixed literals so Blazor's diff can match frames between renders.
		/// The title is emitted before the Loading check, so it shows even while data is loading.
		/// </summary>
		protected override void BuildRenderTree (RenderTreeBuilder builder)
		{
			builder.OpenComponent<PhsPageTitle> (0);
			builder.AddAttribute (1, "Title", "Demographics");
			builder.CloseComponent ();

			if (this.Loading)
				return;

			builder.OpenElement (2, "div");
			builder.AddAttribute (3, "class", "patient-wp-list-layout");

			builder.OpenComponent<PatientWPToolbar> (4);
			builder.AddAttribute (5, "TaskType", (TaskType?) TaskType.Patient);
			builder.AddAttribute (6, "SourceObjectId", (int?) this.PatientId);
			builder.AddAttribute (7, "TaskId", TaskId);
			// The toolbar's child content is the BuildToolbarItems method used as a
			// RenderFragment, so it re-reads canSave and canDelete on each render.
			builder.AddAttribute (8, "ChildContent", (RenderFragment) BuildToolbarItems);
			builder.CloseComponent ();

			builder.OpenElement (9, "div");
			builder.AddAttribute (10, "class", "overflow-auto");
			builder.OpenComponent<EditForm> (11);
			builder.AddAttribute (12, "EditContext", EditContext);
			// The EditForm's context argument is ignored. BuildForm binds to this.Patient
			// directly, which is the model EditContext was built over.
			builder.AddAttribute (13, "ChildContent", (RenderFragment<EditContext>) (editFormContext => BuildForm));
			builder.CloseComponent ();
			builder.CloseElement ();

			builder.CloseElement ();
		}

		/// <summary>
		/// Emits Save, Delete, label and report items. Save and Delete are enabled by the
		/// permission flags set in OnParametersSetAsync.
		/// </summary>
		void BuildToolbarItems (RenderTreeBuilder builder)
		{
			builder.OpenComponent<DxToolbarItem> (0);
			builder.AddAttribute (1, "Text", "Save");
			builder.AddAttribute (2, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs> (this, Save));
			builder.AddAttribute (3, "Enabled", this.canSave);
			builder.AddAttribute (4, "RenderStyle", ButtonRenderStyle.Primary);
			builder.AddAttribute (5, "IconCssClass", "oi oi-check");
			builder.CloseComponent ();

			builder.OpenComponent<DxToolbarItem> (6);
			builder.AddAttribute (7, "Text", "Delete");
			builder.AddAttribute (8, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs> (this, Delete));
			builder.AddAttribute (9, "Enabled", this.canDelete);
			builder.AddAttribute (10, "RenderStyle", ButtonRenderStyle.Secondary);
			builder.AddAttribute (11, "IconCssClass", "oi oi-trash");
			builder.CloseComponent ();

			builder.OpenComponent<LabelToolbarItem> (12);
			builder.AddAttribute (13, "BeginGroup", true);
			// Passes this page as the provider, so the label item gets its label types and source
			// id from LabelTypes and GetSourceDataId below.
			builder.AddAttribute (14, "DataProvider", (ILabelDataProvider) this);
			builder.CloseComponent ();

			builder.OpenComponent<ReportToolbarItem> (15);
			builder.AddAttribute (16, "PublishContexts", new List<ReportPublishContext> { ReportPublishContext.Patient });
			builder.AddAttribute (17, "PatientId", (int?) this.PatientId);
			builder.CloseComponent ();
		}

		/// <summary>
		/// The DataAnnotationsValidator sits inside the EditForm, so it validates the data
		/// annotations of the model behind EditContext.
		/// </summary>
		void BuildForm (RenderTreeBuilder builder)
		{
			builder.OpenComponent<DataAnnotationsValidator> (0);
			builder.CloseComponent ();

			builder.OpenComponent<DxFormLayout> (1);
			builder.AddAttribute (2, "ChildContent", (RenderFragment) BuildGroups);
			builder.CloseComponent ();
		}

		/// <summary>
		/// Each group is wrapped in its own region by AddGroup, which lets the items inside every
		/// group restart their sequence numbers at 0.
		/// </summary>
		void BuildGroups (RenderTreeBuilder builder)
		{
			AddGroup (builder, 0, "Basic Demographics", BuildBasicItems);
			AddGroup (builder, 1, "Note", BuildNoteItems, "phs-layout-no-padding");
			AddGroup (builder, 2, "Other Identifiers", BuildIdentifierItems);
			AddGroup (builder, 3, "Academic Information", BuildAcademicItems);
			AddGroup (builder, 4, "Other Information", BuildOtherItems);
		}

		/// <summary>
		/// Every item pairs a caption taken from the property expression with an editor fragment. A
		/// trailing 6 sets ColSpanXs, and the extra true on InternationalPatient starts a new row
		/// so the check boxes begin together.
		/// </summary>
		void BuildBasicItems (RenderTreeBuilder builder)
		{
			AddItem (builder, 0, CaptionFor (() => Patient.LastName),
				TextBox (Patient.LastName, value => Patient.LastName = value, () => Patient.LastName, "lastName"));
			AddItem (builder, 1, CaptionFor (() => Patient.FirstName),
				TextBox (Patient.FirstName, value => Patient.FirstName = value, () => Patient.FirstName));
			AddItem (builder, 2, CaptionFor (() => Patient.MiddleName),
				TextBox (Patient.MiddleName, value => Patient.MiddleName = value, () => Patient.MiddleName));
			AddItem (builder, 3, CaptionFor (() => Patient.Aka),
				TextBox (Patient.Aka, value => Patient.Aka = value, () => Patient.Aka));
			AddItem (builder, 4, CaptionFor (() => Patient.DateOfBirth),
				DateEdit (Patient.DateOfBirth, value => Patient.DateOfBirth = value, () => Patient.DateOfBirth));
			AddItem (builder, 5, CaptionFor (() => Patient.Gender),
				Editor<PhsComboEnum<Gender?>, Gender?> ("Value", Patient.Gender, value => Patient.Gender = value, () => Patient.Gender));
			AddItem (builder, 6, CaptionFor (() => Patient.MaritalStatus),
				Editor<PhsComboEnum<MaritalStatus?>, MaritalStatus?> ("Value", Patient.MaritalStatus, value => Patient.MaritalStatus = value, () => Patient.MaritalStatus));
			AddItem (builder, 7, CaptionFor (() => Patient.NameSuffix),
				Editor<PhsComboEnum<NameSuffix?>, NameSuffix?> ("Value", Patient.NameSuffix, value => Patient.NameSuffix = value, () => Patient.NameSuffix, AllowNull));
			AddItem (builder, 8, CaptionFor (() => Patient.NamePrefix),
				Editor<PhsComboEnum<NamePrefix?>, NamePrefix?> ("Value", Patient.NamePrefix, value => Patient.NamePrefix = value, () => Patient.NamePrefix, AllowNull));
			// The whole email pattern is wrapped in an optional group, so an empty value still
			// satisfies the mask.
			AddItem (builder, 9, CaptionFor (() => Patient.EmailAddress),
				MaskedInput (Patient.EmailAddress, value => Patient.EmailAddress = value, () => Patient.EmailAddress, "(.+@[^\\.].*\\.[a-zA-Z]{2,})?"));
			// The regex mask allows 0 to 20 digits. The display format is applied only when the
			// stored value is exactly 10 characters long; any other length, such as 11 digits or
			// an empty value, gets an empty format string.
			AddItem (builder, 10, CaptionFor (() => Patient.CellPhone),
				MaskedInput (Patient.CellPhone, value => Patient.CellPhone = value, () => Patient.CellPhone, "[0-9]{0,20}?",
					Patient?.CellPhone?.Length == 10 ? "(000) 000-0000" : ""));
			AddItem (builder, 11, CaptionFor (() => Patient.InternationalPatient),
				CheckBox (Patient.InternationalPatient, value => Patient.InternationalPatient = value, () => Patient.InternationalPatient), 6, true);
			// Uses a literal caption instead of CaptionFor, so the label does not follow the
			// property's metadata.
			AddItem (builder, 12, "Restricted",
				CheckBox (Patient.RestrictAccess, value => Patient.RestrictAccess = value, () => Patient.RestrictAccess), 6);
			AddItem (builder, 13, CaptionFor (() => Patient.BursarHold),
				CheckBox (Patient.BursarHold, value => Patient.BursarHold = value, () => Patient.BursarHold), 6);
			AddItem (builder, 14, CaptionFor (() => Patient.FinancialHold),
				CheckBox (Patient.FinancialHold, value => Patient.FinancialHold = value, () => Patient.FinancialHold), 6);
			AddItem (builder, 15, CaptionFor (() => Patient.RecordRelease),
				CheckBox (Patient.RecordRelease, value => Patient.RecordRelease = value, () => Patient.RecordRelease), 6);
			AddItem (builder, 16, CaptionFor (() => Patient.Veteran),
				CheckBox (Patient.Veteran, value => Patient.Veteran = value, () => Patient.Veteran), 6);
		}

		/// <summary>
		/// Built directly instead of through AddItem so the memo has no caption, spans all 12
		/// extra-small columns and uses the no-padding class. The Rows attribute goes in through
		/// the addParameters hook at sequence 1.
		/// </summary>
		void BuildNoteItems (RenderTreeBuilder builder)
		{
			builder.OpenComponent<DxFormLayoutItem> (0);
			builder.AddAttribute (1, "ColSpanXs", 12);
			builder.AddAttribute (2, "CssClass", "phs-layout-no-padding");
			builder.AddAttribute (3, "Template", (RenderFragment<object>) (context =>
				Editor<PhsMemo, string> ("Text", Patient.Note, value => Patient.Note = value, () => Patient.Note,
					memo => memo.AddAttribute (1, "Rows", 4))));
			builder.CloseComponent ();
		}

		void BuildIdentifierItems (RenderTreeBuilder builder)
		{
			AddItem (builder, 0, CaptionFor (() => Patient.Ssn),
				TextBox (Patient.Ssn, value => Patient.Ssn = value, () => Patient.Ssn));
			AddItem (builder, 1, CaptionFor (() => Patient.Institutionid),
				TextBox (Patient.Institutionid, value => Patient.Institutionid = value, () => Patient.Institutionid));
			AddItem (builder, 2, CaptionFor (() => Patient.Institutuioneid),
				TextBox (Patient.Institutuioneid, value => Patient.Institutuioneid = value, () => Patient.Institutuioneid));
			AddItem (builder, 3, CaptionFor (() => Patient.BursarId),
				TextBox (Patient.BursarId, value => Patient.BursarId = value, () => Patient.BursarId));
		}

		void BuildAcademicItems (RenderTreeBuilder builder)
		{
			AddItem (builder, 0, CaptionFor (() => Patient.MatriculationDate),
				DateEdit (Patient.MatriculationDate, value => Patient.MatriculationDate = value, () => Patient.MatriculationDate));
			AddItem (builder, 1, CaptionFor (() => Patient.WithdrawalDate),
				DateEdit (Patient.WithdrawalDate, value => Patient.WithdrawalDate = value, () => Patient.WithdrawalDate));
			AddItem (builder, 2, CaptionFor (() => Patient.AcademicDivisionId),
				ComboLookup (Lookups[LookupName.AcademicDivision], Patient.AcademicDivisionId, value => Patient.AcademicDivisionId = value, () => Patient.AcademicDivisionId));
			AddItem (builder, 3, CaptionFor (() => Patient.AcademicSchoolId),
				ComboLookup (Lookups[LookupName.AcademicSchool], Patient.AcademicSchoolId, value => Patient.AcademicSchoolId = value, () => Patient.AcademicSchoolId));
			AddItem (builder, 4, CaptionFor (() => Patient.Gpa),
				SpinEdit (Patient.Gpa, value => Patient.Gpa = value, () => Patient.Gpa));
			AddItem (builder, 5, CaptionFor (() => Patient.AcademicMajor),
				TextBox (Patient.AcademicMajor, value => Patient.AcademicMajor = value, () => Patient.AcademicMajor));
			AddItem (builder, 6, CaptionFor (() => Patient.FullTimeIndicator),
				Editor<PhsComboEnum<FullTime?>, FullTime?> ("Value", Patient.FullTimeIndicator, value => Patient.FullTimeIndicator = value, () => Patient.FullTimeIndicator));
			AddItem (builder, 7, CaptionFor (() => Patient.ResidenceStatusId),
				ComboLookup (Lookups[LookupName.ResidenceStatus], Patient.ResidenceStatusId, value => Patient.ResidenceStatusId = value, () => Patient.ResidenceStatusId));
			AddItem (builder, 8, CaptionFor (() => Patient.EntryTerm),
				TextBox (Patient.EntryTerm, value => Patient.EntryTerm = value, () => Patient.EntryTerm));
			AddItem (builder, 9, CaptionFor (() => Patient.CreditHours),
				SpinEdit (Patient.CreditHours, value => Patient.CreditHours = value, () => Patient.CreditHours));
			AddItem (builder, 10, CaptionFor (() => Patient.AcademicClass),
				TextBox (Patient.AcademicClass, value => Patient.AcademicClass = value, () => Patient.AcademicClass));
			AddItem (builder, 11, CaptionFor (() => Patient.AcademicStatus),
				TextBox (Patient.AcademicStatus, value => Patient.AcademicStatus = value, () => Patient.AcademicStatus));
			AddItem (builder, 12, CaptionFor (() => Patient.AcademicLevel),
				TextBox (Patient.AcademicLevel, value => Patient.AcademicLevel = value, () => Patient.AcademicLevel));
			AddItem (builder, 13, CaptionFor (() => Patient.NcaaCode),
				TextBox (Patient.NcaaCode, value => Patient.NcaaCode = value, () => Patient.NcaaCode));
			AddItem (builder, 14, CaptionFor (() => Patient.NumberCourses),
				SpinEdit (Patient.NumberCourses, value => Patient.NumberCourses = value, () => Patient.NumberCourses));
		}

		void BuildOtherItems (RenderTreeBuilder builder)
		{
			AddItem (builder, 0, CaptionFor (() => Patient.EthnicityId),
				ComboLookup (Lookups[LookupName.Ethnicity], Patient.EthnicityId, value => Patient.EthnicityId = value, () => Patient.EthnicityId));
			AddItem (builder, 1, "Pref. Language",
				ComboLookup (Lookups[LookupName.PreferredLanguage], Patient.PreferredLanguageId, value => Patient.PreferredLanguageId = value, () => Patient.PreferredLanguageId));

			// These two items show only when Gender is Female. A null Gender becomes the enum's
			// default value. Because the gender combo's change callback targets this component,
			// picking a gender re-renders the form and adds or removes these items.
			if (Patient.Gender.GetValueOrDefault () == Gender.Female)
			{
				AddItem (builder, 2, CaptionFor (() => Patient.Pregnant),
					CheckBox (Patient.Pregnant, value => Patient.Pregnant = value, () => Patient.Pregnant), 6);
				AddItem (builder, 3, CaptionFor (() => Patient.Breastfeeding),
					CheckBox (Patient.Breastfeeding, value => Patient.Breastfeeding = value, () => Patient.Breastfeeding), 6);
			}
		}

		/// <summary>
		/// Wraps a DxFormLayoutGroup in a region keyed by the caller's sequence. The CssClass
		/// attribute is added only when given, which leaves sequence 2 unused otherwise.
		/// </summary>
		static void AddGroup (RenderTreeBuilder builder, int sequence, string caption, RenderFragment items, string cssClass = null)
		{
			builder.OpenRegion (sequence);
			builder.OpenComponent<DxFormLayoutGroup> (0);
			builder.AddAttribute (1, "Caption", caption);
			if (cssClass != null)
				builder.AddAttribute (2, "CssClass", cssClass);
			builder.AddAttribute (3, "ExpandButtonDisplayMode", GroupExpandButtonDisplayMode.Auto);
			builder.AddAttribute (4, "AnimationType", LayoutAnimationType.Slide);
			builder.AddAttribute (5, "ChildContent", items);
			builder.CloseComponent ();
			builder.CloseRegion ();
		}

		/// <summary>
		/// Regions isolate each item's internal sequence numbers. BeginRow and ColSpanXs are added
		/// only when requested, while the medium and extra-large spans always take the DefColMdSpan
		/// and DefColLgSpan values. The template ignores its context and returns the prepared
		/// editor fragment.
		/// </summary>
		static void AddItem (RenderTreeBuilder builder, int sequence, string caption, RenderFragment editor, int? colSpanXs = null, bool beginRow = false)
		{
			builder.OpenRegion (sequence);
			builder.OpenComponent<DxFormLayoutItem> (0);
			builder.AddAttribute (1, "Caption", caption);
			if (beginRow)
				builder.AddAttribute (2, "BeginRow", true);
			if (colSpanXs.HasValue)
				builder.AddAttribute (3, "ColSpanXs", colSpanXs.Value);
			builder.AddAttribute (4, "ColSpanMd", DefColMdSpan);
			builder.AddAttribute (5, "ColSpanXl", DefColLgSpan);
			builder.AddAttribute (6, "Template", (RenderFragment<object>) (context => editor));
			builder.CloseComponent ();
			builder.CloseRegion ();
		}

		/// <summary>
		/// Used as the addParameters hook for the name suffix and prefix combos, at sequence 1
		/// ahead of the bound value.
		/// </summary>
		static void AllowNull (RenderTreeBuilder builder) => builder.AddAttribute (1, "AllowNull", true);

		/// <summary>
		/// Produces the standard Blazor two-way binding triple from one name: for "Text" it adds
		/// Text, TextChanged and TextExpression. The Expression lets the EditContext identify the
		/// field for validation. Extra parameters from addParameters use sequences below 10, so
		/// they come before the fixed ones. The value is captured when the fragment is built, and
		/// fragments are rebuilt on every render.
		/// </summary>
		RenderFragment Editor<TComponent, TValue> (string valueName, TValue value, Action<TValue> setter, Expression<Func<TValue>> expression, Action<RenderTreeBuilder> addParameters = null)
			where TComponent : IComponent => builder =>
		{
			builder.OpenComponent<TComponent> (0);
			addParameters?.Invoke (builder);
			builder.AddAttribute (10, valueName, value);
			builder.AddAttribute (11, valueName + "Changed", EventCallback.Factory.Create<TValue> (this, setter));
			builder.AddAttribute (12, valueName + "Expression", expression);
			builder.CloseComponent ();
		};

		/// <summary>
		/// The optional InputCssClass is used by the last-name box so the first-load focus can find
		/// it by class.
		/// </summary>
		RenderFragment TextBox (string value, Action<string> setter, Expression<Func<string>> expression, string inputCssClass = null) =>
			Editor<PhsTextBox, string> ("Text", value, setter, expression, builder =>
			{
				if (inputCssClass != null)
					builder.AddAttribute (1, "InputCssClass", inputCssClass);
			});

		/// <summary>
		/// Date editors bind through a property named Date, so the generated attributes are Date,
		/// DateChanged and DateExpression.
		/// </summary>
		RenderFragment DateEdit (DateTime? value, Action<DateTime?> setter, Expression<Func<DateTime?>> expression) =>
			Editor<PhsDateEdit, DateTime?> ("Date", value, setter, expression);

		/// <summary>
		/// Check boxes bind through Checked with a nullable bool, matching the nullable flags on
		/// the patient model.
		/// </summary>
		RenderFragment CheckBox (bool? value, Action<bool?> setter, Expression<Func<bool?>> expression) =>
			Editor<PhsCheckBox<bool?>, bool?> ("Checked", value, setter, expression);

		/// <summary>
		/// Every spin edit here uses decimal?, including the GPA, credit hours and course count
		/// fields.
		/// </summary>
		RenderFragment SpinEdit (decimal? value, Action<decimal?> setter, Expression<Func<decimal?>> expression) =>
			Editor<PhsSpinEdit<decimal?>, decimal?> ("Value", value, setter, expression);

		/// <summary>
		/// The lookup list is supplied as the Data attribute. It comes from the Lookups result
		/// loaded in OnParametersSetAsync, indexed by lookup name.
		/// </summary>
		RenderFragment ComboLookup (LookupResult data, int? value, Action<int?> setter, Expression<Func<int?>> expression) =>
			Editor<PhsComboLookup, int?> ("Value", value, setter, expression, builder => builder.AddAttribute (1, "Data", data));

		/// <summary>
		/// The mask is interpreted as a regular expression. The display format is added only when
		/// non-null, so the empty string passed for cell phones is still sent.
		/// </summary>
		RenderFragment MaskedInput (string value, Action<string> setter, Expression<Func<string>> expression, string mask, string displayFormat = null) =>
			Editor<DxMaskedInput<string>, string> ("Value", value, setter, expression, builder =>
			{
				builder.AddAttribute (1, "Mask", mask);
				builder.AddAttribute (2, "MaskMode", MaskMode.RegEx);
				if (displayFormat != null)
					builder.AddAttribute (3, "DisplayFormat", displayFormat);
			});

		#endregion

		#region ILabelDataProvider members

		/// <summary>
		/// Which label types are we working with here (giving us label list)?
		/// </summary>
		public List<LabelType> LabelTypes => new List<LabelType> { LabelType.Patient };

		/// <summary>
		/// We need to be able to pass in the label type and return the id on the form for the source data.
		/// </summary>
		/// <param name="labelType"></param>
		/// <returns></returns>
		public int? GetSourceDataId (LabelType labelType) => labelType switch
		{
			LabelType.Patient => this.Patient?.PatientId,
			_ => null
		};

		#endregion
	}
}

#pragma warning restore 1591
