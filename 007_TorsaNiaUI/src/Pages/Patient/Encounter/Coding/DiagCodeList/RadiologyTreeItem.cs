/*
 * Renders one radiology order as a row in the services and orders tree, with a context menu for
 * editing, deleting, creating tasks, viewing tasks and labels. Uncompleted orders are drawn in an
 * alert text color read from preferences at initialization. Completed orders get an empty color
 * value. The component also implements ILabelDataProvider and passes itself to LabelMenuItem. That
 * lets the label menu ask which label types apply and which id belongs to each type.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Label;
using System.Drawing;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList;


public class RadiologyTreeItem : ServicesOrdersTreeItemBase, ILabelDataProvider {
	/// <summary>
	/// This default stays in place if the AlertTextColor preference lookup fails.
	/// </summary>
	string alertTextColor = "black";

	[Parameter]
	public RadiologyModel Model { get; set; }

	#region lib overrides

	protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder) {
		__builder.OpenComponent<ServicesOrdersTreeItemUIBase>(0);
		__builder.AddComponentParameter(1, "Description", Model.Description);
		__builder.AddComponentParameter(2, "Code", Model.Code);
		__builder.AddComponentParameter(3, "IconCssClass", "hi hi-rad");
		__builder.AddComponentParameter(4, "Enabled", true);
		// The color is recomputed on each render, so a change to CompletedDate takes effect on the
		// next render.
		__builder.AddComponentParameter(5, "TextColor", GetTextColor());
		__builder.AddAttribute(6, "ContextMenuItems", (RenderFragment)((__builder2) => {
			__builder2.OpenComponent<DxContextMenuItem>(7);
			__builder2.AddComponentParameter(8, "IconCssClass", "oi oi-pencil ");
			__builder2.AddComponentParameter(9, "Text", "View/Edit");
			__builder2.AddComponentParameter(10, "Enabled", EncounterEditable);
			__builder2.AddComponentParameter(11, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAction(new EditRadiologyCommand(Model))));
			__builder2.CloseComponent();
			__builder2.AddMarkupContent(12, "\r\n\t\t");
			__builder2.OpenComponent<DxContextMenuItem>(13);
			__builder2.AddComponentParameter(14, "IconCssClass", "oi oi-trash");
			__builder2.AddComponentParameter(15, "Text", "Delete");
			__builder2.AddComponentParameter(16, "Enabled", EncounterEditable && CanDelete);
			__builder2.AddComponentParameter(17, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAction(new DeleteRadiologyCommand(Model))));
			__builder2.CloseComponent();
			__builder2.AddMarkupContent(18, "\r\n\t\t");
			__builder2.OpenComponent<DxContextMenuItem>(19);
			__builder2.AddComponentParameter(20, "Text", "Create Task");
			__builder2.AddComponentParameter(21, "BeginGroup", true);
			__builder2.AddComponentParameter(22, "IconCssClass", "oi oi-clipboard");
			__builder2.AddComponentParameter(23, "Enabled", CanCreateTask);
			__builder2.AddComponentParameter(24, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, async e => await CreateTask(Model.Id, TaskType.Radiology)));
			__builder2.CloseComponent();
			__builder2.AddMarkupContent(25, "\r\n        ");
			__builder2.OpenComponent<DxContextMenuItem>(26);
			__builder2.AddComponentParameter(27, "Text", "Assigned Tasks");
			__builder2.AddComponentParameter(28, "IconCssClass", "oi oi-task");
			__builder2.AddComponentParameter(29, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, async e => await ViewTasks(Model.Id, TaskType.Radiology)));
			__builder2.CloseComponent();
			__builder2.AddMarkupContent(30, "\r\n        ");
			__builder2.OpenComponent<LabelMenuItem>(31);
			// LabelMenuItem gets its label types and source ids through the ILabelDataProvider
			// members below.
			__builder2.AddComponentParameter(32, "DataProvider", (ILabelDataProvider)this);
			__builder2.AddComponentParameter(33, "DisplayType", "LabelButtonDisplayType.MenuItem");
			__builder2.CloseComponent();
		}));
		__builder.CloseComponent();
	}

	/// <summary>
	/// The same rule as in the procedure row. A missing service or encounter counts as editable,
	/// and addendum mode overrides a lock.
	/// </summary>
	protected bool EncounterEditable => EncounterSvc?.Encounter?.IsLockedOrFinalized != true || EncounterSvc?.AddendumMode == true;


	/// <summary>
	/// Unlike the procedure row, this setup is not wrapped in ProcessingSvc.ShowAndInvoke.
	/// </summary>
	protected override async Task OnInitializedAsync() {
		await SetupDeletePref(PrefName.PatientRadiologyDelete);
		await SetupCreateTaskPref(TaskType.Radiology);

		RepoServiceResult<PrefDictionary> prefResult = await PrefRepo.Get(PrefName.AlertTextColor);
		// The color is converted only on a successful lookup. A null color is converted as
		// default(Color) through GetValueOrDefault.
		if (prefResult.Success) {
			Color? color = prefResult.Result.GetColorPref(PrefName.AlertTextColor);
			alertTextColor = ColorHelper.ConvertToHex(color.GetValueOrDefault());
		}
	}

	/// <summary>
	/// A completed order returns an empty string instead of a color, so only orders without a
	/// CompletedDate show alertTextColor.
	/// </summary>
	private string GetTextColor() {
		if (Model.CompletedDate != null) return "";
		return alertTextColor;
	}

	#endregion

	#region ILabelDataProvider Members

	/// <summary>
	/// A new list is built on each access, always in the order Radiology, Encounter, Patient.
	/// </summary>
	public List<LabelType> LabelTypes => new List<LabelType> {
			LabelType.Radiology,
			LabelType.Encounter,
			LabelType.Patient
		};

	/// <summary>
	/// Radiology maps to this order's Model.Id. Encounter and Patient come from the current
	/// encounter and are null when there is none. Any other label type returns null.
	/// </summary>
	public int? GetSourceDataId(LabelType labelType) {
		switch (labelType) {
			case LabelType.Radiology:
				return Model.Id;
			case LabelType.Encounter:
				return EncounterSvc?.Encounter?.EncounterId;
			case LabelType.Patient:
				return EncounterSvc?.Encounter?.PatientId;
			default:
				return null;
		}
	}

	#endregion
}
