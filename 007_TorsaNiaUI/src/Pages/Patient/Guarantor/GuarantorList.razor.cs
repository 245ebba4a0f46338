/*
 * Shows a patient's guarantors in a DevExpress grid, with a per-row action menu for view/edit,
 * delete and audit, or an alert when there are none. Initialization loads the rows, the current
 * user's admin flag and the entity preferences inside the processing indicator, and nothing
 * renders until that finishes. The base grid class handles item storage, paging, selection and
 * delete confirmation; this class wires the grid's page and selection events to it. New and
 * existing guarantors go through the same edit dialog, and a saved result causes a reload and
 * reselection.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Guarantor;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Guarantor
{
	public class GuarantorList : PhsSelectableGridBase<GuarantorModel>
	{
		[Inject]private IAuditSvc AuditSvc { get; set; }
		[Inject]private LayoutConfigSvc GridConfigSvc { get; set; }
		[Inject]private ICurrentUserRepo CurrUserRepo { get; set; }
		[Inject]private IGuarantorRepo GuarantorRepo { get; set; }
		[Inject]private ICachedPrefRepo PrefRepo { get; set; }

		[Parameter]public int PatientId { get; set; }
		[Parameter]public bool HideActions { get; set; }

		[Parameter]public bool ReadOnly { get; set; }
		[Parameter]public EventCallback<GuarantorModel> OnGuarantorClick { get; set; }
		[Parameter]public bool SelectOnRelationshipClick { get; set; }

		/// <summary>
		/// Stays true until OnInitializedAsync has loaded both the rows and prefs, and
		/// BuildRenderTree emits nothing meanwhile, so the action cells never read prefs before it
		/// is set.
		/// </summary>
		bool loading = true;
		bool currUserIsAdmin = false;

		EntityPrefDictionary prefs;

		/// <summary>
		/// Rows are identified by GuarantorId; a null item yields null.
		/// </summary>
		protected override int? GetUniqueId(GuarantorModel item) => item?.GuarantorId;

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			if (loading)
				return;

			builder.OpenElement(0, "div");
			builder.AddAttribute(1, "class", "grid");
			// A null or empty Items shows the "No Guarantors" alert instead of the grid.
			if (Items?.Any() == true)
			{
				var modelType = typeof(GuarantorModel);
				builder.OpenComponent<DxGrid>(2);
				builder.AddComponentParameter(3, "Data", Items);
				builder.AddComponentParameter(4, "KeyFieldName", "GuarantorId");
				// Column resizing, and sorting below, are enabled only while the layout service is
				// in config mode.
				builder.AddComponentParameter(5, "ColumnResizeMode", GridConfigSvc.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
				builder.AddComponentParameter(6, "CssClass", "mt-1");
				builder.AddComponentParameter(7, "TextWrapEnabled", false);
				builder.AddComponentParameter(8, "PagerVisible", true);
				builder.AddComponentParameter(9, "PageSize", PageSize);
				builder.AddComponentParameter(10, "PageIndex", GridPageIndex);
				builder.AddComponentParameter(11, "PageIndexChanged", EventCallback.Factory.Create<int>(this, new Func<int, Task>(PageIndexChanged)));
				builder.AddComponentParameter(12, "SelectedDataItem", SelectedItem);
				// The grid reports its selection as object, and it is passed to the base class's
				// SetSelectedDataItem.
				builder.AddComponentParameter(13, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, new Func<object, Task>(v => SetSelectedDataItem(v))));
				builder.AddComponentParameter(14, "AllowSort", GridConfigSvc.IsConfigMode);
				// Read-only mode turns off row selection by click; PageIndexChanged then only changes
				// the page.
				builder.AddComponentParameter(15, "AllowSelectRowByClick", !ReadOnly);
				// The column fragment gets the model type so CaptionFor can take captions from
				// GuarantorModel.
				builder.AddAttribute(16, "Columns", (RenderFragment)(columns => BuildColumns(columns, modelType)));
				// Stores the rendered grid instance in GridRef each time it is captured.
				builder.AddComponentReferenceCapture(17, grid => GridRef = (DxGrid)grid);
				builder.CloseComponent();
			}
			else
			{
				builder.OpenElement(18, "div");
				builder.OpenComponent<PhsAlert>(19);
				builder.AddComponentParameter(20, "CssClass", "mt-1");
				builder.AddComponentParameter(21, "Message", "No Guarantors");
				builder.CloseComponent();
				builder.CloseElement();
			}
			builder.CloseElement();
		}

		private void BuildColumns(RenderTreeBuilder builder, Type modelType)
		{
			builder.OpenComponent<DxGridCommandColumn>(0);
			builder.AddComponentParameter(1, "Caption", "Actions");
			builder.AddComponentParameter(2, "Width", "6rem");
			builder.AddComponentParameter(3, "ShowInColumnChooser", false);
			builder.AddComponentParameter(4, "NewButtonVisible", false);
			// DataItem is cast to GuarantorModel; anything else becomes null, which leaves the
			// cell empty.
			builder.AddAttribute(5, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(context => cell => BuildActionsCell(cell, context.DataItem as GuarantorModel)));
			builder.CloseComponent();

			builder.OpenComponent<DxGridDataColumn>(6);
			builder.AddComponentParameter(7, "FieldName", "Relationship");
			builder.AddComponentParameter(8, "Caption", CaptionFor(modelType, "Relationship"));
			// SortIndex 0 here and 1 on LastName give a default order by Relationship, then by
			// last name.
			builder.AddComponentParameter(9, "SortIndex", 0);
			builder.AddComponentParameter(10, "MinWidth", 100);
			builder.AddAttribute(11, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell => BuildRelationshipCell(cell, context.DataItem as GuarantorModel)));
			builder.CloseComponent();

			builder.OpenComponent<DxGridDataColumn>(12);
			builder.AddComponentParameter(13, "FieldName", "LastName");
			builder.AddComponentParameter(14, "Caption", CaptionFor(modelType, "LastName"));
			builder.AddComponentParameter(15, "SortIndex", 1);
			builder.AddComponentParameter(16, "MinWidth", 100);
			builder.CloseComponent();

			builder.OpenComponent<DxGridDataColumn>(17);
			builder.AddComponentParameter(18, "FieldName", "FirstName");
			builder.AddComponentParameter(19, "Caption", CaptionFor(modelType, "FirstName"));
			builder.AddComponentParameter(20, "MinWidth", 100);
			builder.CloseComponent();

			builder.OpenComponent<DxGridDataColumn>(21);
			builder.AddComponentParameter(22, "FieldName", "Gender");
			builder.AddComponentParameter(23, "Caption", CaptionFor(modelType, "Gender"));
			builder.AddComponentParameter(24, "MinWidth", 100);
			builder.CloseComponent();

			builder.OpenComponent<DxGridDataColumn>(25);
			builder.AddComponentParameter(26, "FieldName", "Employer");
			builder.AddComponentParameter(27, "Caption", CaptionFor(modelType, "Employer"));
			builder.AddComponentParameter(28, "MinWidth", 100);
			builder.CloseComponent();

			builder.OpenComponent<DxGridDataColumn>(29);
			builder.AddComponentParameter(30, "FieldName", "DateOfBirth");
			builder.AddComponentParameter(31, "Caption", CaptionFor(modelType, "DateOfBirth"));
			// Dates show as two-digit month, two-digit day and four-digit year, separated by
			// slashes.
			builder.AddComponentParameter(32, "DisplayFormat", "MM/dd/yyyy");
			builder.AddComponentParameter(33, "MinWidth", 100);
			builder.CloseComponent();
		}

		private void BuildActionsCell(RenderTreeBuilder builder, GuarantorModel guarantor)
		{
			// A null row renders no menu.
			if (guarantor == null)
				return;

			builder.OpenElement(0, "div");
			builder.AddAttribute(1, "class", "h-100 d-flex align-items-center w-auto");
			builder.OpenComponent<PhsDropDownButton>(2);
			builder.AddComponentParameter(3, "Text", "Actions");
			builder.AddComponentParameter(4, "SizeMode", SizeMode.Small);
			builder.AddAttribute(5, "ChildContent", (RenderFragment)(items =>
			{
				items.OpenComponent<DxContextMenuItem>(6);
				items.AddComponentParameter(7, "IconCssClass", "oi oi-pencil ");
				items.AddComponentParameter(8, "Text", "View/Edit");
				items.AddComponentParameter(9, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => EditGuarantor(guarantor)));
				// Each item's enabled state comes from the prefs loaded at initialization; Audit
				// also requires the current user to be an administrator.
				items.AddComponentParameter(10, "Enabled", prefs.CanView);
				items.CloseComponent();

				items.OpenComponent<DxContextMenuItem>(11);
				items.AddComponentParameter(12, "IconCssClass", "oi oi-trash");
				items.AddComponentParameter(13, "Text", "Delete");
				items.AddComponentParameter(14, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DeleteGuarantor(guarantor)));
				items.AddComponentParameter(15, "Enabled", prefs.CanDelete);
				items.CloseComponent();

				items.OpenComponent<DxContextMenuItem>(16);
				items.AddComponentParameter(17, "Text", "Audit");
				items.AddComponentParameter(18, "IconCssClass", "hi hi-audit");
				items.AddComponentParameter(19, "Enabled", currUserIsAdmin && prefs.CanAudit);
				// Audits are looked up by this row's GuarantorId.
				items.AddComponentParameter(20, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAudit(guarantor.GuarantorId.Value)));
				items.AddComponentParameter(21, "BeginGroup", true);
				items.CloseComponent();
			}));
			builder.CloseComponent();
			builder.CloseElement();
		}

		private void BuildRelationshipCell(RenderTreeBuilder builder, GuarantorModel guar)
		{
			if (guar == null)
				return;

			// With SelectOnRelationshipClick, the relationship becomes a link that raises
			// OnGuarantorClick with the row; otherwise it is plain text. Both show the enum's
			// description, not its raw name.
			if (SelectOnRelationshipClick)
			{
				builder.OpenComponent<PhsNavLink>(0);
				builder.AddComponentParameter(1, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnGuarantorClick.InvokeAsync(guar)));
				builder.AddAttribute(2, "ChildContent", (RenderFragment)(content => content.AddContent(3, EnumHelper.GetEnumDescription(guar.Relationship))));
				builder.CloseComponent();
				return;
			}

			builder.OpenElement(4, "div");
			builder.AddContent(5, EnumHelper.GetEnumDescription(guar.Relationship));
			builder.CloseElement();
		}

		protected override async Task OnInitializedAsync()
		{
			// Rows load before prefs, and loading is cleared only after both, so the first real
			// render has everything the action cells need.
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				await LoadData();

				// Preferences are fetched for the entity named by GuarantorModelBase.EntityName.
				this.prefs = (await this.PrefRepo.ForEntity(GuarantorModelBase.EntityName)).Result;
				loading = false;
			});
		}

		public override async Task LoadData()
		{
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				// The admin flag is refreshed on every load; a null IsAdministrator counts as
				// false.
				var user = await this.CurrUserRepo.GetFullModel();
				currUserIsAdmin = user.Result.IsAdministrator.GetValueOrDefault();

				var guarRes = await GuarantorRepo.ListForPatient(PatientId);
				// When the listing does not report success, SetItems is skipped and the rows
				// already shown stay in place.
				if (!guarRes.Success == true)
				{
					return;
				}
				await SetItems(guarRes.Result);
			});
			// Re-renders after the processing block, including when LoadData is called again after
			// a dialog save.
			StateHasChanged();
		}

		async Task PageIndexChanged(int index)
		{
			// In read-only mode the page changes but the selection is left alone.
			if (ReadOnly)
			{
				await SetPageIndex(index);
				return;
			}
			// Otherwise a page change also clears the selection, so the selection does not point
			// at a row off the current page.
			await SetPageIndexAndClearSelection(index);
		}

		/// <summary>
		/// Starts a new guarantor tied to this patient and uses the same dialog and reload path as
		/// editing.
		/// </summary>
		public async Task DoNew()
		{
			var model = new GuarantorModel{ PatientId = PatientId };
			await ShowEditDlg(model);
		}

		private async Task EditGuarantor(GuarantorModel model)
		{
			// Opens the dialog with a fresh copy from the repository rather than the grid's row
			// object; a row without an id does nothing.
			if (model?.GuarantorId != null)
			{
				var res = await this.GuarantorRepo.Get(model.GuarantorId.Value);
				await ShowEditDlg(res.Result);
			}
		}

		private async Task ShowEditDlg(GuarantorModel model)
		{
			var parameters = new Dictionary<string, object>
				{
					{ "PatientId", this.PatientId},
					{ "Guarantor", model }
				};
			// The dialog gets both the patient id and the model to edit, and returns a
			// GuarantorModel.
			var res = await DlgSvc.ShowDlg<GuarantorEditDlg, GuarantorModel>("Guarantor Editor", parameters, ModalDlgSizes.Medium);

			// A non-null result reloads the list and then selects the returned model, so the saved
			// row is highlighted among the refreshed items.
			if (res != null)
			{
				await LoadData();
				await SetSelectedDataItem(res);
			}
		}

		private async Task DeleteGuarantor(GuarantorModel model)
		{
			// The base ProcessDelete receives the repository's delete method, the row id and the
			// confirmation text.
			await ProcessDelete(this.GuarantorRepo.Delete, model.GuarantorId.Value, "Are you sure you want to delete this Guarantor?");
		}


		private Task DoAudit(int refId)
		{
			// Opens the audit view for the "Guarantor" entity and this id, titled "Patient
			// Guarantor".
			return AuditSvc.ShowEntityAudits("Guarantor", refId, "Patient Guarantor");
		}
	}
}
