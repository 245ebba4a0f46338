/*
 * Code-behind for a Blazor grid that lists, edits, saves and deletes the entries of the lookup
 * named by LookupInfo. SetParametersAsync decides whether a reload is needed, and
 * OnParametersSetAsync then loads the schema, any related lookups, user prefs and rows. Saves from
 * the grid, from a custom editor or from a bool toggle go through the lookup repository, and a
 * successful Save reloads the rows and recomputes the page and selection for the saved row.
 * Related lookups are fetched once per load and supply the display text, filter-menu text and
 * editor lists for integer fields that point at another lookup.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.Util;
using System.Reflection;

namespace TorsaNia.UI.Pages.Admin.Lookups;

public partial class SimpleList : CyvirenComponentBase
{
	#region Injected Services
	[Inject]
	private ICachedPrefRepo prefRepo { get; set; }

	[Inject]
	private ILookupMgr lookupMgr { get; set; }

	[Inject]
	private IDialogSvc dlgSvc { get; set; }

	[Inject]
	private ILookupRepo lookupRepo { get; set; }

	[Inject]
	private IMessageSvc msgSvc { get; set; }
	
	#endregion

	#region Parameters

	[Parameter] public LookupInfo LookupInfo { get; set; }
	[Parameter] public int PageSize { get; set; } = 25;
	[Parameter] public bool ShowFilterRow { get; set; } = true;
	[Parameter] public bool ShowInactive { get; set; }
	[Parameter] public EventCallback<object> SelectionChanged { get; set; }
	[Parameter] public EventCallback PageIndexChanged { get; set; }
	[Parameter] public EventCallback ItemDeleted { get; set; }
	[Parameter] public bool DisableActions { get; set; }
	[Parameter] public bool DisplayNameAsLink { get; set; }
	[Parameter] public EventCallback<object> NameLinkClicked { get; set; }

	#endregion

	#region Variables

	/// <summary>
	/// Null until loaded, and reset to null whenever SetParametersAsync decides a reload is needed.
	/// </summary>
	private List<object> data;
	private EntityPrefDictionary prefs;
	private object selectedItem;
	private object editingItem;
	/// <summary>
	/// Set in SetParametersAsync before the new values are applied, and read in
	/// OnParametersSetAsync.
	/// </summary>
	private bool loadData;
	protected DxGrid grid;
	private int pageIndex;
	private LookupsResult relatedLookups;
	private List<LookupFieldModel> fullSchema;
	/// <summary>
	/// GetColumnName adds this prefix and GetLookupName strips it, so lookup X maps to the column
	/// name "lookupIdentifier-X".
	/// </summary>
	private const string lookupColumnIdentifier = "lookupIdentifier";
	/// <summary>
	/// False when there are no column overrides, or when none of them has a SortIndex.
	/// </summary>
	private bool AnyColumnSorted =>
		LookupInfo.ColumnInfoOverrides?.Values.Any(x => x.SortIndex != null) ?? false;
	/// <summary>
	/// With nothing being edited (a new row), the editor gets only the save and cancel callbacks.
	/// An entity being edited also passes its UniqueNumber as "UniqueId", and any other item yields
	/// null.
	/// </summary>
	private Dictionary<string, object> CustomEditorParams
	{
		get
		{
			if (editingItem == null)
				return new Dictionary<string, object>
				{
					 { "OnSave", EventCallback.Factory.Create<EntityModelBase>(this, SaveFromCustomEditor) },
					 { "OnCancelled", EventCallback.Factory.Create(this, CancelFromCustomEditor) }
				};
			if (editingItem is not EntityModelBase model)
				return null;
			return new Dictionary<string, object>
			{
				 { "UniqueId", model.UniqueNumber },
				 { "OnSave", EventCallback.Factory.Create<EntityModelBase>(this, SaveFromCustomEditor) },
				 { "OnCancelled", EventCallback.Factory.Create(this, CancelFromCustomEditor) }
			};
		}
	}
	private string focusClassText = "focus-field";
	#endregion

	#region Overrides

	public override async Task SetParametersAsync(ParameterView parameters)
	{
		var lookupInfo = parameters.GetValueOrDefault<LookupInfo>(nameof(LookupInfo));
		// Compared before base.SetParametersAsync, because after that call LookupInfo already
		// holds the incoming value.
		loadData = lookupInfo?.Name != LookupInfo?.Name;
		var showInactive = parameters.GetValueOrDefault(nameof(ShowInactive), false);
		// A change to ShowInactive also forces a reload, because FullModelForEdit filters on it.
		loadData = loadData || showInactive != ShowInactive;
		if (loadData)
			data = null;
		await base.SetParametersAsync(parameters);
	}

	private async Task OnEdit(GridEditStartEventArgs args)
	{
		editingItem = args.DataItem;
		// Moves focus to the editor element carrying the focus-field class.
		await SelectByClassName(focusClassText);
	}

	protected override async Task OnParametersSetAsync()
	{
		if (loadData)
		{
			selectedItem = null;
			// Only schema fields with a RelatedLookup contribute names. If none do, relatedLookups
			// stays null, and the code that indexes it is reached only for such fields.
			fullSchema = lookupMgr.GetFullSchema(LookupInfo.Name);
			var relatedLookupNames =
				fullSchema
					.Where(f => f.RelatedLookup.HasValue)
					.Select(f => f.RelatedLookup.Value)
					.ToList();
			relatedLookups =
				(relatedLookupNames.Any()) ?
					(await lookupRepo.GetMany(true, relatedLookupNames.ToArray())).Result :
					null;
			await GetData();
		}
	}

	private async Task GetData(int? currentId = null)
	{
		await ProcessingSvc.ShowAndInvoke(Process);
		return;
		async Task Process()
		{
			prefs = (await prefRepo.ForEntity(LookupInfo.Name.ToString())).Result;
			data = await lookupRepo.FullModelForEdit(LookupInfo.Name, ShowInactive);
			if (currentId != null)
			{
				// Requests a render with the new rows before the saved row's page and selection
				// are computed against the grid.
				StateHasChanged();
				// Finds the row whose UniqueNumber equals currentId and writes out its page index
				// and selected item for the given PageSize.
				PagingHelper.CalcPageIndexAndSelection(grid,
					data, d =>
						(d is EntityModelBase model ? model.UniqueNumber : null) == currentId,
					out pageIndex, out selectedItem,
					PageSize);
			}
		}
	}

	#endregion

	#region Methods

	private async Task UpdateSelection(object selection)
	{
		selectedItem = selection;
		await SelectionChanged.InvokeAsync(selectedItem);
	}

	/// <summary>
	/// Reads a property by the schema field name through reflection, so a missing property or a
	/// null source yields null cast to T.
	/// </summary>
	private T GetValue<T>(object source, LookupFieldModel lookupFieldModel)
	{
		return
			(T)source
			?.GetType()
			?.GetProperty(lookupFieldModel.Name)
			?.GetValue(source);
	}

	private void SetValue(object target, LookupFieldModel lookupFieldModel, object value)
	{
		target
			?.GetType()
			?.GetProperty(lookupFieldModel.Name)
			?.SetValue(target, value);
	}

	private async Task Saving(GridEditModelSavingEventArgs e)
	{
		var res = await Save((EntityModelBase)e.EditModel);
		// A failed or null result cancels the event, so the grid keeps its editor open.
		if (res is not { Success: true })
			e.Cancel = true;
	}

	private async Task SaveFromCustomEditor(EntityModelBase model)
	{
		// The custom editor is closed only when the save succeeds.
		if ((await Save(model))?.Success ?? false)
			await grid.CancelEditAsync();
	}

	private async Task CancelFromCustomEditor()
	{
		await grid.CancelEditAsync();
		// After the editor closes, the rows are reloaded from the repository.
		await GetData();
	}

	private async Task<RepoServiceResultObject> Save(EntityModelBase model)
	{
		RepoServiceResultObject res = null;
		await ProcessingSvc.ShowAndInvoke(Process);
		return res;
		async Task Process()
		{
			// The nested GetData runs inside this same ShowAndInvoke. Passing the saved id lets it
			// move to the page holding the saved row, and then the edit state is cleared and
			// SelectionChanged receives the saved result.
			res = await lookupRepo.Save(LookupInfo.Name, model);
			if (res.Success)
			{
				await GetData((res.Result as EntityModelBase)?.UniqueNumber);
				msgSvc.ShowSuccess("Lookup Saved.", "Success");
				editingItem = null;
				await UpdateSelection(res.Result);
			}
		}
	}

	private async Task Delete(object dataItem)
	{
		var dlgRes = await dlgSvc.DeleteObjectConfirmation("Lookup");
		if (dlgRes == DialogResult.Cancel)
			return;
		// Items that are not entities, or that have no UniqueNumber, are skipped without a
		// message.
		var id = (dataItem as EntityModelBase)?.UniqueNumber;
		if (id == null)
			return;
		await ProcessingSvc.ShowAndInvoke(Process);
		// Raised after processing whether or not the delete succeeded.
		await ItemDeleted.InvokeAsync();
		return;
		async Task Process()
		{
			var res = await lookupRepo.Delete(LookupInfo.Name, id.Value);
			if (res.Success)
			{
				msgSvc.ShowSuccess("Lookup Deleted.", "Success");
				await GetData();
			}
		}
	}

	private void CustomizeEditModel(GridCustomizeEditModelEventArgs e)
	{
		if (e.IsNew)
		{
			e.EditModel = LookupInfo.NewModel.Invoke();
			// New rows come from the NewModel factory and are marked Active when such a property
			// exists.
			e.EditModel?.GetType().GetProperty("Active")?.SetValue(e.EditModel, true);
		}
	}

	private void OnCustomizeFilterMenu(GridCustomizeFilterMenuEventArgs e)
	{
		var lookupName = GetLookupName(e.DataColumn.Name);
		// The column name is parsed back to a LookupName to find its related lookup.
		var lookup = lookupName != null ? relatedLookups[lookupName.Value] : null;
		e.DataItems.ForEach(di =>
		{
			var type = di.Value?.GetType();
			if (type is { IsEnum: true })
				di.DisplayText = ((Enum)di.Value).GetEnumDescription();
			if (lookup != null)
			{
				// Integer values are shown as the related entry's description and enums as their
				// description text. The items are then sorted ordinally by that text.
				if (type == typeof(int) || type == typeof(int?))
					di.DisplayText = lookup.Find(x => x.Id == (int?)di.Value)?.Description;
			}
		});
		e.DataItems.Sort((x, y) => string.CompareOrdinal(x.DisplayText, y.DisplayText));
	}

	/// <summary>
	/// Sets the property first, then saves. On success it copies the returned RowVersion onto the
	/// model so the next save carries it, and on failure it sets the property back to !value.
	/// </summary>
	private async Task UpdateBool(bool value, LookupFieldModel lookupFieldModel)
	{
		if (selectedItem is not EntityModelBase model)
			return;
		model.GetType().GetProperty(lookupFieldModel.Name)?.SetValue(model, value);
		await ProcessingSvc.ShowAndInvoke(Process);
		return;
		async Task Process()
		{
			var res = await lookupRepo.Save(LookupInfo.Name, model);
			if (res.Success)
			{
				model.RowVersion = (res.Result as EntityModelBase)?.RowVersion;
				msgSvc.ShowSuccess("Lookup Saved.", "Success");
				return;
			}
			model.GetType().GetProperty(lookupFieldModel.Name)?.SetValue(model, !value);
		}
	}

	private void GetDisplayText(GridCustomizeCellDisplayTextEventArgs e)
	{
		// Display text is chosen from the schema TypeName, and fields that are not in the schema
		// keep their default text.
		LookupFieldModel field = fullSchema.FirstOrDefault(s => s.Name == e.FieldName);
		if (field == null)
			return;
		switch (field.TypeName)
		{
			case "Enum" or "Enum?":
				e.DisplayText = ((System.Enum)e.Value).GetEnumDescription();
				break;
			case "Int" or "Int?":
			{
				if (!field.RelatedLookup.HasValue)
					return;
				var lookup = relatedLookups[field.RelatedLookup.Value];
				e.DisplayText = lookup.FirstOrDefault(d => d.Id == (int?)e.Value)?.Description;
				break;
			}
		}
	}

	/// <summary>
	/// Lists the active entries plus the one currently chosen, so a record that points at id 7
	/// still shows entry 7 after it is made inactive.
	/// </summary>
	private LookupResult FilterLookupListByActiveAndCurrent(object context, LookupFieldModel field) {
		int? currentId = null;
		if ((context as ValueEditContext)?.Value is EntityModelBase model)
			currentId = model[field.Name] as int?;
		var lookup = relatedLookups[field.RelatedLookup.Value].Where(x => x.Active || x.Id == currentId);
		var res = new LookupResult();
		lookup.ForEach(x => res.Add(x));
		return res;
	}

	private void PageChanged()
	{
		// The grid selection is cleared on each page change, and the callback is not awaited.
		grid?.ClearSelection();
		PageIndexChanged.InvokeAsync();
	}

	private string GetColumnName(LookupName lookup)
	{
		return $"{lookupColumnIdentifier}-{lookup}";
	}

	/// <summary>
	/// Drops the prefix and its dash, then parses case-insensitively, so "lookupIdentifier-X" gives
	/// X. A name without the prefix passes null to TryParse, which fails, so the method returns
	/// null.
	/// </summary>
	private LookupName? GetLookupName(string columnName)
	{
		if (columnName == null)
			return null;
		var success =
			Enum.TryParse<LookupName>(
				columnName.Contains(lookupColumnIdentifier) ? columnName[(lookupColumnIdentifier.Length + 1)..] : null,
				true,
				out var resName);
		return success ? resName : null;
	}

	#endregion
}
