/*
 * Renders the encounter's procedures, immunizations, medications, labs, radiology orders,
 * patient-health items and, in the charting context, PPD entries as a selectable DevExpress tree.
 * Each node's text is drawn by a per-type component picked at render time. Tree data is rebuilt
 * from the encounter service on initialization and whenever that service raises EncounterChanged,
 * and nodes that were expanded are reopened by item id after each rebuild. Lab result nodes get
 * their detail children on demand: the user's expand is cancelled, details are fetched, and the
 * node is expanded again in code. Selection goes out through SelectedTreeItemChanged and is pushed
 * back into the tree after every render.
 */
using System.Collections.ObjectModel;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Logging;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Encounter.PatientHealth;
using TorsaNia.UI.Code.Data.Encounter.Procedures;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Coding;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList;

public class ServicesOrdersTree : PhsComponentBase, IDisposable
{
	[CascadingParameter]
	private IEncounterSvc EncounterSvc { get; set; } = null!;

	[Parameter]
	public CodingContext Context { get; set; }

	[Parameter]
	public IServicesOrdersTreeItem? SelectedTreeItem { get; set; }

	[Parameter]
	public EventCallback<IServicesOrdersTreeItem?> SelectedTreeItemChanged { get; set; }

	private DxTreeView Tree { get; set; } = null!;

	/// <summary>
	/// The same collection instance is cleared and refilled rather than replaced, so the tree's
	/// Data parameter keeps pointing at it across rebuilds.
	/// </summary>
	private ObservableCollection<IServicesOrdersTreeItem> TreeItems { get; set; } = new ObservableCollection<IServicesOrdersTreeItem>();

	private ITreeViewNodeInfo? SelectedNode { get; set; }

	private EncounterModel? Encounter => EncounterSvc?.Encounter;

	[Inject]
	private ILabResultDetailRepo DetailRepo { get; set; }

	[Inject]
	private IDiagnosisRepo DiagRepo { get; set; }

	[Inject]
	private ILogger<DiagCodeList> Logger { get; set; } = null!;

	[Inject]
	private ICachedPrefRepo PrefRepo { get; set; } = null!;

	/// <summary>
	/// Holds the lab result being expanded in code, so the BeforeExpand handler lets that one
	/// expansion through instead of cancelling it again; null at all other times.
	/// </summary>
	private LabResultModel? ExpandingItem { get; set; }

	/// <summary>
	/// Loads the lab result's details first, then expands its node in code with ExpandingItem set
	/// for the duration. If loading throws, the error is logged and the node stays collapsed.
	/// </summary>
	private async Task ExpandAfterLoad(TreeViewNodeCancelEventArgs e, LabResultModel item)
	{
		try
		{
			await BeforeNodeExpansion(e);
		}
		catch (Exception ex)
		{
			Logger.LogError(ex, "Lab result details could not be loaded.");
			return;
		}
		ExpandingItem = item;
		// Matching by reference targets the exact instance whose Children were just filled, not
		// just any node with an equal id.
		Tree?.SetNodeExpanded((ITreeViewNodeInfo n) => ReferenceEquals(n.DataItem, item), true);
		ExpandingItem = null;
	}

	protected override void BuildRenderTree(RenderTreeBuilder __builder)
	{
		__builder.OpenElement(0, "div");
		__builder.AddAttribute(1, "class", "p-0");
		// A null or empty item list shows the placeholder text instead of the tree.
		if (TreeItems?.Any() == true)
		{
			__builder.OpenElement(3, "div");
			__builder.AddMarkupContent(5, "<div class=\"header-row\"><span style=\"margin-left: 1.5rem\">Description</span>\r\n                <span>Code</span></div>\r\n            ");
			__builder.OpenComponent<DxTreeView>(6);
			__builder.AddComponentParameter(7, "Data", TreeItems);
			__builder.AddComponentParameter(8, "SelectionChanged", EventCallback.Factory.Create<TreeViewNodeEventArgs>(this, OnSelectionChanged));
			__builder.AddComponentParameter(9, "CssClass", "custom-list-class");
			__builder.AddComponentParameter(10, "AllowSelectNodes", true);
			__builder.AddComponentParameter(11, "LoadChildNodesOnDemand", true);
			// A user expansion of a LabResultModel is cancelled and restarted by ExpandAfterLoad
			// once its details are loaded; other node types expand normally. The ExpandingItem
			// check keeps the programmatic re-expansion from being cancelled again, which would
			// repeat the load endlessly.
			__builder.AddComponentParameter(12, "BeforeExpand", (Action<TreeViewNodeCancelEventArgs>)delegate(TreeViewNodeCancelEventArgs e)
			{
				if (e.NodeInfo.DataItem is LabResultModel labItem && !ReferenceEquals(labItem, ExpandingItem))
				{
					e.Cancel = true;
					_ = ExpandAfterLoad(e, labItem);
				}
			});
			// These names refer to the HasChildren, Children and Name properties on the item
			// models, which the tree reads to build its hierarchy.
			__builder.AddAttribute(13, "DataMappings", (RenderFragment)delegate(RenderTreeBuilder __builder2)
			{
				__builder2.OpenComponent<DxTreeViewDataMapping>(14);
				__builder2.AddComponentParameter(15, "HasChildren", "HasChildren");
				__builder2.AddComponentParameter(16, "Children", "Children");
				__builder2.AddComponentParameter(17, "Text", "Name");
				__builder2.CloseComponent();
			});
			// Each node's text is a DynamicComponent whose type and parameters come from
			// GetTreeNodeComp and GetTreeNodeCompParams for that node's data item.
			__builder.AddAttribute(18, "NodeTextTemplate", (RenderFragment<ITreeViewNodeInfo>)((ITreeViewNodeInfo c) => (RenderFragment)delegate(RenderTreeBuilder __builder2)
			{
				__builder2.OpenComponent<DynamicComponent>(19);
				__builder2.AddComponentParameter(20, "Type", GetTreeNodeComp(c.DataItem as IServicesOrdersTreeItem));
				__builder2.AddComponentParameter(21, "Parameters", GetTreeNodeCompParams(c.DataItem as IServicesOrdersTreeItem));
				__builder2.CloseComponent();
			}));
			// Tree stays null until the tree is rendered with items, which is why every call on it
			// uses the null-conditional operator.
			__builder.AddComponentReferenceCapture(22, delegate(object __value)
			{
				Tree = (DxTreeView)__value;
			});
			__builder.CloseComponent();
			__builder.CloseElement();
		}
		else
		{
			__builder.AddMarkupContent(23, "<div class=\"ps-2 pb-2\">No Services or Orders</div>");
		}
		__builder.CloseElement();
	}

	protected override void OnInitialized()
	{
		// Subscribed before the first build so no later change is missed; Dispose removes the
		// handler.
		EncounterSvc.EncounterChanged += EncounterChanged;
		BuildTreeData();
	}

	protected override void OnAfterRender(bool firstRender)
	{
		// Runs after every render, so the tree's selection keeps following the SelectedTreeItem
		// parameter even when the parent changes it.
		SetTreeSelection();
	}

	/// <summary>
	/// Top-level order is procedures, immunizations, medications, labs, radiology, patient health,
	/// then PPDs only when Context is Charting. Each group is sorted by Id except medications,
	/// which are sorted by OrderDate. Callers must ensure Encounter is not null, as BuildTreeData
	/// does.
	/// </summary>
	private List<IServicesOrdersTreeItem> GetTreeItems()
	{
		List<IServicesOrdersTreeItem> list = ((IEnumerable<IServicesOrdersTreeItem>)Encounter[ClinicalCodeType.Procedure].OrderBy((IAppliedClinicalCode p) => p.Id)).ToList();
		list.AddRange((IEnumerable<IServicesOrdersTreeItem>)Encounter[ClinicalCodeType.Immunization].OrderBy((IAppliedClinicalCode p) => p.Id));
		list.AddRange((IEnumerable<IServicesOrdersTreeItem>)(from p in Encounter[ClinicalCodeType.Medication]
			orderby (p as MedicationModel).OrderDate
			select p));
		list.AddRange((IEnumerable<IServicesOrdersTreeItem>)Encounter[ClinicalCodeType.Laboratory].OrderBy((IAppliedClinicalCode p) => p.Id));
		list.AddRange((IEnumerable<IServicesOrdersTreeItem>)Encounter[ClinicalCodeType.Radiology].OrderBy((IAppliedClinicalCode p) => p.Id));
		list.AddRange(Encounter.PatientHealth);
		if (Context == CodingContext.Charting)
		{
			list.AddRange(Encounter.PPDs);
		}
		return list;
	}

	/// <summary>
	/// Maps a model type to the component that draws its node; an unmatched type or a null item
	/// gives null.
	/// </summary>
	private Type? GetTreeNodeComp(IServicesOrdersTreeItem? item)
	{
		if (!(item is ImmunizationModel))
		{
			if (!(item is PpdModel))
			{
				if (!(item is LabModel))
				{
					if (!(item is LabResultModel))
					{
						if (!(item is LabResultDetailModel))
						{
							if (!(item is ProcedureModel))
							{
								if (!(item is RadiologyModel))
								{
									if (!(item is EncounterPatientHealthModel))
									{
										if (!(item is MedicationModel))
										{
											if (item is MedicationFillModel)
											{
												return typeof(MedicationFillTreeItem);
											}
											return null;
										}
										return typeof(MedicationTreeItem);
									}
									return typeof(HealthResourceTreeItem);
								}
								return typeof(RadiologyTreeItem);
							}
							return typeof(ProcedureTreeItem);
						}
						return typeof(LabResultDetailTreeItem);
					}
					return typeof(LabResultTreeItem);
				}
				return typeof(LabTreeItem);
			}
			return typeof(PPDTreeItem);
		}
		return typeof(ImmunizationTreeItem);
	}

	/// <summary>
	/// For most types the current instance is looked up in the encounter by its own id, falling
	/// back to the item itself. That way the node component gets the encounter's copy rather than
	/// the one the tree holds. The OnFillAdded, OnResultAdded and OnDelete callbacks dispatch a
	/// RefreshCommand through the encounter service.
	/// </summary>
	private Dictionary<string, object?>? GetTreeNodeCompParams(IServicesOrdersTreeItem? item)
	{
		ImmunizationModel immunizationModel = item as ImmunizationModel;
		if (immunizationModel != null)
		{
			ImmunizationModel immunizationModel2 = Encounter.Immunizations.FirstOrDefault((ImmunizationModel i) => i.ImmunizationId == immunizationModel.ImmunizationId) ?? immunizationModel;
			return new Dictionary<string, object>
			{
				{ "Model", immunizationModel2 },
				{
					"OnFillAdded",
					EventCallback.Factory.Create(this, () => EncounterSvc.ProcessCommand(new RefreshCommand()))
				}
			};
		}
		PpdModel ppdModel = item as PpdModel;
		if (ppdModel != null)
		{
			return new Dictionary<string, object> { 
			{
				"Model",
				Encounter.PPDs.FirstOrDefault((PpdModel x) => x.ImmTbInfoId == ppdModel.ImmTbInfoId) ?? ppdModel
			} };
		}
		LabModel labModel = item as LabModel;
		if (labModel != null)
		{
			LabModel labModel2 = Encounter.Labs.FirstOrDefault((LabModel i) => i.LabId == labModel.LabId) ?? labModel;
			return new Dictionary<string, object>
			{
				{ "Model", labModel2 },
				{
					"OnResultAdded",
					EventCallback.Factory.Create(this, () => EncounterSvc.ProcessCommand(new RefreshCommand()))
				}
			};
		}
		LabResultModel labResultModel = item as LabResultModel;
		if (labResultModel != null)
		{
			// Lab results are nested under labs, so every lab's LabResults is scanned. The break
			// leaves only the inner loop, so the scan continues over the remaining labs and a
			// later match would replace an earlier one.
			LabResultModel labResultModel2 = labResultModel;
			foreach (LabModel label in Encounter.Labs)
			{
				foreach (LabResultModel labResult in label.LabResults)
				{
					if (labResult.LabResultId == labResultModel.LabResultId)
					{
						labResultModel2 = labResult;
						break;
					}
				}
			}
			// OnEditorClose passes the lab result id to SetLabResultDetails so the node's detail
			// children are reloaded after editing.
			return new Dictionary<string, object>
			{
				{ "Model", labResultModel2 },
				{
					"OnEditorClose",
					EventCallback.Factory.Create<int>(this, SetLabResultDetails)
				},
				{
					"OnDelete",
					EventCallback.Factory.Create(this, () => EncounterSvc.ProcessCommand(new RefreshCommand()))
				}
			};
		}
		LabResultDetailModel labResultDetailModel = item as LabResultDetailModel;
		if (labResultDetailModel != null)
		{
			// Detail items are passed as they are, since they live only in a lab result's Children
			// and not in the encounter.
			return new Dictionary<string, object> { { "Model", labResultDetailModel } };
		}
		ProcedureModel procedureModel = item as ProcedureModel;
		if (procedureModel != null)
		{
			ProcedureModel procedureModel2 = Encounter.Procedures.FirstOrDefault((ProcedureModel i) => i.ProcedureId == procedureModel.ProcedureId) ?? procedureModel;
			return new Dictionary<string, object>
			{
				{ "Model", procedureModel2 },
				{
					"OnFillAdded",
					EventCallback.Factory.Create(this, () => EncounterSvc.ProcessCommand(new RefreshCommand()))
				}
			};
		}
		RadiologyModel radiologyModel = item as RadiologyModel;
		if (radiologyModel != null)
		{
			return new Dictionary<string, object> { 
			{
				"Model",
				Encounter.RadiologyOrders.FirstOrDefault((RadiologyModel i) => i.RadiologyId == radiologyModel.RadiologyId) ?? radiologyModel
			} };
		}
		EncounterPatientHealthModel encounterPatientHealthModel = item as EncounterPatientHealthModel;
		if (encounterPatientHealthModel != null)
		{
			return new Dictionary<string, object> { 
			{
				"Model",
				Encounter.PatientHealth.FirstOrDefault((EncounterPatientHealthModel i) => i.HealthResourceId == encounterPatientHealthModel.HealthResourceId) ?? encounterPatientHealthModel
			} };
		}
		MedicationModel medicationModel = item as MedicationModel;
		if (medicationModel != null)
		{
			MedicationModel medicationModel2 = Encounter.Medications.FirstOrDefault((MedicationModel i) => i.MedicationId == medicationModel.MedicationId) ?? medicationModel;
			return new Dictionary<string, object>
			{
				{ "Model", medicationModel2 },
				{
					"OnFillAdded",
					EventCallback.Factory.Create(this, () => EncounterSvc.ProcessCommand(new RefreshCommand()))
				}
			};
		}
		MedicationFillModel medicationFillModel = item as MedicationFillModel;
		if (medicationFillModel != null)
		{
			// Fills are nested under medications, so the same two-level scan as for lab results
			// finds the encounter's copy.
			MedicationFillModel medicationFillModel2 = medicationFillModel;
			foreach (MedicationModel me in Encounter.Medications)
			{
				foreach (MedicationFillModel fill in me.Fills)
				{
					if (fill.MedicationFillId == medicationFillModel.MedicationFillId)
					{
						medicationFillModel2 = fill;
						break;
					}
				}
			}
			return new Dictionary<string, object>
			{
				{ "Model", medicationFillModel2 },
				{
					"OnDelete",
					EventCallback.Factory.Create<int>(this, MedFillRemoved)
				}
			};
		}
		return null;
	}

	/// <summary>
	/// Replaces the lab result's Children with its details from DetailRepo, ordered by
	/// LabResultDetailId, then re-renders. Exceptions propagate to ExpandAfterLoad.
	/// </summary>
	private async Task BeforeNodeExpansion(TreeViewNodeCancelEventArgs e)
	{
		if (e.NodeInfo.DataItem is LabResultModel item)
		{
			item.Children = (await DetailRepo.Get(new LabResultDetailModelSearchArgsModel
			{
				LabResultId = item.LabResultId
			})).Result.OrderBy((LabResultDetailModel x) => x.LabResultDetailId).ToList<IServicesOrdersTreeItem>();
			StateHasChanged();
		}
	}

	private void SetTreeSelection()
	{
		if (SelectedTreeItem != null)
		{
			// Matches by ItemId rather than reference because a rebuild can put new instances into
			// the tree.
			Tree?.SelectNode((ITreeViewNodeInfo x) => (x.DataItem as IServicesOrdersTreeItem)?.ItemId == SelectedTreeItem.ItemId);
		}
		else
		{
			Tree?.ClearSelection();
		}
	}

	private void BuildTreeData()
	{
		// With a null Encounter the list stays empty and the placeholder is shown.
		TreeItems.Clear();
		if (Encounter != null)
		{
			GetTreeItems().ForEach(delegate(IServicesOrdersTreeItem t)
			{
				TreeItems.Add(t);
			});
		}
	}

	/// <summary>
	/// Records the expanded nodes before the rebuild, then reopens each new node whose ItemId
	/// matches one of them. Example: if the lab with ItemId 12 was open, the rebuilt node with
	/// ItemId 12 opens again. The re-render goes through InvokeAsync so it runs on the component's
	/// dispatcher.
	/// </summary>
	private async Task EncounterChanged(CommandBase command)
	{
		List<ITreeViewNodeInfo> nodes = Tree?.GetNodesInfo((ITreeViewNodeInfo n) => n.Expanded).ToList();
		BuildTreeData();
		Tree?.SetNodeExpanded((ITreeViewNodeInfo n) => nodes.Any((ITreeViewNodeInfo e) => (e.DataItem as IServicesOrdersTreeItem)?.ItemId == (n.DataItem as IServicesOrdersTreeItem)?.ItemId), true);
		await InvokeAsync(StateHasChanged);
	}

	private void OnSelectionChanged(TreeViewNodeEventArgs? args)
	{
		// Events without a data item, such as a cleared selection, are ignored.
		if (args?.NodeInfo?.DataItem != null)
		{
			SelectionChanged(args.NodeInfo.DataItem as IServicesOrdersTreeItem);
		}
	}

	private async Task SelectionChanged(IServicesOrdersTreeItem? item)
	{
		// The callback fires only when the item differs from the current SelectedTreeItem under
		// Equals, and the tree's selection is then reapplied.
		if (!item.Equals(SelectedTreeItem))
		{
			await SelectedTreeItemChanged.InvokeAsync(item);
			SetTreeSelection();
		}
	}

	/// <summary>
	/// Refreshes the encounter, reloads the details for the given lab result, and attaches them to
	/// the matching result under the top-level LabModel items.
	/// </summary>
	private async Task SetLabResultDetails(int labResultId)
	{
		await EncounterSvc.ProcessCommand(new RefreshCommand());
		List<IServicesOrdersTreeItem> deets = (await DetailRepo.Get(new LabResultDetailModelSearchArgsModel
		{
			LabResultId = labResultId
		})).Result.OrderBy((LabResultDetailModel x) => x.LabResultDetailId).ToList<IServicesOrdersTreeItem>();
		TreeItems.ForEach(delegate(IServicesOrdersTreeItem x)
		{
			if (x is LabModel lab)
			{
				LabResultModel labResultModel = lab.LabResults.Find((LabResultModel lr) => lr.LabResultId == labResultId);
				if (labResultModel != null)
				{
					labResultModel.Children = deets;
				}
			}
		});
		StateHasChanged();
	}

	private async Task MedFillRemoved(int medFillId)
	{
		// Removes the fill from the first medication that holds it, then refreshes the encounter
		// and rebuilds the tree.
		foreach (MedicationModel medication in Encounter[ClinicalCodeType.Medication])
		{
			MedicationFillModel medicationFillModel = medication.Fills.Find((MedicationFillModel x) => x.MedicationFillId == medFillId);
			if (medicationFillModel != null)
			{
				medication.Fills.Remove(medicationFillModel);
				break;
			}
		}
		await EncounterSvc.ProcessCommand(new RefreshCommand());
		BuildTreeData();
	}

	public void Dispose()
	{
		// Unsubscribing stops the encounter service from calling into this component once it is
		// disposed.
		EncounterSvc.EncounterChanged -= EncounterChanged;
	}
}
