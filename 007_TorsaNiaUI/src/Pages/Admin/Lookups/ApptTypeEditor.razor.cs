/*
 * Edits one appointment type in a hand-built DevExpress form with three parts: attribute fields, a
 * description memo, and a grid of per-division default chart templates with a hide-from-portal
 * flag. OnInitializedAsync loads the model, the division rows, the lookup lists and the CCAPS
 * preference. UniqueIdChanged reloads the model and rows whenever SetParametersAsync sees a
 * different UniqueId, and it refreshes only the chart-template list, and only for an existing
 * type. The attribute fields change only the in-memory model, which the Save button hands to the
 * parent through OnSave. Grid edits are persisted at once through UpdateTemplate and UpdateBool,
 * and choosing a template for an unsaved type first saves the type itself.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Admin.Lookups;

public class ApptTypeEditor : CustomLookupEditorBase
{
	[Inject]
	IDialogSvc DlgSvc { get; set; }

	[Inject]
	IMessageSvc MsgSvc { get; set; }

	[Inject]
	ILookupRepo LookupRepo { get; set; }

	[Inject]
	ICachedPrefRepo PrefRepo { get; set; }

	[Inject]
	ICachedLookupRepo CachedLookupRepo { get; set; }

	[Inject]
	IAppointmentTypeRepo AppointmentTypeRepo { get; set; }

	/// <summary>
	/// Starts as an empty model so a render that happens before loading finishes still binds to a
	/// non-null object. Every field's ValueChanged callback writes straight into this instance. It
	/// is replaced on load, when UniqueId changes, and when UpdateTemplate saves a new type.
	/// </summary>
	private AppointmentTypeModel apptTypeModel = new();
	/// <summary>
	/// Lookup lists for the combo boxes, null until loading completes. All three are filled by one
	/// GetMany call in OnInitializedAsync, and chartTemplates is also refreshed in UniqueIdChanged.
	/// </summary>
	LookupResult placesOfService;
	LookupResult apptTags;
	LookupResult chartTemplates;
	/// <summary>
	/// One row per division for the current type. After a save, UpdateTemplate and UpdateBool
	/// replace a single row at its index, and a delete reloads the whole list.
	/// </summary>
	List<ApptTypeDivisionModel> gridData;
	/// <summary>
	/// Read from the CCAPS preference on load; it decides whether the CCMH Category item is shown.
	/// </summary>
	private bool ccapsEnabled;

	/// <summary>
	/// Sequence numbers are fixed literals, unique and increasing through the method, so Blazor's
	/// diff can match frames across renders; a new control needs its own new numbers rather than
	/// computed ones.
	/// </summary>
	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenComponent<DxFormLayout>(0);
		builder.AddAttribute(1, "CssClass", "ps-2");
		builder.AddAttribute(2, "ChildContent", new RenderFragment(layout =>
		{
			layout.OpenComponent<DxFormLayoutGroup>(3);
			layout.AddAttribute(4, "Caption", "Appointment Type Attributes");
			layout.AddAttribute(5, "ColSpanMd", 7);
			layout.AddAttribute(6, "ChildContent", new RenderFragment(group =>
			{
				group.OpenComponent<DxFormLayoutItem>(7);
				group.AddAttribute(8, "Caption", "Name");
				group.AddAttribute(9, "ColSpanMd", 4);
				// The "appt-type-name" class is what OnInitializedAsync uses to select this input
				// after loading.
				group.AddAttribute(10, "ChildContent", new RenderFragment<object>(context => item =>
					item.AddContent(11, DynamicControlHelper.GetTextBox(this, apptTypeModel.Name, val => apptTypeModel.Name = val, 30, "appt-type-name"))));
				group.CloseComponent();

				group.OpenComponent<DxFormLayoutItem>(12);
				group.AddAttribute(13, "Caption", "Code");
				group.AddAttribute(14, "ColSpanMd", 4);
				group.AddAttribute(15, "ChildContent", new RenderFragment<object>(context => item =>
					item.AddContent(16, DynamicControlHelper.GetTextBox(this, apptTypeModel.DisplayCode, val => apptTypeModel.DisplayCode = val, 1, ""))));
				group.CloseComponent();

				group.OpenComponent<DxFormLayoutItem>(17);
				group.AddAttribute(18, "Caption", "Length");
				group.AddAttribute(19, "ColSpanMd", 4);
				group.AddAttribute(20, "ChildContent", new RenderFragment<object>(context => item =>
				{
					// Length starts at 5 and steps in fives, while the two Max fields below only
					// have a floor of 0. ValueExpression is passed alongside Value and
					// ValueChanged, as Blazor's two-way binding for input components expects.
					item.OpenComponent<DxSpinEdit<int?>>(21);
					item.AddAttribute(22, "MinValue", 5);
					item.AddAttribute(23, "Increment", 5);
					item.AddAttribute(24, "Value", apptTypeModel.DefaultLength);
					item.AddAttribute(25, "ValueChanged", EventCallback.Factory.Create<int?>(this, (int? value) => apptTypeModel.DefaultLength = value));
					item.AddAttribute(26, "ValueExpression", (Expression<Func<int?>>)(() => apptTypeModel.DefaultLength));
					item.CloseComponent();
				}));
				group.CloseComponent();

				group.OpenComponent<DxFormLayoutItem>(27);
				group.AddAttribute(28, "Caption", "Color");
				group.AddAttribute(29, "ColSpanMd", 4);
				// The picked hex value goes through ColorHelper.ConvertHexToArgb before it is
				// stored in the model.
				group.AddAttribute(30, "ChildContent", new RenderFragment<object>(context => item =>
					item.AddContent(31, DynamicControlHelper.GetColorPicker(this, apptTypeModel.Color, val => apptTypeModel.Color = ColorHelper.ConvertHexToArgb(val)))));
				group.CloseComponent();

				group.OpenComponent<DxFormLayoutItem>(32);
				group.AddAttribute(33, "Caption", "Place of Service");
				group.AddAttribute(34, "ColSpanMd", 4);
				group.AddAttribute(35, "ChildContent", new RenderFragment<object>(context => item =>
					item.AddContent(36, DynamicControlHelper.GetComboLookup<int?>(this, apptTypeModel.PlaceOfServiceId, val => apptTypeModel.PlaceOfServiceId = val, placesOfService, ""))));
				group.CloseComponent();

				group.OpenComponent<DxFormLayoutItem>(37);
				group.AddAttribute(38, "Caption", "Active");
				group.AddAttribute(39, "ColSpanMd", 4);
				group.AddAttribute(40, "ChildContent", new RenderFragment<object>(context => item =>
					item.AddContent(41, DynamicControlHelper.GetCheckBox<bool?>(this, apptTypeModel.Active, val => apptTypeModel.Active = val, false, ""))));
				group.CloseComponent();

				group.OpenComponent<DxFormLayoutItem>(42);
				group.AddAttribute(43, "Caption", "Max Appts");
				group.AddAttribute(44, "ColSpanMd", 4);
				group.AddAttribute(45, "ChildContent", new RenderFragment<object>(context => item =>
				{
					item.OpenComponent<DxSpinEdit<int?>>(46);
					item.AddAttribute(47, "MinValue", 0);
					item.AddAttribute(48, "Value", apptTypeModel.DefaultMax);
					item.AddAttribute(49, "ValueChanged", EventCallback.Factory.Create<int?>(this, (int? value) => apptTypeModel.DefaultMax = value));
					item.AddAttribute(50, "ValueExpression", (Expression<Func<int?>>)(() => apptTypeModel.DefaultMax));
					item.CloseComponent();
				}));
				group.CloseComponent();

				group.OpenComponent<DxFormLayoutItem>(51);
				group.AddAttribute(52, "Caption", "Max Web Appts");
				group.AddAttribute(53, "ColSpanMd", 4);
				group.AddAttribute(54, "ChildContent", new RenderFragment<object>(context => item =>
				{
					item.OpenComponent<DxSpinEdit<int?>>(55);
					item.AddAttribute(56, "MinValue", 0);
					item.AddAttribute(57, "Value", apptTypeModel.DefaultWebMax);
					item.AddAttribute(58, "ValueChanged", EventCallback.Factory.Create<int?>(this, (int? value) => apptTypeModel.DefaultWebMax = value));
					item.AddAttribute(59, "ValueExpression", (Expression<Func<int?>>)(() => apptTypeModel.DefaultWebMax));
					item.CloseComponent();
				}));
				group.CloseComponent();

				group.OpenComponent<DxFormLayoutItem>(60);
				group.AddAttribute(61, "Caption", "Default Tag");
				group.AddAttribute(62, "ColSpanMd", 4);
				group.AddAttribute(63, "ChildContent", new RenderFragment<object>(context => item =>
					item.AddContent(64, DynamicControlHelper.GetComboLookup<int?>(this, apptTypeModel.DefaultApptTagId, val => apptTypeModel.DefaultApptTagId = val, apptTags, ""))));
				group.CloseComponent();

				group.OpenComponent<DxFormLayoutItem>(65);
				group.AddAttribute(66, "Caption", "CCMH Category");
				group.AddAttribute(67, "ColSpanMd", 6);
				// Hidden unless the CCAPS preference is on; hiding the item does not clear the
				// stored category.
				group.AddAttribute(68, "Visible", ccapsEnabled);
				// The nullable enum is boxed to Enum for the generic combo, so an unset category
				// passes null, and the selection is cast back to the nullable enum type.
				group.AddAttribute(69, "ChildContent", new RenderFragment<object>(context => item =>
					item.AddContent(70, DynamicControlHelper.GetComboEnum(this, (Enum)apptTypeModel.CcmhAppointmentCategory, val => apptTypeModel.CcmhAppointmentCategory = (CCMHAppointmentCategory?)val, typeof(CCMHAppointmentCategory), ""))));
				group.CloseComponent();
			}));
			layout.CloseComponent();

			layout.OpenComponent<DxFormLayoutGroup>(71);
			layout.AddAttribute(72, "Caption", "Description");
			layout.AddAttribute(73, "ColSpanMd", 7);
			layout.AddAttribute(74, "CssClass", "phs-layout-no-padding");
			layout.AddAttribute(75, "ChildContent", new RenderFragment(group =>
			{
				group.OpenComponent<DxFormLayoutItem>(76);
				group.AddAttribute(77, "ColSpanMd", 12);
				group.AddAttribute(78, "CssClass", "phs-layout-no-padding");
				group.AddAttribute(79, "ChildContent", new RenderFragment<object>(context => item =>
					item.AddContent(80, DynamicControlHelper.GetMemo(this, apptTypeModel.Description, val => apptTypeModel.Description = val, ""))));
				group.CloseComponent();
			}));
			layout.CloseComponent();

			layout.OpenComponent<DxFormLayoutGroup>(81);
			layout.AddAttribute(82, "Caption", "Default Chart Templates");
			layout.AddAttribute(83, "CssClass", "phs-layout-no-padding");
			layout.AddAttribute(84, "ColSpanMd", 7);
			layout.AddAttribute(85, "ChildContent", new RenderFragment(group =>
			{
				group.OpenComponent<DxFormLayoutItem>(86);
				group.AddAttribute(87, "ColSpanMd", 12);
				group.AddAttribute(88, "CssClass", "phs-layout-no-padding");
				group.AddAttribute(89, "ChildContent", new RenderFragment<object>(context => item =>
				{
					item.OpenComponent<DxGrid>(90);
					item.AddAttribute(91, "Data", gridData);
					item.AddAttribute(92, "Columns", new RenderFragment(columns =>
					{
						columns.OpenComponent<DxGridDataColumn>(93);
						columns.AddAttribute(94, "FieldName", "DivisionName");
						columns.AddAttribute(95, "Caption", "Division");
						// The only column with a sort index, so rows are ordered by division name.
						columns.AddAttribute(96, "SortIndex", 1);
						columns.AddAttribute(97, "MinWidth", 150);
						columns.AddAttribute(98, "TextAlignment", GridTextAlignment.Left);
						columns.CloseComponent();

						columns.OpenComponent<DxGridDataColumn>(99);
						columns.AddAttribute(100, "FieldName", "ChartTemplateId");
						columns.AddAttribute(101, "Caption", "Chart Template");
						columns.AddAttribute(102, "CellDisplayTemplate", new RenderFragment<GridDataColumnCellDisplayTemplateContext>(c => cell =>
						{
							// Each cell binds to its own row object, so a change goes to
							// UpdateTemplate with that row, and UpdateTemplate decides whether to
							// save, delete or do nothing.
							if (c.DataItem is ApptTypeDivisionModel typeDiv)
							{
								cell.OpenComponent<DxComboBox<LookupItemModel, int?>>(103);
								cell.AddAttribute(104, "Data", chartTemplates);
								cell.AddAttribute(105, "TextFieldName", "Description");
								cell.AddAttribute(106, "ValueFieldName", "Id");
								cell.AddAttribute(107, "Value", typeDiv.ChartTemplateId);
								cell.AddAttribute(108, "ValueExpression", (Expression<Func<int?>>)(() => typeDiv.ChartTemplateId));
								cell.AddAttribute(109, "ValueChanged", EventCallback.Factory.Create<int?>(this, (int? v) => UpdateTemplate(typeDiv, v)));
								cell.AddAttribute(110, "DropDownTriggerMode", DropDownTriggerMode.Click);
								cell.AddAttribute(111, "SearchMode", ListSearchMode.AutoSearch);
								cell.AddAttribute(112, "SearchFilterCondition", ListSearchFilterCondition.Contains);
								cell.AddAttribute(113, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
								cell.CloseComponent();
							}
						}));
						columns.CloseComponent();

						columns.OpenComponent<DxGridDataColumn>(114);
						columns.AddAttribute(115, "FieldName", "HideFromPortal");
						columns.AddAttribute(116, "Caption", "Hide From Portal");
						columns.AddAttribute(117, "Width", "12rem");
						columns.AddAttribute(118, "CellDisplayTemplate", new RenderFragment<GridDataColumnCellDisplayTemplateContext>(c => cell =>
						{
							if (c.DataItem is ApptTypeDivisionModel typeDiv)
							{
								cell.OpenComponent<DxCheckBox<bool?>>(119);
								cell.AddAttribute(120, "CssClass", "d-inline-block");
								// A null HideFromPortal shows as indeterminate, but a click never
								// produces the indeterminate state, which is why the
								// CheckedChanged callback reads v.Value.
								cell.AddAttribute(121, "AllowIndeterminateState", true);
								cell.AddAttribute(122, "AllowIndeterminateStateByClick", false);
								cell.AddAttribute(123, "Checked", typeDiv.HideFromPortal);
								cell.AddAttribute(124, "CheckedExpression", (Expression<Func<bool?>>)(() => typeDiv.HideFromPortal));
								cell.AddAttribute(125, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, (bool? v) => UpdateBool(typeDiv, v.Value)));
								// The flag can be edited only on rows that already have a chart
								// template; UpdateBool repeats this check.
								cell.AddAttribute(126, "Enabled", typeDiv.ChartTemplateId.HasValue);
								cell.CloseComponent();
							}
						}));
						columns.CloseComponent();
					}));
					item.CloseComponent();
				}));
				group.CloseComponent();
			}));
			layout.CloseComponent();

			layout.OpenComponent<DxFormLayoutItem>(127);
			layout.AddAttribute(128, "ColSpanMd", 12);
			layout.AddAttribute(129, "ChildContent", new RenderFragment<object>(context => item =>
			{
				item.OpenElement(130, "div");
				item.AddAttribute(131, "class", "d-flex flex-row justify-content-start");

				item.OpenComponent<DxButton>(132);
				// Save persists nothing here; it passes the current model to the parent's OnSave.
				// If UpdateTemplate has already saved a new type, this is the model returned by
				// that save.
				item.AddAttribute(133, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnSave.InvokeAsync(apptTypeModel)));
				item.AddAttribute(134, "Text", "Save");
				item.CloseComponent();

				item.OpenComponent<DxButton>(135);
				item.AddAttribute(136, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnCancelled.InvokeAsync()));
				item.AddAttribute(137, "Text", "Cancel");
				item.AddAttribute(138, "RenderStyle", ButtonRenderStyle.Secondary);
				item.AddAttribute(139, "CssClass", "ms-2");
				item.CloseComponent();

				item.CloseElement();
			}));
			layout.CloseComponent();
		}));
		builder.CloseComponent();
	}

	/// <summary>
	/// Loads everything inside ProcessingSvc.ShowAndInvoke, then selects the Name input. A null
	/// UniqueId means a new type: an empty model is used, and the division rows are requested with
	/// a null type id.
	/// </summary>
	protected override async Task OnInitializedAsync()
	{
		await ProcessingSvc.ShowAndInvoke(async () =>
		{
			apptTypeModel = (UniqueId == null ? new AppointmentTypeModel() : (await LookupRepo.FullModel<AppointmentTypeModel>(UniqueId.Value)).Result);

			var gridDataResult = await AppointmentTypeRepo.GetAppointmentTypeDivisions(apptTypeModel?.AppointmentTypeId);
			gridData = gridDataResult.Result;

			// The three lookups are fetched in one call and read back by name. Place of service
			// and tag pass the model's current ids; the chart-template lookup passes none.
			var templateArgs = new[] {
				LookupArg.Make(LookupName.PlaceOfService, apptTypeModel?.PlaceOfServiceId),
				LookupArg.Make(LookupName.AppointmentTag, apptTypeModel?.DefaultApptTagId),
				LookupArg.Make(LookupName.ChartTemplate)
			};

			var templateResults = (await CachedLookupRepo.GetMany(templateArgs)).Result;
			placesOfService = templateResults[LookupName.PlaceOfService];
			apptTags = templateResults[LookupName.AppointmentTag];
			chartTemplates = templateResults[LookupName.ChartTemplate];


			//Get prefs
			var ccapsPrefResult = await PrefRepo.Get(PrefName.CCAPSEnabled);
			var ccapsPref = ccapsPrefResult.Result;
			ccapsEnabled = ccapsPref.GetBoolPref(PrefName.CCAPSEnabled);
		});

		// Runs only after the wrapped loading has finished.
		await SelectByClassName("appt-type-name", "input");
	}

	/// <summary>
	/// Handles three parameters by hand, then delegates to the base. A UniqueId that differs from
	/// the current one is stored at once, and UniqueIdChanged is started without being awaited, so
	/// parameter setting does not wait for the reload. Parameters with other names are left to
	/// base.SetParametersAsync.
	/// </summary>
	public override Task SetParametersAsync(ParameterView parameters)
	{
		foreach (var parameter in parameters)
		{
			switch (parameter.Name)
			{
				case nameof(UniqueId):
					if (UniqueId != (int?)parameter.Value)
					{
						UniqueId = ((int?)parameter.Value);
						_ = UniqueIdChanged();
					}
					break;

				case nameof(OnSave):
					OnSave = (EventCallback<EntityModelBase>)parameter.Value;
					break;

				case nameof(OnCancelled):
					OnCancelled = (EventCallback)parameter.Value;
					break;
			}
		}

		return base.SetParametersAsync(parameters);
	}

	/// <summary>
	/// Reloads the model and division rows for the new UniqueId, then re-renders.
	/// </summary>
	protected async Task UniqueIdChanged()
	{
		await ProcessingSvc.ShowAndInvoke(async () =>
		{
			apptTypeModel = (UniqueId == null ? new AppointmentTypeModel() : (await LookupRepo.FullModel<AppointmentTypeModel>(UniqueId.Value)).Result);

			// Division rows are reloaded for every type; for a new type this passes a null type id,
			// as the first load does.
			var gridDataRes = await AppointmentTypeRepo.GetAppointmentTypeDivisions(apptTypeModel.AppointmentTypeId);
			gridData = gridDataRes.Result;

			// Templates are reloaded only for an existing type. A new type keeps the template list
			// that is already loaded.
			if (!apptTypeModel.IsNew)
			{
				// Collects the template ids the rows already use and passes them to the
				// chart-template lookup. For rows with templates 4, none and 4 the list is [4, 4],
				// since ids are not de-duplicated.
				var selectedChartTemplates = new List<int>();
				if (gridData != null)
				{
					gridData.ForEach(x =>
					{
						if (x.ChartTemplateId.HasValue)
							selectedChartTemplates.Add(x.ChartTemplateId.Value);
					});
				}

				chartTemplates = (await CachedLookupRepo.Get(LookupArg.Make(LookupName.ChartTemplate, selectedChartTemplates))).Result;
			}
		});

		// Needed because this method is started from SetParametersAsync without being awaited, so
		// nothing else re-renders when it completes.
		StateHasChanged();
	}

	/// <summary>
	/// Applies a chart-template change on one grid row and persists it immediately. The value is
	/// written into the row first. If the user declines to save a new type, or that save fails, the
	/// row is set back to prevVal so the combo does not keep a template that was never stored.
	/// </summary>
	private async Task UpdateTemplate(ApptTypeDivisionModel model, int? value)
	{
		// Clearing a row that was never saved (no ApptTypeDivisionId) needs no server call.
		if (model.ApptTypeDivisionId == null && value == null)
		{
			return;
		}

		int? prevVal = model.ChartTemplateId;
		model.ChartTemplateId = value;

		// A division row needs the type's id, which a new type lacks, so the type is saved first
		// after confirmation. The saved model then replaces apptTypeModel, and its id goes onto
		// the row.
		if (apptTypeModel.IsNew)
		{
			if (await DlgSvc.ShowConfirmation("You must save the Appointment Type before setting the Default Chart Template. Would you like to save it now?", false, ConfirmLabels.YesNo, "Confirm") != DialogResult.Ok)
			{
				model.ChartTemplateId = prevVal;
				return;
			}

			var saveRes = await LookupRepo.Save(LookupName.AppointmentType, apptTypeModel);
			if (!saveRes.Success)
			{
				model.ChartTemplateId = prevVal;
				return;
			}

			apptTypeModel = saveRes.Result as AppointmentTypeModel;
			model.AppointmentTypeId = apptTypeModel?.AppointmentTypeId;
		}

		// For an existing type, a row that still lacks the type id takes it from the model; a row
		// that already has one keeps it.
		model.AppointmentTypeId ??= apptTypeModel?.AppointmentTypeId;

		// Clearing the template on a saved row deletes the row only when HideFromPortal is unset,
		// and the whole grid is then reloaded. If the flag has a value, the row is instead saved
		// below with a null template, which keeps the flag.
		if (model.ApptTypeDivisionId != null && value == null)
		{
			if (model.HideFromPortal == null)
			{
				//Delete 
				await ProcessingSvc.ShowAndInvoke(async () =>
				{
					var res = await AppointmentTypeRepo.DeleteApptTypeDivision((int)model.ApptTypeDivisionId);
					if (res.Success)
					{
						var gridDataRes = await AppointmentTypeRepo.GetAppointmentTypeDivisions((int)apptTypeModel.AppointmentTypeId);
						gridData = gridDataRes.Result;

						MsgSvc.ShowSuccess("Chart Template Deleted", "Success");
					}
				});

				return;
			}
		}

		//Save
		await ProcessingSvc.ShowAndInvoke(async () =>
		{
			var saveRes = await AppointmentTypeRepo.SaveApptTypeDivision(model);
			if (saveRes.Success)
			{
				// The edited row is located in gridData and swapped for the object the repository
				// returned, so later edits on this row act on the returned object.
				int index = gridData.IndexOf(model);
				gridData[index] = (ApptTypeDivisionModel)saveRes.Result;

				MsgSvc.ShowSuccess("Chart Template Updated", "Success");
			}
		});
	}

	/// <summary>
	/// Saves the hide-from-portal flag for one row and swaps in the returned row on success. Rows
	/// without a chart template are ignored, matching the checkbox's Enabled rule. If the save
	/// fails, the new flag stays on the row object.
	/// </summary>
	private async Task UpdateBool(ApptTypeDivisionModel model, bool value)
	{
		if (model.ChartTemplateId == null)
			return;

		model.HideFromPortal = value;

		await ProcessingSvc.ShowAndInvoke(async () =>
		{
			var saveRes = await AppointmentTypeRepo.SaveApptTypeDivision(model);
			if (saveRes.Success)
			{
				int index = gridData.IndexOf(model);
				gridData[index] = (ApptTypeDivisionModel)saveRes.Result;
				MsgSvc.ShowSuccess("Hide From Portal Updated", "Success");
			}
		});
	}
}
