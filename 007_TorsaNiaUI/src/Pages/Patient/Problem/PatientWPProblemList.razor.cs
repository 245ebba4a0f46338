/*
 * Backs the routed patient problems page inside the patient workplace layout. On initialization it
 * records the panel and patient id in the workplace state and loads the per-folder-type add
 * preferences. Folder-type clicks and the add actions open a dialog or a helper-service flow for
 * problems, medications, allergies or other folder types. Each flow then updates problemList,
 * either by handing it the new item or by refreshing it, and then selects that item or expands the
 * affected folders. The selected tree item is read and written through the injected state service.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Pages.Patient.Problem.Editors;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Problem
{
    [Layout(typeof(PatientWorkPlace))]
    [Route("/patient/{PatientId:int}/problems")]
    public partial class PatientWPProblemList : PatientWorkPlaceComponentBase
    {
        #region Parameters
        [Parameter]
        public int PatientId { get; set; }

        /// <summary>
        /// Proxies the selection to StateSvc.ProblemsState.SeletectedItem, so the selection is kept
        /// on the shared state service rather than on this component.
        /// </summary>
        private ProblemListTreeItem SelectedTreeItem
        {
            get { return StateSvc.ProblemsState.SeletectedItem; }
            set { StateSvc.ProblemsState.SeletectedItem = value; }
        }
        #endregion

        #region Class-Level Variables
        #region Injectables
        [Inject]
        PatientAllergyHelperSvc AllergyHelperSvc { get; set; }
        [Inject]
        MedicationHelperSvc MedHelperSvc { get; set; }
        [Inject]
        ProblemListHelperSvc HelperSvc { get; set; }
        [Inject]
        PatientWorkPlaceStateSvc StateSvc { get; set; }
        [Inject]
        IDialogSvc DlgSvc { get; set; }
        #endregion

        /// <summary>
        /// Every add flow below calls into this list to insert, refresh, select or expand items.
        /// </summary>
        private ProblemList problemList;
        private List<ProblemListFolderModel> folders;
        /// <summary>
        /// Holds one flag per folder type; it stays null until OnInitializedAsync gets a result
        /// from HelperSvc.
        /// </summary>
        private Dictionary<ProblemListFolderType, bool> addPrefsByFolderType;
        #endregion

        #region Methods

        #region Lifecycle Methods
        protected override async Task OnInitializedAsync()
        {
            // These setters are called on the PatientWorkPlaceStateSvc type itself, not on the
            // injected StateSvc instance.
            PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Problems);
            PatientWorkPlaceStateSvc.SetPatientId(PatientId);
            addPrefsByFolderType = await HelperSvc.GetAddPrefsForAllFolderTypes();
        }
        #endregion

        #region Private Methods
        #region Helpers
        /// <summary>
        /// Starts from the helper's class string and adds a centering class for problem types only.
        /// For example, if the helper returns "icon-a", a problem type gets "icon-a
        /// center-problem-icon"; the leading space keeps the two class names separate.
        /// </summary>
        private string GetIconClass(ProblemListFolderType type, MedicationEntityType? medType)
        {
            string iconClass = HelperSvc.GetIconClass(type, medType);
            if (type.IsProblemType())
            {
                iconClass += " center-problem-icon";
            }
            return iconClass;
        }        

        /// <summary>
        /// Branches are tested in order: problem types, then medication types, then Allergies, with
        /// everything else falling to the generic editor. Only the first and last branches fill
        /// modalArgsDict.
        /// </summary>
        private async Task HandleClick(ProblemListFolderType type)
        {
            Dictionary<string, object> modalArgsDict = new Dictionary<string, object>();
            if (type.IsProblemType())
            {
                modalArgsDict.Add("PatientId", PatientId);

                PatientProblemModel prob = await DlgSvc.ShowDlg<PatientProblemEditor, PatientProblemModel>(
                    "Patient Problem Editor",
                    modalArgsDict,
                    ModalDlgSizes.XL
                );
                // A null result from the dialog is treated as a cancel, so the method returns
                // without touching the list.
                if (prob == null)
                {
                    return;
                }
                await problemList.HandleAdd(prob);
            }
            else if (type.IsMedicationType())
            {
                PatientOutsideMedicationModel med = await MedHelperSvc.DoManageOutsideMeds(PatientId);
                // The refresh runs whether or not a medication came back, and it runs before
                // selection so the selection has the refreshed items to search.
                await problemList.RefreshMeds();
                if (med != null)
                {
                    // IsCurrent decides which of the two medication folders holds the item.
                    problemList.SelectItemByTypeAndId(med.IsCurrent ? ProblemListFolderType.CurrentMeds : ProblemListFolderType.InactiveMeds, med.Id);
                }
                else
                {
                    // With no medication returned, both medication folders are expanded instead of
                    // selecting an item.
                    problemList.ExpandFolder(ProblemListFolderType.CurrentMeds);
                    problemList.ExpandFolder(ProblemListFolderType.InactiveMeds);
                }
            }
            else if (type == ProblemListFolderType.Allergies)
            {
                PatientAllergyModel allergy = await AllergyHelperSvc.DoManageAllergies(PatientId);

                await problemList.RefreshAllergies();
                if (allergy != null)
                {
                    problemList.SelectItemByTypeAndId(ProblemListFolderType.Allergies, allergy.Id);
                }
                else
                {
                    problemList.ExpandFolder(ProblemListFolderType.Allergies);
                }
            }
            else
            {
                modalArgsDict.Add("PatientId", PatientId);
                modalArgsDict.Add("FolderType", type);

                // The title is the folder type's singular description plus " Editor", and the
                // dialog gets both the patient id and the folder type.
                IProblemEditorModelBase model = await DlgSvc.ShowDlg<ProblemEditorDlg, IProblemEditorModelBase>(
                    $"{type.GetFolderTypeDescriptionSingular()} Editor",
                    modalArgsDict,
                    ModalDlgSizes.Small
                );
                if (model == null)
                {
                    return;
                }
                await problemList.HandleAdd(model);
            }
        }
        #endregion

        #region Add Allergy
        private async Task AddCustomAllergy()
        {
            PatientAllergyModel model = await AllergyHelperSvc.AddCustom(PatientId);
            await problemList.RefreshAllergies();
            if (model != null) //cancel currently just assumed  
            {
                problemList.SelectItemByTypeAndId(ProblemListFolderType.Allergies, model.Id);
            }
            // Unlike the Allergies branch of HandleClick, the folder is expanded whether or not an
            // item was selected.
            problemList.ExpandFolder(ProblemListFolderType.Allergies);
        }

        private async Task AddNoKnownAllergy()
        {
            PatientAllergyModel model = await AllergyHelperSvc.AddNoKnown(PatientId);
            await problemList.RefreshAllergies();
            if (model != null)
            {
                problemList.SelectItemByTypeAndId(ProblemListFolderType.Allergies, model.Id);
            }
            problemList.ExpandFolder(ProblemListFolderType.Allergies);
        }
        #endregion

        #region Add Med
        private async Task AddCustomMed()
        {
            PatientOutsideMedicationModel model = await MedHelperSvc.AddCustom(PatientId);
            await problemList.RefreshMeds();
            if (model != null) 
            {
                problemList.SelectItemByTypeAndId(model.IsCurrent ? ProblemListFolderType.CurrentMeds : ProblemListFolderType.InactiveMeds, model.Id);
            }
            // Both medication folders are expanded on every path, because the item may land in
            // either one depending on IsCurrent.
            problemList.ExpandFolder(ProblemListFolderType.CurrentMeds);
            problemList.ExpandFolder(ProblemListFolderType.InactiveMeds);
        }

        private async Task AddNoKnownMed()
        {
            PatientOutsideMedicationModel model = await MedHelperSvc.AddNoKnown(PatientId);
            await problemList.RefreshMeds();
            // Same sequence as AddCustomMed: refresh first, select only when a model came back,
            // then expand both folders.
            if (model != null)
            {
                problemList.SelectItemByTypeAndId(model.IsCurrent ? ProblemListFolderType.CurrentMeds : ProblemListFolderType.InactiveMeds, model.Id);
            }
            problemList.ExpandFolder(ProblemListFolderType.CurrentMeds);
            problemList.ExpandFolder(ProblemListFolderType.InactiveMeds);
        }
        #endregion
        #endregion
        #endregion
    }
}
