/*
 * Renders one procedure as a row in the services and orders tree, using
 * ServicesOrdersTreeItemUIBase, with a context menu for editing, deleting, filling, linking to an
 * injury, creating tasks and viewing tasks. OnInitializedAsync runs inside
 * ProcessingSvc.ShowAndInvoke. It sets canFill from the model's inventory and allocation state,
 * prepares the delete and create-task preferences, and reads the sports-injury linking preference
 * to decide canAssociate. Each menu item's Enabled flag combines those fields with
 * EncounterEditable, which is re-read on every render. A successful fill raises OnFillAdded.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList;


public class ProcedureTreeItem : ServicesOrdersTreeItemBase {

	[Parameter]
	public Code.Data.Encounter.Procedures.ProcedureModel Model { get; set; }

	[Parameter]
	public EventCallback OnFillAdded { get; set; }

	[Inject]
	private ProcedureHelperSvc HelperSvc { get; set; }

	/// <summary>
	/// Both flags start false. Any render that happens before OnInitializedAsync finishes therefore
	/// shows Fill and Associate disabled.
	/// </summary>
	private bool canFill = false;
	private bool canAssociate = false;

	#region lib overrides

	protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder) {
		__builder.OpenComponent<ServicesOrdersTreeItemUIBase>(0);
		__builder.AddComponentParameter(1, "Description", Model.Description);
		// The code cell joins the code and its units in parentheses. For example, Code "X1" with
		// UnitsText "2" displays as "X1 (2)".
		__builder.AddComponentParameter(2, "Code", Model.Code + " (" + Model.UnitsText + ")");
		__builder.AddComponentParameter(3, "Enabled", true);
		__builder.AddComponentParameter(4, "IconCssClass", "hi hi-proc");
		__builder.AddAttribute(5, "ContextMenuItems", (RenderFragment)((__builder2) => {
			__builder2.OpenComponent<DxContextMenuItem>(6);
			__builder2.AddComponentParameter(7, "IconCssClass", "oi oi-pencil ");
			__builder2.AddComponentParameter(8, "Text", "View/Edit");
			__builder2.AddComponentParameter(9, "Enabled", EncounterEditable);
			// Edit and Delete pass a command that wraps this row's Model to DoAction.
			__builder2.AddComponentParameter(10, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAction(new EditProcedureCommand(Model))));
			__builder2.CloseComponent();
			__builder2.AddMarkupContent(11, "\r\n\t\t");
			__builder2.OpenComponent<DxContextMenuItem>(12);
			__builder2.AddComponentParameter(13, "IconCssClass", "oi oi-trash");
			__builder2.AddComponentParameter(14, "Text", "Delete");
			__builder2.AddComponentParameter(15, "Enabled", EncounterEditable && CanDelete);
			__builder2.AddComponentParameter(16, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAction(new DeleteProcedureCommand(Model))));
			__builder2.CloseComponent();
			__builder2.AddMarkupContent(17, "\r\n\t\t");
			__builder2.OpenComponent<DxContextMenuItem>(18);
			__builder2.AddComponentParameter(19, "IconCssClass", "hi hi-med-fill");
			__builder2.AddComponentParameter(20, "Text", "Fill Procedure");
			// Filling needs both an editable encounter and canFill, which is worked out once at
			// initialization.
			__builder2.AddComponentParameter(21, "Enabled", EncounterEditable && canFill);
			__builder2.AddComponentParameter(22, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => FillProcedure()));
			__builder2.AddComponentParameter(23, "BeginGroup", true);
			__builder2.CloseComponent();
			__builder2.AddMarkupContent(24, "\r\n\t\t");
			__builder2.OpenComponent<DxContextMenuItem>(25);
			__builder2.AddComponentParameter(26, "IconCssClass", "oi oi-link-intact");
			__builder2.AddComponentParameter(27, "Text", "Associate with Injury");
			__builder2.AddComponentParameter(28, "Enabled", EncounterEditable && canAssociate);
			// The call passes nothing that identifies this row.
			__builder2.AddComponentParameter(29, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => HelperSvc.AssociateWithInjury()));
			__builder2.AddComponentParameter(30, "BeginGroup", true);
			__builder2.CloseComponent();
			__builder2.AddMarkupContent(31, "\r\n\t\t");
			__builder2.OpenComponent<DxContextMenuItem>(32);
			__builder2.AddComponentParameter(33, "Text", "Create Task");
			__builder2.AddComponentParameter(34, "BeginGroup", true);
			__builder2.AddComponentParameter(35, "IconCssClass", "oi oi-clipboard");
			// Create Task checks only CanCreateTask and not EncounterEditable. Assigned Tasks
			// below sets no Enabled value at all.
			__builder2.AddComponentParameter(36, "Enabled", CanCreateTask);
			__builder2.AddComponentParameter(37, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, async e => await CreateTask(Model.Id, TaskType.Procedure)));
			__builder2.CloseComponent();
			__builder2.AddMarkupContent(38, "\r\n\t\t");
			__builder2.OpenComponent<DxContextMenuItem>(39);
			__builder2.AddComponentParameter(40, "Text", "Assigned Tasks");
			__builder2.AddComponentParameter(41, "IconCssClass", "oi oi-task");
			__builder2.AddComponentParameter(42, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, async e => await ViewTasks(Model.Id, TaskType.Procedure)));
			__builder2.CloseComponent();
		}));
		__builder.CloseComponent();
	}

	/// <summary>
	/// True whenever the encounter is not locked or finalized, including when EncounterSvc or
	/// Encounter is null, because null != true. It is also true in addendum mode. For example, a
	/// locked encounter with AddendumMode true counts as editable.
	/// </summary>
	protected bool EncounterEditable => EncounterSvc?.Encounter?.IsLockedOrFinalized != true || EncounterSvc?.AddendumMode == true;

	protected override async Task OnInitializedAsync() {
		await ProcessingSvc.ShowAndInvoke(async () => {
			// A null IncludedInLocalInventory counts as false. A procedure that is already
			// allocated cannot be filled again.
			canFill = (Model.IncludedInLocalInventory.GetValueOrDefault() && !Model.IsAllocated);

			await SetupDeletePref(PrefName.PatientProcedureDelete);
			await SetupCreateTaskPref(TaskType.Procedure);

			// Reads the preference that turns injury linking on or off for procedures.
			var prefResult = (await PrefRepo.Get(PrefName.LinkProceduresToSportsInjuries));
			PrefDictionary prefs = prefResult.Result;

			// Because && binds tighter than ||, this means "no encounter, or locked and not in
			// addendum mode". Unlike EncounterEditable, a null Encounter blocks association here.
			if (EncounterSvc.Encounter == null || EncounterSvc.Encounter.IsLockedOrFinalized && !EncounterSvc.AddendumMode) {
				canAssociate = false;
			}
			else {
				// In an editable encounter, association follows the stored preference.
				canAssociate = prefs.GetBoolPref(PrefName.LinkProceduresToSportsInjuries);
			}

		});

	}

	#endregion

	private async Task FillProcedure() {
		// ProcedureId must have a value; .Value throws InvalidOperationException when it is null.
		bool addSuccessful = await HelperSvc.FillProcedure(Model.ProcedureId.Value, Model.ClinicalCodeId);
		// Listeners are told only when the helper reports that the fill was added.
		if (addSuccessful) {
			await OnFillAdded.InvokeAsync();
		}
	}

}
