/*
 * Drives a tree view of a patient's problem-list folders and the items inside them. When the
 * PatientId parameter changes, the folder structure is fetched and turned into tree nodes, then
 * every problem for the patient is loaded and sorted into the leaf folders, after which open nodes
 * and the prior selection are restored. Allergy and medication folders can be reloaded on their
 * own after a manager closes, and expanding a medication item loads its fills on demand.
 * Preferences loaded at initialization decide whether medication folders are shown, so folder
 * building depends on LoadPrefs having finished.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Problem
{
	public partial class ProblemList : CyvirenComponentBase
	{
		#region Properties

		/// <summary>
		/// Supplies the Processing service-independent helpers; the per-patient data itself comes
		/// from Repo below.
		/// </summary>
		[Inject] private ProblemListHelperSvc HelperSvc { get; set; }

		[Inject] private IPatientOutsideMedRepo PatientOutsideMedRepo { get; set; }

		[Inject] private IPatientAllergyRepo AllergyRepo { get; set; }

		[Inject] private IMedicationRepo MedicationRepo { get; set; }

		[Inject] private IDialogSvc DlgSvc { get; set; }

		[CascadingParameter] private IEncounterSvc EncounterSvc { get; set; }


		[Inject] private ICachedPrefRepo PrefRepo { get; set; }

		[Inject] private IProblemListRepo Repo { get; set; }

		[Parameter] public int? PatientId { get; set; }

		[Parameter] public ProblemListTreeItem SelectedItem { get; set; }
		[Parameter] public EventCallback<ProblemListTreeItem> SelectedItemChanged { get; set; }

		[Parameter] public EventCallback<ProblemListTreeItem> OnDeactivateOrDiscontinue { get; set; }

		[Parameter] public EventCallback<List<ProblemListFolderModel>> FoldersLoaded { get; set; }

		#endregion

		#region Fields

		/// <summary>
		/// Root nodes of the tree; BuildFolders replaces it and the populate and refresh methods
		/// fill in the children of its folders.
		/// </summary>
		List<ProblemListTreeItem> treeItems = new List<ProblemListTreeItem>();
		/// <summary>
		/// Flat list of every item for the current patient; PopulateFolder and HandleDelete read
		/// it, and it keeps its last value when PatientId is null.
		/// </summary>
		List<ProblemListItemModel> problems;
		PrefDictionary prefs;
		PrefDictionary allergyPrefs;
		PrefDictionary orderedMedPrefs;
		EntitiesPrefsDictionary entitiesPrefs;
		private bool canViewMeds;
		private bool canAddDiag;


		#endregion

		protected override Task OnInitializedAsync()
		{
			return LoadPrefs();
		}

		public override async Task SetParametersAsync(ParameterView parameters)
		{
			var patIdChanged = false;

			// PatientId is compared and assigned here, before the base call writes parameters, so
			// a change can be detected; an unchanged id leaves the tree as it is.
			foreach (var param in parameters)
				if (param.Name == nameof(PatientId) && PatientId != (int?)param.Value)
				{
					PatientId = (int?)param.Value;
					patIdChanged = true;
				}
			// On the first call the base implementation runs OnInitializedAsync, so canViewMeds is
			// already set when BuildFolders runs below.
			await base.SetParametersAsync(parameters);
			if (patIdChanged)
				await BuildFolders();
		}

		public async Task BuildFolders()
		{
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				if (PatientId != null)
				{
					// Folders with a negative VisibleIndex are hidden; the rest are shown in
					// ascending VisibleIndex order.
					var folders = (await Repo.GetFoldersForPatient(PatientId.Value)).Result
						.Where(x => x.VisibleIndex >= 0)
						.OrderBy(x => x.VisibleIndex)
						.ToList();
					treeItems = new List<ProblemListTreeItem>();
					foreach (var folder in folders)
						if (!folder.FolderType.IsMedicationType() || canViewMeds)
							treeItems.Add(MakeFolder(folder));
					// Listeners get the folders filtered by VisibleIndex only, which includes
					// medication folders even when they are hidden from the tree.
					await FoldersLoaded.InvokeAsync(folders);
				}
			});
			await LoadProblems();
			// Only top-level folders and their direct children are re-expanded from their Open
			// flags; deeper levels are not restored.
			foreach (var item in treeItems.Where(x => x.Open))
			{
				treeView.SetNodeExpanded(y => y.DataItem == item, true);
				item.Children.Where(x => x.Open).ForEach(x => treeView.SetNodeExpanded(y => y.DataItem == x, true));
			}
			if (SelectedItem != null)
				SelectItemByTypeAndId(SelectedItem.FolderType, SelectedItem.ItemId);
		}

		public async Task LoadProblems()
		{
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				if (PatientId != null)
				{
					var problemResult = await Repo.GetForPatient(PatientId.Value);
					problems = problemResult.Result;
				}
			});
			// Runs whether or not the load happened, so folders are refilled from the previous
			// problems list when PatientId is null.
			treeItems.ForEach(PopulateFolder);
			StateHasChanged();
		}

		public async Task RefreshAllergies()
		{
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				if (PatientId == null)
					return;
				var result = await Repo.GetForPatientAndType(PatientId.Value, ProblemListFolderType.Allergies);
				var allergies = result.Result;
				treeItems
					.FindAll(x => x.IsFolder && x.FolderType == ProblemListFolderType.Allergies)
					.ForEach(folder =>
					{
						// Allergies replace the children of the top-level Allergies folder
						// directly; other folders are left untouched.
						folder.Children = allergies.Where(m => m.FolderType == folder.FolderType)
							.Select(x => new ProblemListTreeItem(x))
							.ToList();
					});
			});
			StateHasChanged();
		}

		public async Task RefreshMeds()
		{
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				if (PatientId == null)
					return;
				var result = await Repo.GetForPatientAndType(PatientId.Value, ProblemListFolderType.Meds);
				var meds = result.Result;
				treeItems.FindAll(f => f.IsFolder && f.FolderType == ProblemListFolderType.Meds)
					.ForEach(f =>
					{
						// Medications sit one level down, in the CurrentMeds and InactiveMeds
						// subfolders of the Meds folder. Each subfolder lists ordered medications
						// newest order date first, ties broken by description, followed by outside
						// medications in alphabetical order.
						f.Children.FindAll(x => x.IsFolder && x.FolderType is ProblemListFolderType.CurrentMeds
							or ProblemListFolderType.InactiveMeds)
							.ForEach(folder =>
							{
								folder.Children = meds.Where(m =>
										m.FolderType == folder.FolderType &&
										m.MedicationEntityType == MedicationEntityType.Ordered)
									.OrderByDescending(x => x.MedOrderDate)
									.ThenBy(x => x.Description)
									.Select(x => new ProblemListTreeItem(x))
									.ToList();
								folder.Children.AddRange(meds.Where(m =>
										m.FolderType == folder.FolderType &&
										m.MedicationEntityType == MedicationEntityType.Outside)
									.OrderBy(x => x.Description)
									.Select(x => new ProblemListTreeItem(x))
									.ToList());
							});
					});
			});
			StateHasChanged();
		}

		public void SelectItemByTypeAndId(ProblemListFolderType type, int? itemId)
		{
			if (itemId == null)
				return;
			// Both expand and select match on folder type as well as item id, and the node is
			// expanded to before it is selected.
			treeView.ExpandToNode(x => x.DataItem is ProblemListTreeItem model && model.ItemId == itemId &&
				model.FolderType == type);
			treeView.SelectNode(x => x.DataItem is ProblemListTreeItem model && model.ItemId == itemId &&
				model.FolderType == type);
		}

		public void ExpandFolder(ProblemListFolderType type)
		{
			// Targets an item inside the folder rather than the folder node, so expanding to it
			// opens the folder; a folder with no items has no match.
			treeView.ExpandToNode(x => x.DataItem is ProblemListTreeItem item && !item.IsFolder &&
				item.FolderType == type);
		}

		public async Task HandleAdd(IProblemEditorModelBase model)
		{
			await LoadProblems();
			if (model != null)
				SelectItemByTypeAndId(model.FolderType, model.Id);
		}

		public async Task OnManagerClose(ProblemListFolderType type)
		{
			// A medication type refreshes both the current and inactive subfolders, so both are
			// expanded.
			if (type.IsMedicationType())
			{
				await RefreshMeds();
				ExpandFolder(ProblemListFolderType.CurrentMeds);
				ExpandFolder(ProblemListFolderType.InactiveMeds);
			}
			if (type == ProblemListFolderType.Allergies)
			{
				await RefreshAllergies();
				ExpandFolder(ProblemListFolderType.Allergies);
			}
		}

		public async Task HandleDelete(ProblemListTreeItem model)
		{
			// The index is taken from the list before reloading, in the same description order
			// that non-medication folders display. For items A, B, C, deleting B (index 1) selects
			// C, and deleting C (index 2) selects B; with one item nothing is selected.
			var folderItems = problems.Where(x => x.FolderType == model.FolderType)
				.OrderBy(x => x.Description)
				.ToList();
			var index = folderItems.FindIndex(x => x.Id == model.ItemId);
			await LoadProblems();

			if (index >= 0 && folderItems.Count > 1)
			{
				var item = index < folderItems.Count - 1 ? folderItems[index + 1] : folderItems[index - 1];
				SelectItemByTypeAndId(item.FolderType, item.Id);
			}
		}

		#region Helpers

		private ProblemListTreeItem MakeFolder(ProblemListFolderModel from)
		{
			var folderItem = new ProblemListTreeItem(from);

			// Recurses so nested folder models, such as the medication subfolders, become nested
			// tree nodes.
			from.Children.ForEach(f => { folderItem.Children.Add(MakeFolder(f)); });

			return folderItem;
		}

		private void PopulateFolder(ProblemListTreeItem from)
		{
			if (from.IsFolder == false)
				return;

			// Children are populated first; a folder that contains subfolders keeps them and is
			// not given items itself.
			from.Children.ForEach(PopulateFolder);

			if (from.IsFolder == false || from.Children.Any(x => x.IsFolder))
				return;

			List<ProblemListItemModel> childrenFrom = new();

			// Medication folders put ordered medications first, newest order date first, then
			// outside medications by description.
			if (problems != null && from.FolderType.IsMedicationType())
			{
				childrenFrom.AddRange(problems.Where(x =>
						x.FolderType == from.FolderType && x.MedicationEntityType == MedicationEntityType.Ordered)
					.OrderByDescending(x => x.MedOrderDate)
					.ThenBy(x => x.Description));
				childrenFrom.AddRange(problems.Where(x =>
						x.FolderType == from.FolderType && x.MedicationEntityType == MedicationEntityType.Outside)
					.OrderBy(x => x.Description));
			}
			else
				childrenFrom = problems?
					.Where(x => x.FolderType == from.FolderType)
					.OrderBy(x => x.Description)
					.ToList();

			// When problems has not been loaded, childrenFrom is null and the folder keeps its
			// existing children.
			if (childrenFrom != null)
				from.Children = childrenFrom
					.Select(x => new ProblemListTreeItem(x))
					.ToList();
		}

		#endregion

		#region Component Stuff

		DxTreeView treeView;

		private async Task SelectionChanged(TreeViewNodeEventArgs args)
		{
			// Nodes whose data is not a tree item are ignored, so selection state never holds
			// another type.
			if (args.NodeInfo.DataItem is not ProblemListTreeItem item)
				return;

			// The local copy is set before notifying the parent so the two-way bound value is
			// current right away.
			SelectedItem = item;
			await SelectedItemChanged.InvokeAsync(item);
		}

		private async Task BeforeExpand(TreeViewNodeCancelEventArgs args)
		{
			var model = args.NodeInfo.DataItem;
			// Only non-folder items in medication-type folders load children here; folders and
			// other items expand without a fetch.
			if (model is not ProblemListTreeItem item || item.IsFolder ||
			    item.FolderType.IsMedicationType() == false)
				return;
			item.Open = true;
			// Fills are fetched again on every expand and replace any previous children; ItemId
			// must have a value for this item.
			item.Children = await ProcessingSvc.ShowAndInvoke(async () =>
			{
				var result = await MedicationRepo.Get(item.ItemId.Value);
				return result.Result.Fills
					.Select(f => new ProblemListTreeItem(f))
					.ToList();
			});
			StateHasChanged();
		}

		#endregion

		protected async Task LoadPrefs()
		{
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				// Medications are viewable if either the ordered or the outside medication view
				// preference allows access.
				prefs = (await PrefRepo.GetMany(PrefName.MedicationView, PrefName.PatientOutsideMedicationView)).Result;
				canViewMeds =
					prefs.GetAccessPref(PrefName.MedicationView) ||
					prefs.GetAccessPref(PrefName.PatientOutsideMedicationView);

				// Allergy preferences, and the entity preference dictionary below, are only
				// fetched or created when not already set.
				if (allergyPrefs == null)
					allergyPrefs = (await PrefRepo.GetMany(
						PrefName.PatientAllergyAdd,
						PrefName.PatientAllergyView,
						PrefName.PatientAllergyEdit,
						PrefName.PatientAllergyDeactivate,
						PrefName.DiagnosisAdd)).Result;

				if (entitiesPrefs == null)
					entitiesPrefs = new EntitiesPrefsDictionary();


				entitiesPrefs.Add(
					PatientProblemModelBase.EntityName,
					(await PrefRepo.ForEntity(PatientProblemModelBase.EntityName)).Result);
				entitiesPrefs.Add(
					MedicationModelBase.EntityName,
					(await PrefRepo.ForEntity(MedicationModelBase.EntityName)).Result);
				entitiesPrefs.Add(
					PatientOutsideMedicationModelBase.EntityName,
					(await PrefRepo.ForEntity(PatientOutsideMedicationModelBase.EntityName)).Result);
				entitiesPrefs.Add(
					PatientHospitalizationModelBase.EntityName,
					(await PrefRepo.ForEntity(PatientHospitalizationModelBase.EntityName)).Result);
				entitiesPrefs.Add(
					PatientTraumaModelBase.EntityName,
					(await PrefRepo.ForEntity(PatientTraumaModelBase.EntityName)).Result);
				entitiesPrefs.Add(
					PatientSocialHistoryModelBase.EntityName,
					(await PrefRepo.ForEntity(PatientSocialHistoryModelBase.EntityName)).Result);
				entitiesPrefs.Add(
					PatientFamilyHistoryModelBase.EntityName,
					(await PrefRepo.ForEntity(PatientFamilyHistoryModelBase.EntityName)).Result);
				entitiesPrefs.Add(
					PatientSurgeryModelBase.EntityName,
					(await PrefRepo.ForEntity(PatientSurgeryModelBase.EntityName)).Result);
				entitiesPrefs.Add(
					PatientObgynHistoryModelBase.EntityName,
					(await PrefRepo.ForEntity(PatientObgynHistoryModelBase.EntityName)).Result);

				// Preferences for adding, deleting and discontinuing medications and adding
				// encounters, kept alongside the entity preferences.
				orderedMedPrefs = (await PrefRepo.GetMany(
					PrefName.EncounterAdd,
					PrefName.PatientOutsideMedicationAdd,
					PrefName.MedicationAdd,
					PrefName.MedicationDelete,
					PrefName.MedicationDiscontinue)).Result;
				
				var result = await PrefRepo.Get(PrefName.DiagnosisAdd);
				// DiagnosisAdd is read as a boolean preference, separate from the access-style
				// checks used for canViewMeds.
				canAddDiag = result.Result.GetBoolPref(PrefName.DiagnosisAdd);
			});
		}
	}
}
