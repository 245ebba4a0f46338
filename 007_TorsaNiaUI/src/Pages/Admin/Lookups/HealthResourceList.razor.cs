/*
 * Shows health resource lookup records in an editable DevExpress grid and keeps it in step with
 * the lookup repositories. Permissions loaded at initialization decide which New, Edit, Delete and
 * Active controls appear. The row list is reloaded when the LookupInfo name or ShowInactive
 * changes, and again after each delete or save. Editing works on a full HealthResourceModel
 * fetched by id rather than on the grid's view rows, and a chosen file is stored on that model as
 * Base64 text. After a save the list is refetched and the saved record's page and selection are
 * recomputed.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.HealthResource;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Pages.Admin.Lookups
{
	public class HealthResourceList : PhsComponentBase
	{
		[Inject] private IMessageSvc MsgSvc { get; set; }
		[Inject] private IDialogSvc DlgSvc { get; set; }
		[Inject] private ILookupRepo LookupRepo { get; set; }
		[Inject] private ICachedPrefRepo CachedPrefRepo { get; set; }
		[Inject] private IHealthResourceViewRepo HealthResourceViewRepo { get; set; }

		[Parameter] public LookupInfo LookupInfo { get; set; }
		[Parameter] public bool ShowInactive { get; set; }
		protected DxGrid Grid;
		/// <summary>
		/// Set by SetParametersAsync before the base applies the new values, then read by
		/// OnParametersSetAsync to decide whether to refetch.
		/// </summary>
		private bool loadData = false;
		/// <summary>
		/// CSS class placed on the Name input so that OnEdit can find and focus it.
		/// </summary>
		private string focusClassText = "focus-field";
		private List<HealthResourceViewModel> data;
		private EntityPrefDictionary prefs;
		/// <summary>
		/// The grid's current selection and page are kept here so GetData can overwrite them after
		/// a reload and the grid picks them up on the next render.
		/// </summary>
		private object selectedItem;
		private int pageIndex = 0;
		private const int PageSize = 25;

		protected override void BuildRenderTree(RenderTreeBuilder __builder)
		{
			// While data is null, for example right after a parameter change clears it, no grid is
			// rendered at all, and Grid keeps its last captured reference.
			if (data != null)
			{
				__builder.OpenComponent<DxGrid>(0);
				__builder.AddComponentParameter(1, "Data", data);
				__builder.AddComponentParameter(2, "AllowSelectRowByClick", true);
				__builder.AddComponentParameter(3, "PageSize", PageSize);
				__builder.AddComponentParameter(4, "ColumnResizeMode", GridColumnResizeMode.NextColumn);
				__builder.AddComponentParameter(5, "ShowFilterRow", true);
				// Edits bind to the model built in CustomizeEditModel, not to the view row, so
				// EditFormTemplate checks for HealthResourceModel.
				__builder.AddComponentParameter(6, "CustomizeEditModel", EventCallback.Factory.Create<GridCustomizeEditModelEventArgs>(this, CustomizeEditModel));
				__builder.AddComponentParameter(7, "EditModelSaving", EventCallback.Factory.Create<GridEditModelSavingEventArgs>(this, Saving));
				__builder.AddComponentParameter(8, "EditStart", EventCallback.Factory.Create<GridEditStartEventArgs>(this, OnEdit));
				__builder.AddComponentParameter(9, "SelectedDataItem", selectedItem);
				__builder.AddComponentParameter(10, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, value => { selectedItem = value; }));
				__builder.AddComponentParameter(11, "PageIndex", pageIndex);
				__builder.AddComponentParameter(12, "PageIndexChanged", EventCallback.Factory.Create<int>(this, value => { pageIndex = value; }));
				__builder.AddAttribute(13, "Columns", (RenderFragment)(__builder2 =>
				{
					__builder2.OpenComponent<DxGridCommandColumn>(14);
					__builder2.AddComponentParameter(15, "Width", "120px");
					__builder2.AddAttribute(16, "HeaderTemplate", (RenderFragment<GridCommandColumnHeaderTemplateContext>)(context => __builder3 =>
					{
						// The New link only appears when the entity prefs allow adding; Edit and
						// Delete below follow CanEdit and CanDelete in the same way.
						if (prefs.CanAdd)
						{
							__builder3.OpenComponent<PhsNavLink>(17);
							__builder3.AddComponentParameter(18, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Grid.StartEditNewRowAsync()));
							__builder3.AddAttribute(19, "ChildContent", (RenderFragment)(__builder4 => __builder4.AddContent(20, "New")));
							__builder3.CloseComponent();
						}
					}));
					__builder2.AddAttribute(21, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(context => __builder3 =>
					{
						__builder3.OpenElement(22, "div");
						__builder3.AddAttribute(23, "class", "d-flex justify-content-evenly");
						__builder3.OpenElement(24, "div");
						if (prefs.CanEdit)
						{
							__builder3.OpenComponent<PhsNavLink>(25);
							__builder3.AddComponentParameter(26, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Grid.StartEditDataItemAsync(context.DataItem)));
							__builder3.AddAttribute(27, "ChildContent", (RenderFragment)(__builder4 => __builder4.AddContent(28, "Edit")));
							__builder3.CloseComponent();
						}

						if (prefs.CanDelete)
						{
							__builder3.OpenComponent<PhsNavLink>(29);
							__builder3.AddComponentParameter(30, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Delete(context.DataItem)));
							__builder3.AddComponentParameter(31, "class", "ms-2");
							__builder3.AddAttribute(32, "ChildContent", (RenderFragment)(__builder4 => __builder4.AddContent(33, "Delete")));
							__builder3.CloseComponent();
						}

						// View is offered on every row regardless of prefs; it opens nothing when
						// the record has no stored contents.
						__builder3.OpenComponent<PhsNavLink>(34);
						__builder3.AddComponentParameter(35, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => View(context.DataItem)));
						__builder3.AddComponentParameter(36, "class", "ms-2");
						__builder3.AddAttribute(37, "ChildContent", (RenderFragment)(__builder4 => __builder4.AddContent(38, "View")));
						__builder3.CloseComponent();
						__builder3.CloseElement();
						__builder3.CloseElement();
					}));
					__builder2.CloseComponent();

					__builder2.OpenComponent<DxGridDataColumn>(40);
					__builder2.AddComponentParameter(41, "FieldName", "Name");
					__builder2.AddComponentParameter(42, "MinWidth", 80);
					__builder2.AddComponentParameter(43, "SortIndex", 0);
					__builder2.CloseComponent();

					__builder2.OpenComponent<DxGridDataColumn>(45);
					__builder2.AddComponentParameter(46, "FieldName", "Description");
					__builder2.AddComponentParameter(47, "MinWidth", 80);
					__builder2.CloseComponent();

					__builder2.OpenComponent<DxGridDataColumn>(49);
					__builder2.AddComponentParameter(50, "FieldName", "FileName");
					__builder2.AddComponentParameter(51, "MinWidth", 80);
					__builder2.CloseComponent();

					__builder2.OpenComponent<DxGridDataColumn>(53);
					__builder2.AddComponentParameter(54, "FieldName", "Active");
					__builder2.AddComponentParameter(55, "Caption", "Active");
					__builder2.AddComponentParameter(56, "Width", "80");
					__builder2.AddAttribute(57, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => __builder3 =>
					{
						if (context.DataItem is HealthResourceViewModel hr)
						{
							__builder3.OpenComponent<PhsCheckBox<bool?>>(58);
							__builder3.AddComponentParameter(59, "CssClass", "d-inline-block");
							__builder3.AddComponentParameter(60, "Checked", hr.Active);
							// Toggling this box saves straight away through UpdateActive instead
							// of going through the edit form; it is disabled unless prefs.CanEdit.
							__builder3.AddComponentParameter(61, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, (bool? v) => UpdateActive(v, hr)));
							__builder3.AddComponentParameter(62, "Enabled", prefs.CanEdit);
							__builder3.AddComponentParameter(63, "ReadOnly", false);
							__builder3.CloseComponent();
						}
					}));
					__builder2.CloseComponent();
				}));
				__builder.AddAttribute(64, "EditFormTemplate", (RenderFragment<GridEditFormTemplateContext>)(editFormContext => __builder2 =>
				{
					if (editFormContext.EditModel is HealthResourceModel editObject)
					{
						__builder2.OpenComponent<DxFormLayout>(65);
						__builder2.AddComponentParameter(66, "Data", editObject);
						__builder2.AddAttribute(67, "ChildContent", (RenderFragment)(__builder3 =>
						{
							__builder3.OpenComponent<DxFormLayoutItem>(68);
							__builder3.AddComponentParameter(69, "ColSpanXs", 12);
							__builder3.AddAttribute(70, "ChildContent", (RenderFragment<object>)(context => __builder4 =>
							{
								__builder4.OpenComponent<ValidationSummary>(71);
								__builder4.CloseComponent();
							}));
							__builder3.CloseComponent();

							__builder3.OpenComponent<DxFormLayoutItem>(73);
							__builder3.AddComponentParameter(74, "Caption", CaptionFor(() => editObject.Name));
							__builder3.AddComponentParameter(75, "ColSpanXs", 12);
							__builder3.AddAttribute(76, "Template", (RenderFragment<object>)(context => __builder4 =>
							{
								__builder4.OpenComponent<PhsTextBox>(77);
								__builder4.AddComponentParameter(78, "ShowValidation", false);
								__builder4.AddComponentParameter(79, "InputCssClass", focusClassText);
								__builder4.AddComponentParameter(80, "Text", editObject.Name);
								__builder4.AddComponentParameter(81, "TextChanged", EventCallback.Factory.Create<string>(this, value => { editObject.Name = value; }));
								__builder4.AddComponentParameter(82, "TextExpression", (Expression<Func<string>>)(() => editObject.Name));
								__builder4.CloseComponent();
							}));
							__builder3.CloseComponent();

							__builder3.OpenComponent<DxFormLayoutItem>(84);
							__builder3.AddComponentParameter(85, "Caption", CaptionFor(() => editObject.Description));
							__builder3.AddComponentParameter(86, "ColSpanXs", 12);
							__builder3.AddAttribute(87, "Template", (RenderFragment<object>)(context => __builder4 =>
							{
								__builder4.OpenComponent<PhsMemo>(88);
								__builder4.AddComponentParameter(89, "Rows", 4);
								__builder4.AddComponentParameter(90, "ShowValidation", false);
								__builder4.AddComponentParameter(91, "Text", editObject.Description);
								__builder4.AddComponentParameter(92, "TextChanged", EventCallback.Factory.Create<string>(this, value => { editObject.Description = value; }));
								__builder4.AddComponentParameter(93, "TextExpression", (Expression<Func<string>>)(() => editObject.Description));
								__builder4.CloseComponent();
							}));
							__builder3.CloseComponent();

							__builder3.OpenComponent<DxFormLayoutItem>(95);
							__builder3.AddComponentParameter(96, "Caption", CaptionFor(() => editObject.FileName));
							__builder3.AddComponentParameter(97, "ColSpanXs", 12);
							__builder3.AddAttribute(98, "Template", (RenderFragment<object>)(context => __builder4 =>
							{
								// The file input is hidden; the Select File button opens it by id
								// through ClickById, so the id here and the one passed to
								// ClickById must match.
								__builder4.OpenComponent<InputFile>(99);
								__builder4.AddComponentParameter(100, "id", "fileChooser");
								__builder4.AddComponentParameter(101, "OnChange", EventCallback.Factory.Create<InputFileChangeEventArgs>(this, (InputFileChangeEventArgs e) => HandleFileSelected(e, editObject)));
								__builder4.AddComponentParameter(102, "style", "display: none");
								__builder4.CloseComponent();
								__builder4.OpenComponent<DxButton>(104);
								__builder4.AddComponentParameter(105, "Text", "Select File");
								__builder4.AddComponentParameter(106, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => { ClickById("fileChooser"); }));
								__builder4.AddComponentParameter(107, "CssClass", "me-2");
								__builder4.CloseComponent();
								__builder4.AddContent(108, " ");
								__builder4.OpenElement(109, "span");
								__builder4.AddContent(110, editObject.FileName);
								__builder4.CloseElement();
							}));
							__builder3.CloseComponent();

							__builder3.OpenComponent<DxFormLayoutItem>(112);
							__builder3.AddComponentParameter(113, "Caption", CaptionFor(() => editObject.Active));
							__builder3.AddComponentParameter(114, "ColSpanXs", 12);
							__builder3.AddAttribute(115, "Template", (RenderFragment<object>)(context => __builder4 =>
							{
								__builder4.OpenComponent<PhsCheckBox<bool?>>(116);
								__builder4.AddComponentParameter(118, "Checked", editObject.Active);
								__builder4.AddComponentParameter(119, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => { editObject.Active = value; }));
								__builder4.AddComponentParameter(120, "CheckedExpression", (Expression<Func<bool?>>)(() => editObject.Active));
								__builder4.CloseComponent();
							}));
							__builder3.CloseComponent();
						}));
						__builder2.CloseComponent();
					}
				}));
				// Captures the grid instance used by the New and Edit links and by the paging
				// helper in GetData.
				__builder.AddComponentReferenceCapture(121, value => Grid = (DxGrid)value);
				__builder.CloseComponent();
			}
		}

		/// <summary>
		/// The 200 ms delay gives the edit form time to render before the element carrying
		/// focusClassText is selected. The task is not awaited, so the grid's edit start does not
		/// wait for it.
		/// </summary>
		private void OnEdit() {
			Task.Run(async () =>
			{
				await Task.Delay(200);
				await SelectByClassName(focusClassText);
			});
		}

		private async Task HandleFileSelected(InputFileChangeEventArgs e, HealthResourceModel model) {
			// 500 << 10 is 500 × 1024 = 512,000 bytes, which is the figure in the message. A
			// larger file is rejected without touching the model.
			if (e.File.Size > 500 << 10) {
				MsgSvc.ShowError($"File {e.File.Name} exceeds maximum size of 512,000 bytes.", "Error");
			}
			else {
				IBrowserFile file = e.File;
				// The buffer is sized to the file and wrapped in a MemoryStream, so the copy below
				// fills buf directly. The same 512,000-byte cap is passed to OpenReadStream.
				var buf = new byte[file.Size];
				await using var fs = new MemoryStream(buf);
				await file.OpenReadStream(maxAllowedSize: 500 << 10).CopyToAsync(fs);
				
				// The contents are kept as Base64 text, the same form View later hands to the
				// image viewer.
				model.Contents = Convert.ToBase64String(buf);
				model.FileName = e.File.Name;
			}
		}

		protected override async Task OnInitializedAsync()
		{
			// Loads the add, edit and delete permissions that the grid templates read.
			prefs = (await CachedPrefRepo.ForEntity(HealthResourceModelBase.EntityName)).Result;
		}

		/// <summary>
		/// Compares the incoming parameters with the current property values before
		/// base.SetParametersAsync overwrites them. GetValueOrDefault yields null or false for a
		/// parameter that is not supplied. Example: ShowInactive was false and arrives as true, so
		/// loadData becomes true and data is cleared, hiding the grid until the refetch.
		/// </summary>
		public override Task SetParametersAsync(ParameterView parameters)
		{
			LookupInfo li = parameters.GetValueOrDefault<LookupInfo>("LookupInfo");
			// The ?. operators let a null LookupInfo on either side count as a null name, so null
			// to null does not trigger a reload.
			loadData = li?.Name != LookupInfo?.Name;
			bool sia = parameters.GetValueOrDefault<bool>("ShowInactive");
			loadData = loadData || sia != ShowInactive;
			if (loadData)
			{
				data = null;
			}

			return base.SetParametersAsync(parameters);
		}

		/// <summary>
		/// Refetches only when SetParametersAsync flagged a change, so re-renders with the same
		/// parameters keep the loaded rows and paging.
		/// </summary>
		protected override async Task OnParametersSetAsync()
		{
			if (loadData)
				await GetData();
		}

		/// <summary>
		/// currentId identifies the record to reselect after a save. Without it, the predicate
		/// below only matches a null entry.
		/// </summary>
		private async Task GetData(int? currentId = null)
		{
			// Passes null when inactive rows are to be shown and true otherwise.
			data = (await HealthResourceViewRepo.Get(ShowInactive ? null : true)).Result;

			StateHasChanged();

			// The helper receives the same 25-row PageSize as the grid and writes the page index
			// and selected item for the matching row into pageIndex and selectedItem.
			PagingHelper.CalcPageIndexAndSelection(Grid, data, l => l == null ? currentId == null : l.HealthResourceId == currentId,
			                                       out pageIndex, out selectedItem, PageSize);
		}
		
		/// <summary>
		/// The grid row holds only view fields, so the full model is fetched by id to get the
		/// stored Contents and FileName.
		/// </summary>
		private async Task View(object dataItem)
		{
			if (dataItem is HealthResourceViewModel vm)
			{
				var hr = (await LookupRepo.FullModel<HealthResourceModel>(vm.HealthResourceId.Value)).Result;

				if (hr is null || string.IsNullOrWhiteSpace(hr.Contents))
					return;
				
				await DlgSvc.ShowImageViewerDlg(hr.Contents, hr.FileName, hr.Name);
			}
		}

		/// <summary>
		/// The user confirms before the id is checked; a cancel, or a row that is not a
		/// HealthResourceViewModel or has no id, ends without a call.
		/// </summary>
		private async Task Delete(object dataItem)
		{
			DialogResult result = await DlgSvc.DeleteObjectConfirmation("Lookup");
			if (result == DialogResult.Cancel)
				return;

			var id = (dataItem as HealthResourceViewModel)?.HealthResourceId;

			if (id is null) return;
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				// The delete targets the lookup named by LookupInfo. On success the list is
				// refetched with no id to reselect.
				var result = await LookupRepo.Delete(LookupInfo.Name, id.Value);
				if (result.Success)
				{
					MsgSvc.ShowInfo("Lookup Deleted.");
					await GetData();
				}
			});
		}

		/// <summary>
		/// New rows start as Active and not Restricted. Existing rows are replaced by the full
		/// model loaded by id, so the edit form has Contents and FileName, which the view row
		/// lacks.
		/// </summary>
		private async Task CustomizeEditModel(GridCustomizeEditModelEventArgs e)
		{
			if (e.IsNew)
			{
				e.EditModel = new HealthResourceModel() {Active = true, Restricted = false};
			}
			else
			{
				var vm = (HealthResourceViewModel)e.DataItem;
				e.EditModel = (await LookupRepo.FullModel<HealthResourceModel>(vm.HealthResourceId.Value)).Result;
			}
		}

		/// <summary>
		/// Loads the full record, changes only Active and saves the whole model back. The refresh
		/// then reselects the saved record through the UniqueNumber of the save result.
		/// </summary>
		private async Task UpdateActive(bool? value, HealthResourceViewModel vm)
		{
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				var model = (await LookupRepo.FullModel<HealthResourceModel>(vm.HealthResourceId.Value)).Result;
				model.Active = value;
				var saveResult = await LookupRepo.Save(LookupInfo.Name, model);
				if (saveResult.Success)
				{
					await GetData((saveResult.Result as EntityModelBase)?.UniqueNumber);
					MsgSvc.ShowInfo("Lookup Saved.");
				}
			});
		}

		private async Task Saving(GridEditModelSavingEventArgs e)
		{
			// Saves the edited model under the current lookup name. On success the list is
			// reloaded and the saved record reselected; on failure e.Cancel is set so the grid
			// does not complete the save.
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				var data = (HealthResourceModel)e.EditModel;
				var saveResult = await LookupRepo.Save(LookupInfo.Name, data);
				if (saveResult.Success)
				{
					await GetData((saveResult.Result as EntityModelBase)?.UniqueNumber);
					MsgSvc.ShowInfo("Lookup Saved.");
				}
				else e.Cancel = true;
			});
		}
	}
}
