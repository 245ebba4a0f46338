/*
 * A Blazor component for finding medications and handing the chosen one to its parent. Changing
 * the search type, text or a checkbox runs DoSearch, which requires at least three characters and
 * then calls the finder repository that matches the search type. Until a search has run, the
 * component shows the division's code folders for the current type. In Favorites mode it shows a
 * separate favorites list filtered by the same text. Clicking a description in any grid, or
 * choosing a favorite, wraps the item in a MedSearchResult and raises MedicationSelected.
 */
using System.Linq;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding
{
	/// <summary>
	/// The markup is built by hand in BuildRenderTree. Every search input is a property whose
	/// setter starts a search as a side effect, so assigning one anywhere, including during
	/// initialization, also triggers a search.
	/// </summary>
	public class MedSearch : TorsaNia.UI.Code.BaseComponent.CyvirenSearchableComponentBase
	{
		#region Properties
		[Microsoft.AspNetCore.Components.Inject] private TorsaNia.UI.Code.Medication.MedicationDataHelperSvc HelperSvc { get; set; }
		[Microsoft.AspNetCore.Components.Inject] private TorsaNia.UI.Code.Data.Lookup.ICachedCodeFolderRepo CodeFolderRepo { get; set; }
		[Microsoft.AspNetCore.Components.Inject] private TorsaNia.UI.Code.Data.Prefs.ICachedPrefRepo PrefRepo { get; set; }
		[Microsoft.AspNetCore.Components.Inject] private TorsaNia.UI.Code.Data.Encounter.Medications.IMedicationFinderViewRepo MfRepo { get; set; }

		/// <summary>
		/// This is the only division sent in the code folder lookup.
		/// </summary>
		[Microsoft.AspNetCore.Components.Parameter] public int DivisionId { get; set; }
		[Microsoft.AspNetCore.Components.Parameter] public Microsoft.AspNetCore.Components.EventCallback<MedSearchResult> MedicationSelected { get; set; }
		/// <summary>
		/// This value is read once, in OnInitializedAsync, to set the starting search type.
		/// </summary>
		[Microsoft.AspNetCore.Components.Parameter] public TorsaNia.UI.Code.Data.Encounter.Medications.MedFinderSearchType DefaultSearch { get; set; } = TorsaNia.UI.Code.Data.Encounter.Medications.MedFinderSearchType.OutsidePharmacy;
		/// <summary>
		/// If this list is null or empty, no types are hidden from the type combo.
		/// </summary>
		[Microsoft.AspNetCore.Components.Parameter] public System.Collections.Generic.List<TorsaNia.UI.Code.Data.Encounter.Medications.MedFinderSearchType> AvailableFinders { get; set; } = new System.Collections.Generic.List<TorsaNia.UI.Code.Data.Encounter.Medications.MedFinderSearchType>();

		/// <summary>
		/// Property to help with processing searches as a user types to prevent searches from firing every keystroke
		/// </summary>
		private readonly TorsaNia.UI.Code.Processing.Debouncer debouncer = new TorsaNia.UI.Code.Processing.Debouncer();

		/// <summary>
		/// DoSearch replaces this list on a successful search and resets it to an empty list when
		/// no search can run.
		/// </summary>
		private System.Collections.Generic.List<TorsaNia.UI.Code.Data.Encounter.Medications.MedicationFinderViewModel> SearchResults { get; set; } = new System.Collections.Generic.List<TorsaNia.UI.Code.Data.Encounter.Medications.MedicationFinderViewModel>();

		private TorsaNia.UI.Code.Data.Encounter.Medications.MedFinderSearchType searchType;
		/// <summary>
		/// The setter starts a search without awaiting it. It does not reload the folders; the
		/// combo's change handler does that separately.
		/// </summary>
		private TorsaNia.UI.Code.Data.Encounter.Medications.MedFinderSearchType SearchType
		{
			get => searchType;
			set
			{
				searchType = value;
				_ = DoSearch();
			}
		}

		private string searchText;
		/// <summary>
		/// Searches typed text through the debouncer with a 500 delay rather than on every change.
		/// The input binds on each keystroke.
		/// </summary>
		private string SearchText
		{
			get => searchText;
			set
			{
				searchText = value;

				debouncer.Trigger(() => _ = DoSearch(), 500);
			}
		}

		private bool includeDevices;
		/// <summary>
		/// This is only offered for OutsidePharmacy searches. It is passed through as
		/// IncludeDevices.
		/// </summary>
		private bool IncludeDevices
		{
			get => includeDevices;
			set
			{
				includeDevices = value;
				_ = DoSearch();
			}
		}

		private bool searchAll;
		/// <summary>
		/// This is only offered for InHouse searches. Its starting value comes from the
		/// DefaultToSearchAllInHouseMeds preference.
		/// </summary>
		private bool SearchAll
		{
			get => searchAll;
			set
			{
				searchAll = value;
				_ = DoSearch();
			}
		}

		/// <summary>
		/// Holds the folders for the current search type. SetupCodeFolders clears and refills it,
		/// and each Toggle writes its open state back onto the stored folder.
		/// </summary>
		private System.Collections.Generic.List<TorsaNia.UI.Code.Data.Medication.MedicationViewCodeFolderModel> Folders { get; } = new System.Collections.Generic.List<TorsaNia.UI.Code.Data.Medication.MedicationViewCodeFolderModel>();
		private TorsaNia.UI.Code.Data.Prefs.PrefDictionary Prefs { get; set; }
		/// <summary>
		/// For example, null gives false, "am" gives false and "amo" gives true.
		/// </summary>
		private bool CanSearch => this.SearchText?.Length > 2;

		/// <summary>
		/// This is bound two-way to the results grid, so paging is kept across re-renders until a
		/// new successful search sets it to 0.
		/// </summary>
		private int PageIndex { get; set; }

		/// <summary>
		/// Every enum value missing from AvailableFinders is hidden, as an int. For example, with
		/// AvailableFinders of InHouse and Favorites, OutsidePharmacy, LocalInventory and any other
		/// values are ignored.
		/// </summary>
		private System.Collections.Generic.List<int> ValuesToIgnore
		{
			get
			{
				return this.AvailableFinders == null || !this.AvailableFinders.Any() ? new System.Collections.Generic.List<int>() : System.Enum.GetValues<TorsaNia.UI.Code.Data.Encounter.Medications.MedFinderSearchType>()
					.Where(x => !this.AvailableFinders.Contains(x))
					.Select(x => (int)x)
					.ToList();
			}
		}

		/// <summary>
		/// This type is used only to look up column captions through CaptionFor.
		/// </summary>
		private readonly System.Type t = typeof(TorsaNia.UI.Code.Data.Encounter.Medications.MedicationFinderViewModel);
		#endregion

		#region Initializaion
		/// <summary>
		/// The order matters. Prefs must load before SearchAll reads them, and SearchType must be
		/// set before SetupCodeFolders, which reads searchType. Both setters start a search, but
		/// with no text yet each only clears the results.
		/// </summary>
		protected override async System.Threading.Tasks.Task OnInitializedAsync()
		{
			await this.SelectByClassName("search-input");

			await this.ProcessingSvc.ShowAndInvoke(async () =>
			{
				Prefs = (await PrefRepo.GetMany(TorsaNia.UI.Code.Data.Prefs.PrefName.DefaultToSearchAllInHouseMeds))
					.Result;
			});

			this.SearchAll = this.Prefs.GetBoolPref(TorsaNia.UI.Code.Data.Prefs.PrefName.DefaultToSearchAllInHouseMeds);

			this.SearchType = this.DefaultSearch;

			await SetupCodeFolders();

			this.initialized = true;
		}

		/// <summary>
		/// This flag stays false until OnInitializedAsync completes, so the favorites list cannot
		/// render earlier.
		/// </summary>
		private bool initialized = false;
		#endregion

		#region Rendering
		/// <summary>
		/// Renders the search form followed by one results area. In Favorites mode the area holds
		/// only the favorites list. Otherwise it shows folders before a search, then a results grid
		/// if there are any, then a message when a search found none.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<DxFormLayout>(0);
			builder.AddComponentParameter(1, "CssClass", "row-margin-0");
			builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildSearchGroup);
			builder.CloseComponent();

			builder.OpenElement(3, "div");
			builder.AddAttribute(4, "class", "results");

			if (initialized && searchType == MedFinderSearchType.Favorites)
			{
				builder.OpenElement(5, "div");
				builder.AddAttribute(6, "class", "mt-2");
				builder.OpenComponent<TorsaNia.UI.Pages.Patient.Medication.MedicationFavoriteList>(7);
				builder.AddComponentParameter(8, "FilterText", SearchText);
				builder.AddComponentParameter(9, "MedSelected", EventCallback.Factory.Create<TorsaNia.UI.Code.Data.Medication.MedicationFavoriteModel>(this, new System.Func<TorsaNia.UI.Code.Data.Medication.MedicationFavoriteModel, System.Threading.Tasks.Task>(AddFav)));
				builder.AddComponentParameter(10, "Context", TorsaNia.UI.Pages.Patient.Medication.MedicationFavoriteList.MedicationFavoriteListContext.PrescriptionFinder);
				builder.CloseComponent();
				builder.CloseElement();
			}
			else
			{
				// Once a search has run, the folders are hidden. DoSearch sets Searched back to
				// false when the text drops below three characters, which brings the folders back.
				if (!Searched)
				{
					foreach (TorsaNia.UI.Code.Data.Medication.MedicationViewCodeFolderModel folder in Folders.OrderBy(x => x.Name))
					{
						// Folders with a null or empty Medications list are skipped.
						if (folder.Medications?.Any() != true)
						{
							continue;
						}

						builder.OpenComponent<TorsaNia.UI.Shared.Toggle>(11);
						// Every folder reuses sequence 11, so the key lets the diff match each
						// Toggle to its folder by CodeFolderId when the list changes.
						builder.SetKey(folder.CodeFolderId);
						builder.AddComponentParameter(12, "Title", folder.Name);
						builder.AddComponentParameter(13, "Open", folder.IsOpen);
						builder.AddComponentParameter(14, "OpenChanged", EventCallback.Factory.Create<bool>(this, (bool value) => folder.IsOpen = value));
						builder.AddAttribute(15, "ChildContent", (RenderFragment)(grid =>
						{
							grid.OpenComponent<DxGrid>(0);
							grid.AddComponentParameter(1, "Data", folder.Medications);
							// A page size of int.MaxValue puts every medication in the folder on
							// one page.
							grid.AddComponentParameter(2, "PageSize", int.MaxValue);
							grid.AddComponentParameter(3, "AllowSelectRowByClick", false);
							grid.AddComponentParameter(4, "AllowSort", true);
							grid.AddAttribute(5, "Columns", (RenderFragment)(columns => AddDescriptionColumn(columns, 0, 80)));
							grid.CloseComponent();
						}));
						builder.CloseComponent();
					}
				}

				if (SearchResults?.Any() == true)
				{
					builder.OpenComponent<DxGrid>(16);
					builder.AddComponentParameter(17, "Data", SearchResults);
					builder.AddComponentParameter(18, "CssClass", "mt-2");
					builder.AddComponentParameter(19, "PageSize", 10);
					builder.AddComponentParameter(20, "AllowSelectRowByClick", true);
					builder.AddComponentParameter(21, "AllowSort", false);
					builder.AddComponentParameter(22, "PageIndex", PageIndex);
					builder.AddComponentParameter(23, "PageIndexChanged", EventCallback.Factory.Create<int>(this, (int value) => PageIndex = value));
					builder.AddAttribute(24, "Columns", (RenderFragment)BuildResultColumns);
					builder.CloseComponent();
				}

				// The SearchResults null check keeps this branch from showing the message when
				// there is no list at all.
				if (Searched && SearchResults != null && !SearchResults.Any())
				{
					builder.OpenComponent<TorsaNia.UI.Shared.CyvirenAlert>(25);
					builder.AddComponentParameter(26, "CssClass", "mt-3");
					builder.AddComponentParameter(27, "Message", "No Medications Found");
					builder.CloseComponent();
				}
			}

			builder.CloseElement();
		}

		/// <summary>
		/// The Devices and Search All checkboxes appear only for the search type they apply to. All
		/// of these inputs are read-only or disabled while a search is running.
		/// </summary>
		private void BuildSearchGroup(RenderTreeBuilder builder)
		{
			builder.OpenComponent<DxFormLayoutGroup>(0);
			builder.AddComponentParameter(1, "Caption", "Search");
			builder.AddAttribute(2, "ChildContent", (RenderFragment)(group =>
			{
				AddLayoutItem(group, 0, "Search Type", combo =>
				{
					combo.OpenComponent<TorsaNia.UI.Code.Controls.Editors.CyvirenComboEnum<MedFinderSearchType>>(0);
					combo.AddComponentParameter(1, "Value", SearchType);
					combo.AddComponentParameter(2, "ValuesToIgnore", ValuesToIgnore);
					// The setter starts a search for the new type. The returned task then reloads
					// the folders for that type, which does nothing in Favorites mode.
					combo.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<MedFinderSearchType>(this, (MedFinderSearchType value) =>
					{
						SearchType = value;
						return SetupCodeFolders();
					}));
					combo.AddComponentParameter(4, "AllowNull", false);
					combo.AddComponentParameter(5, "ReadOnly", Searching);
					combo.CloseComponent();
				});

				AddLayoutItem(group, 1, "Search For", text =>
				{
					text.OpenComponent<TorsaNia.UI.Code.Controls.Editors.CyvirenTextBox>(0);
					text.AddComponentParameter(1, "InputCssClass", "search-input");
					text.AddComponentParameter(2, "ReadOnly", Searching);
					text.AddComponentParameter(3, "BindValueMode", BindValueMode.OnInput);
					text.AddComponentParameter(4, "Text", SearchText);
					text.AddComponentParameter(5, "TextChanged", EventCallback.Factory.Create<string>(this, (string value) => SearchText = value));
					text.AddComponentParameter(6, "TextExpression", (System.Linq.Expressions.Expression<System.Func<string>>)(() => SearchText));
					text.CloseComponent();
				});

				if (SearchType == MedFinderSearchType.OutsidePharmacy)
				{
					AddLayoutItem(group, 2, "Devices", CheckBox(IncludeDevices, value => IncludeDevices = value, () => IncludeDevices));
				}

				if (SearchType == MedFinderSearchType.InHouse)
				{
					AddLayoutItem(group, 3, "Search All", CheckBox(SearchAll, value => SearchAll = value, () => SearchAll));
				}
			}));
			builder.CloseComponent();
		}

		/// <summary>
		/// Columns depend on the search type. Each branch uses its own sequence numbers, so the
		/// columns of one type are never matched to another's when the type changes.
		/// </summary>
		private void BuildResultColumns(RenderTreeBuilder columns)
		{
			AddDescriptionColumn(columns, 0, 300);

			if (SearchType == MedFinderSearchType.OutsidePharmacy)
			{
				AddColumn(columns, 1, "Form", "200");
				AddColumn(columns, 2, "Strength", "75");
				AddColumn(columns, 3, "Route", "100");
			}

			if (SearchType == MedFinderSearchType.InHouse)
			{
				AddColumn(columns, 4, "Fee", "65", true);
				AddColumn(columns, 5, "Route", "100");
				AddColumn(columns, 6, "Form", "100");
				AddColumn(columns, 7, "Strength", "75");
			}

			if (SearchType == MedFinderSearchType.LocalInventory)
			{
				AddColumn(columns, 8, "Labeler", "100");
				AddColumn(columns, 9, "Fee", "65", true);
				AddColumn(columns, 10, "Route", "100");
				AddColumn(columns, 11, "Form", "100");
				AddColumn(columns, 12, "Strength", "75");
				AddColumn(columns, 13, "NDC", "100");
			}
		}

		/// <summary>
		/// The region gives each call its own sequence space, so the numbering that restarts at 0
		/// inside does not clash between items. The content ignores the layout item's context
		/// object.
		/// </summary>
		private static void AddLayoutItem(RenderTreeBuilder builder, int sequence, string caption, RenderFragment content)
		{
			builder.OpenRegion(sequence);
			builder.OpenComponent<DxFormLayoutItem>(0);
			builder.AddComponentParameter(1, "Caption", caption);
			builder.AddComponentParameter(2, "ColSpanMd", 4);
			builder.AddAttribute(3, "ChildContent", (RenderFragment<object>)(_ => content));
			builder.CloseComponent();
			builder.CloseRegion();
		}

		/// <summary>
		/// The checked value is captured when the fragment is built. Changes go through the setter,
		/// which starts a search.
		/// </summary>
		private RenderFragment CheckBox(bool value, System.Action<bool> setter, System.Linq.Expressions.Expression<System.Func<bool>> expression)
		{
			return builder =>
			{
				builder.OpenComponent<TorsaNia.UI.Code.Controls.Editors.CyvirenCheckBox<bool>>(0);
				builder.AddComponentParameter(1, "Enabled", !Searching);
				builder.AddComponentParameter(2, "Checked", value);
				builder.AddComponentParameter(3, "CheckedChanged", EventCallback.Factory.Create<bool>(this, setter));
				builder.AddComponentParameter(4, "CheckedExpression", expression);
				builder.CloseComponent();
			};
		}

		/// <summary>
		/// Builds the Description column, sorted ascending as the first sort key. Each cell renders
		/// as a link that passes its row to AddMed. The folder grids use a minimum width of 80, and
		/// the results grid uses 300.
		/// </summary>
		private void AddDescriptionColumn(RenderTreeBuilder builder, int sequence, int minWidth)
		{
			builder.OpenRegion(sequence);
			builder.OpenComponent<DxGridDataColumn>(0);
			builder.AddComponentParameter(1, "FieldName", "Description");
			builder.AddComponentParameter(2, "Caption", TorsaNia.UI.Code.BaseComponent.CyvirenComponentBase.CaptionFor(t, "Description"));
			builder.AddComponentParameter(3, "MinWidth", minWidth);
			builder.AddComponentParameter(4, "SortOrder", GridColumnSortOrder.Ascending);
			builder.AddComponentParameter(5, "SortIndex", 0);
			builder.AddAttribute(6, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
			{
				// If the row is not a MedicationFinderViewModel, med is null. The link then shows
				// no text, and AddMed ignores the click.
				MedicationFinderViewModel med = context.DataItem as MedicationFinderViewModel;
				cell.OpenComponent<TorsaNia.UI.Code.Controls.CyvirenNavLink>(0);
				cell.AddComponentParameter(1, "class", "d-block text-start");
				cell.AddComponentParameter(2, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, new System.Func<System.Threading.Tasks.Task>(() => AddMed(med))));
				cell.AddAttribute(3, "ChildContent", (RenderFragment)(link => link.AddContent(0, med?.Description)));
				cell.CloseComponent();
			}));
			builder.CloseComponent();
			builder.CloseRegion();
		}

		private void AddColumn(RenderTreeBuilder builder, int sequence, string fieldName, string width, bool isCurrency = false)
		{
			builder.OpenRegion(sequence);
			builder.OpenComponent<DxGridDataColumn>(0);
			builder.AddComponentParameter(1, "FieldName", fieldName);
			if (isCurrency)
			{
				// Currency columns are left-aligned and use the standard "c" currency format.
				builder.AddComponentParameter(2, "TextAlignment", GridTextAlignment.Left);
				builder.AddComponentParameter(3, "DisplayFormat", "c");
			}
			builder.AddComponentParameter(4, "Caption", TorsaNia.UI.Code.BaseComponent.CyvirenComponentBase.CaptionFor(t, fieldName));
			builder.AddComponentParameter(5, "Width", width);
			builder.CloseComponent();
			builder.CloseRegion();
		}
		#endregion

		#region UI Events
		/// <summary>
		/// Runs every time a search input changes, with the type-specific query delegated to
		/// DoSpecificSearch.
		/// </summary>
		private async System.Threading.Tasks.Task DoSearch()
		{
			// Favorites never queries here because the favorites list filters itself. Short text
			// clears the results and resets Searched.
			if (!CanSearch || this.SearchType == MedFinderSearchType.Favorites)
			{
				this.Searched = false;
				this.SearchResults = new System.Collections.Generic.List<TorsaNia.UI.Code.Data.Encounter.Medications.MedicationFinderViewModel>();
				// A re-render is requested explicitly because this can run from a property setter
				// or a debounce callback rather than from a component event.
				this.StateHasChanged();
				return;
			}

			// This flag makes the inputs read-only until the search finishes.
			this.Searching = true;
			await this.DoSearch(async () =>
			{
				TorsaNia.UI.Code.Data.RepoServiceResult<System.Collections.Generic.List<TorsaNia.UI.Code.Data.Encounter.Medications.MedicationFinderViewModel>> result = await DoSpecificSearch();
				// On failure the previous results and page are kept.
				if (result.Success)
				{
					this.SearchResults = result.Result;
					this.PageIndex = 0;
				}
			});
			this.Searching = false;
		}

		private async System.Threading.Tasks.Task<TorsaNia.UI.Code.Data.RepoServiceResult<System.Collections.Generic.List<TorsaNia.UI.Code.Data.Encounter.Medications.MedicationFinderViewModel>>> DoSpecificSearch()
		{
			// The method maps the current search type to its argument model and repository call.
			// Outside pharmacy searches always ask for dispensable drugs.
			switch (SearchType)
			{
				case TorsaNia.UI.Code.Data.Encounter.Medications.MedFinderSearchType.OutsidePharmacy:
					var args = new TorsaNia.UI.Code.Data.Encounter.Medications.OutsidePharmacySearchArgsModel
					{
						SearchText = this.SearchText,
						DrugType = TorsaNia.UI.Code.Data.FDBDrugType.DispensableDrug,
						IncludeDevices = this.IncludeDevices
					};
					return await MfRepo.FindOutsidePharmacy(args);
				case TorsaNia.UI.Code.Data.Encounter.Medications.MedFinderSearchType.InHouse:
					var inHouseArgs = new TorsaNia.UI.Code.Data.Encounter.Medications.InHouseSearchArgsModel
					{
						SearchText = this.SearchText,
						SearchAll = this.SearchAll
					};
					return await MfRepo.FindInHouse(inHouseArgs);
				case TorsaNia.UI.Code.Data.Encounter.Medications.MedFinderSearchType.LocalInventory:
					var localInventorArgs = new TorsaNia.UI.Code.Data.Encounter.Medications.LocalInventorySearchArgsModel
					{
						SearchText = this.SearchText
					};
					return await MfRepo.FindLocalInventory(localInventorArgs);
				// Any type without a case here, Favorites included, throws instead of
				// returning a result.
				default:
					throw new System.ArgumentException($"Unexpected SearchType : {SearchType}.");
			}
		}

		/// <summary>
		/// A null favorite is ignored. Otherwise it is wrapped and handed to the parent.
		/// </summary>
		private System.Threading.Tasks.Task AddFav(TorsaNia.UI.Code.Data.Medication.MedicationFavoriteModel fav)
		{
			if (fav == null)
			{
				return System.Threading.Tasks.Task.CompletedTask;
			}

			return this.MedicationSelected.InvokeAsync(new MedSearchResult(fav));
		}

		/// <summary>
		/// A null medication, such as a row of an unexpected type, is ignored. Otherwise it is
		/// wrapped and raised to the parent.
		/// </summary>
		private System.Threading.Tasks.Task AddMed(TorsaNia.UI.Code.Data.Encounter.Medications.MedicationFinderViewModel med)
		{
			if (med == null)
			{
				return System.Threading.Tasks.Task.CompletedTask;
			}

			return this.MedicationSelected.InvokeAsync(new MedSearchResult(med));
		}
		#endregion

		#region Utilities
		/// <summary>
		/// Reloads the division's code folders for the current type, using the type mapped by
		/// HelperSvc. Favorites mode returns early, so the folders from the previous type stay in
		/// the list but are not rendered.
		/// </summary>
		private async System.Threading.Tasks.Task SetupCodeFolders()
		{
			if (this.searchType == TorsaNia.UI.Code.Data.Encounter.Medications.MedFinderSearchType.Favorites)
			{
				return;
			}

			TorsaNia.UI.Code.Data.Medication.MedicationViewCodeFolderSearchArgsModel args = new TorsaNia.UI.Code.Data.Medication.MedicationViewCodeFolderSearchArgsModel
			{
				DivisionIds = new System.Collections.Generic.List<int> { this.DivisionId },
				MedicationType = HelperSvc.ConvertToMedType(searchType)
			};

			System.Collections.Generic.List<TorsaNia.UI.Code.Data.Medication.MedicationViewCodeFolderModel> codeFolders = (await this.CodeFolderRepo.GetMedicationFolders(args)).Result;
			// The folders are stored sorted by name, each one passed through JsonHelper.Clone, and
			// the render sorts them by name again.
			this.Folders.Clear();
			codeFolders
				.OrderBy(x => x.Name)
				.ForEach(x => this.Folders.Add(TorsaNia.UI.Code.Json.JsonHelper.Clone(x)));
		}
		#endregion
	}
}
