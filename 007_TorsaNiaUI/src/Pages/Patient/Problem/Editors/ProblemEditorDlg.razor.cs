/*
 * A Blazor modal dialog that hosts one problem-list editor (hospitalization, trauma, social
 * history, family history, surgery or OBGYN history) inside OK / Add Another / Cancel chrome. At
 * render time the dialog picks the editor from selectedFolderType, hands it the item id and a
 * cascaded patient id, keeps a reference to it, and listens to its DirtyChanged callback to enable
 * OK and cancel confirmation. OK and Add Another both save the referenced editor's model through
 * the matching repository in DoSave. Add Another then resets that editor. Cancel closes with the
 * last item Add Another saved, if there is one, so the caller still sees saves made before
 * cancelling. OnInitialized copies the parameters into fields before the first render.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DevExpress.Blazor;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Shared.Dialogs;
using Blazored.Modal.Services;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Pages.Patient.Problem.Editors
{
    /// <summary>
    /// Dialog (ok, addanother, cancel) to edit problem items, hosts one 
    /// of the problem editor pages.
    /// </summary>
    public class ProblemEditorDlg : DialogComponentBase
    {

        #region Data
        /// <summary>
        /// Decides which editor is rendered, which reference DoSave reads and which editor
        /// ResetData is called on. It is set only in OnInitialized, so the editor type stays fixed
        /// for the dialog's lifetime.
        /// </summary>
        private ProblemListFolderType selectedFolderType;
        /// <summary>
        /// Copy of ItemId passed to the editor. Nothing here changes it after initialization, so
        /// Add Another relies on the editor's ResetData to start a new item.
        /// </summary>
        private int? itemId;


        /// <summary>
        /// Filled by the reference captures in BuildEditor. Only the field matching
        /// selectedFolderType is ever assigned; the others stay null. Save and reset code reads
        /// only the matching one.
        /// </summary>
        private PatientFamilyHistoryEditor familyHistoryRef;
        private PatientSocialHistoryEditor socialHistoryRef;
        private PatientHospitalizationEditor hospitalizationRef;
        private PatientSurgeryEditor surgeryRef;
        private PatientTraumaEditor traumaRef;
        private PatientObgynHistoryEditor obgynHistoryRef;

        private OkCancelChrome dlgRef;
        /// <summary>
        /// Feeds both EnableOkButton and ConfirmCancel. It starts false, so OK is disabled until
        /// the hosted editor reports a change through IsDirtyChanged.
        /// </summary>
        private bool modelIsDirty;

        /// <summary>
        /// The last item to be saved, for when CANCEL is clicked.
        /// It should have all the data/id filled in that OK saved.
        /// </summary>
        private IProblemEditorModelBase lastItemSaved;

        /// <summary>
        /// One repository per editor type. DoSave picks the repository by selectedFolderType and
        /// passes it the model exposed by the matching editor reference.
        /// </summary>
        [Inject] IPatientObgynHistoryRepo ObgynHistoryRepo { get; set; }
        [Inject] IPatientSurgeryRepo SurgeryRepo { get; set; }
        [Inject] IPatientHospitalizationRepo HospitalizationRepo { get; set; }
        [Inject] IPatientTraumaRepo TraumaRepo { get; set; }
        [Inject] IPatientFamilyHistoryRepo FamilyHistoryRepo { get; set; }
        [Inject] IPatientSocialHistoryRepo SocialHistoryRepo { get; set; }

        #endregion Data

        #region Layout

        /// <summary>
        /// The render tree is built by hand. Sequence numbers must stay constant for each source
        /// position so the renderer's diffing matches frames across renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddAttribute(1, "Description", Description);
            builder.AddAttribute(2, "AllowAddAnother", true);
            // Re-read on every render, so the chrome's OK button and cancel confirmation follow
            // modelIsDirty once StateHasChanged runs.
            builder.AddAttribute(3, "EnableOkButton", modelIsDirty);
            builder.AddAttribute(4, "ConfirmCancel", modelIsDirty);
            builder.AddAttribute(5, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            builder.AddAttribute(6, "AddAnotherClicked", EventCallback.Factory.Create(this, AddAnotherClicked));
            builder.AddAttribute(7, "CancelClicked", EventCallback.Factory.Create(this, CancelClicked));
            builder.AddAttribute(8, "ChildContent", (RenderFragment)BuildDialogContent);
            builder.AddComponentReferenceCapture(9, value => dlgRef = (OkCancelChrome)value);
            builder.CloseComponent();
        }

        private void BuildDialogContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayout>(10);
            builder.AddAttribute(11, "CssClass", "mb-2");
            builder.CloseComponent();

            // Any descendant that asks for a cascading int? named "PatientId" receives PatientId,
            // so the editors do not need it as an explicit attribute.
            builder.OpenComponent<CascadingValue<int?>>(12);
            builder.AddAttribute(13, "Value", PatientId);
            builder.AddAttribute(14, "Name", "PatientId");
            builder.AddAttribute(15, "ChildContent", (RenderFragment)BuildEditor);
            builder.CloseComponent();
        }

        private void BuildEditor(RenderTreeBuilder builder)
        {
            // A folder type with no case here renders no editor. DoSave then returns null for it,
            // so OK and Add Another do nothing.
            switch (selectedFolderType)
            {
                case ProblemListFolderType.Hospitalizations:
                    builder.OpenComponent<PatientHospitalizationEditor>(20);
                    builder.AddAttribute(21, "HospitalizationId", itemId);
                    // The lambda tags each event with its folder type so IsDirtyChanged can ignore
                    // dirty notices that do not belong to the current type.
                    builder.AddAttribute(22, "DirtyChanged", EventCallback.Factory.Create<bool>(this,
                        e => IsDirtyChanged(ProblemListFolderType.Hospitalizations, e)));
                    builder.AddComponentReferenceCapture(23, value => hospitalizationRef = (PatientHospitalizationEditor)value);
                    builder.CloseComponent();
                    break;
                case ProblemListFolderType.Traumas:
                    builder.OpenComponent<PatientTraumaEditor>(30);
                    builder.AddAttribute(31, "TraumaId", itemId);
                    builder.AddAttribute(32, "DirtyChanged", EventCallback.Factory.Create<bool>(this,
                        e => IsDirtyChanged(ProblemListFolderType.Traumas, e)));
                    builder.AddComponentReferenceCapture(33, value => traumaRef = (PatientTraumaEditor)value);
                    builder.CloseComponent();
                    break;
                case ProblemListFolderType.SocialHistory:
                    builder.OpenComponent<PatientSocialHistoryEditor>(40);
                    builder.AddAttribute(41, "SocialHistoryId", itemId);
                    builder.AddAttribute(42, "DirtyChanged", EventCallback.Factory.Create<bool>(this,
                        e => IsDirtyChanged(ProblemListFolderType.SocialHistory, e)));
                    builder.AddComponentReferenceCapture(43, value => socialHistoryRef = (PatientSocialHistoryEditor)value);
                    builder.CloseComponent();
                    break;
                case ProblemListFolderType.FamilyHistory:
                    builder.OpenComponent<PatientFamilyHistoryEditor>(50);
                    builder.AddAttribute(51, "FamilyHistoryId", itemId);
                    builder.AddAttribute(52, "DirtyChanged", EventCallback.Factory.Create<bool>(this,
                        e => IsDirtyChanged(ProblemListFolderType.FamilyHistory, e)));
                    builder.AddComponentReferenceCapture(53, value => familyHistoryRef = (PatientFamilyHistoryEditor)value);
                    builder.CloseComponent();
                    break;
                case ProblemListFolderType.Surgeries:
                    builder.OpenComponent<PatientSurgeryEditor>(60);
                    builder.AddAttribute(61, "SurgeryId", itemId);
                    builder.AddAttribute(62, "DirtyChanged", EventCallback.Factory.Create<bool>(this,
                        e => IsDirtyChanged(ProblemListFolderType.Surgeries, e)));
                    builder.AddComponentReferenceCapture(63, value => surgeryRef = (PatientSurgeryEditor)value);
                    builder.CloseComponent();
                    break;
                case ProblemListFolderType.OBGYNHistory:
                    builder.OpenComponent<PatientObgynHistoryEditor>(70);
                    builder.AddAttribute(71, "ObgynHistoryId", itemId);
                    builder.AddAttribute(72, "DirtyChanged", EventCallback.Factory.Create<bool>(this,
                        e => IsDirtyChanged(ProblemListFolderType.OBGYNHistory, e)));
                    builder.AddComponentReferenceCapture(73, value => obgynHistoryRef = (PatientObgynHistoryEditor)value);
                    builder.CloseComponent();
                    break;
            }
        }

        #endregion Layout

        #region Public methods for when used as a dialog

        /// <summary>
        /// Patient to edit this item for...
        /// </summary>
        [Parameter, Required]
        public int? PatientId { get; set; }
        
        /// <summary>
        /// Id of the problem item to edit
        /// </summary>
        [Parameter]
        public int? ItemId { get; set; }
        
        [Parameter]
        public bool HideTypeCombo { get; set; }

        /// <summary>
        /// ProblemListFolderType.* for the first type of problem to edit
        /// </summary>
        [Parameter]
        public ProblemListFolderType FolderType { get; set; }

        /// <summary>
        /// Runs once per component instance. Later changes to ItemId or FolderType parameters do
        /// not reach itemId or selectedFolderType.
        /// </summary>
        protected override void OnInitialized()
        {
            itemId = ItemId;
            selectedFolderType = FolderType;
        }
        #endregion Public methods for when used as a dialog

        #region Display other items

        /// <summary>
        /// Only a notice from the editor matching selectedFolderType updates modelIsDirty.
        /// StateHasChanged runs in both cases so the chrome re-renders with the current flag.
        /// </summary>
        private void IsDirtyChanged(ProblemListFolderType v, bool dirty)
        {
            if (selectedFolderType == v)
            {
                modelIsDirty = dirty;
            }
            StateHasChanged();
        }
        #endregion Display other items

        #region Local actions

        /// <summary>
        /// Saves the current editor's model. A null result means the save failed or returned
        /// nothing; in that case the editor keeps its data and lastItemSaved is left unchanged, so
        /// the user can correct it and retry.
        /// </summary>
        private async void AddAnotherClicked()
        {
            IProblemEditorModelBase saved = await DoSave();
            if (saved == null)
            {
                return;
            }
            //the last item saved should have the id, but just in case for
            //a new item, save the last instance we've seen...
            lastItemSaved = saved;

            // Resets only the editor for the current type. modelIsDirty is not changed here, so
            // the OK button reflects whatever the editor reports next.
            switch (selectedFolderType)
            {
                case ProblemListFolderType.SocialHistory:
                    await socialHistoryRef.ResetData();
                    break;
                case ProblemListFolderType.FamilyHistory:
                    await familyHistoryRef.ResetData();
                    break;
                case ProblemListFolderType.Traumas:
                    await traumaRef.ResetData();
                    break;
                case ProblemListFolderType.OBGYNHistory:
                    await obgynHistoryRef.ResetData();
                    break;
                case ProblemListFolderType.Hospitalizations:
                    await hospitalizationRef.ResetData();
                    break;
                case ProblemListFolderType.Surgeries:
                    await surgeryRef.ResetData();
                    break;
            }
        }

        /// <summary>
        /// On a successful save the modal closes with the saved model as its Ok result. On failure
        /// the dialog stays open.
        /// </summary>
        private async void OkClicked()
        {
            IProblemEditorModelBase saved = await DoSave();
            if (saved == null)
            {
                return;
            }
            await Close(ModalResult.Ok(saved));
        }

        /// <summary>
        /// Cancel reports success if any earlier Add Another save succeeded. For example, two Add
        /// Another saves followed by Cancel close with Ok carrying the second saved item; with no
        /// prior save the result is Cancel.
        /// </summary>
        private async void CancelClicked()
        {
            if (lastItemSaved != null)
            {
                await Close(ModalResult.Ok(lastItemSaved));
            }
            else
            {
                await Close(ModalResult.Cancel());
            }
        }

        /// <summary>
        /// Save, tell the user about it, return what was saved
        /// </summary>
        /// <returns></returns>
        private async Task<IProblemEditorModelBase> DoSave()
        {
            // The switch runs inside the delegate given to ProcessingSvc.ShowAndInvoke, and DoSave
            // returns whatever that call returns.
            return await ProcessingSvc.ShowAndInvoke<IProblemEditorModelBase>(async () =>
            {
                switch (selectedFolderType)
                {
                    case ProblemListFolderType.SocialHistory:
                        var resultSH =
                            await SocialHistoryRepo.Save(socialHistoryRef.SocialHistory);
                        // A null response or Success other than true both give null, which every
                        // caller treats as "nothing saved".
                        return resultSH?.Success == true ? resultSH.Result : null;
                    case ProblemListFolderType.FamilyHistory:
                        var resultFH =
                            await FamilyHistoryRepo.Save(familyHistoryRef.FamilyHistory);
                        return resultFH?.Success == true ? resultFH.Result : null;
                    case ProblemListFolderType.Traumas:
                        var resultT =
                            await TraumaRepo.Save(traumaRef.Trauma);
                        return resultT?.Success == true ? resultT.Result : null;
                    case ProblemListFolderType.Hospitalizations:
                        var resultH =
                            await HospitalizationRepo.Save(hospitalizationRef.Hospitalization);
                        return resultH?.Success == true ? resultH.Result : null;
                    case ProblemListFolderType.Surgeries:
                        var resultS =
                            await SurgeryRepo.Save(surgeryRef.Surgery);
                        return resultS?.Success == true ? resultS.Result : null;
                    case ProblemListFolderType.OBGYNHistory:
                        var resultO =
                            await ObgynHistoryRepo.Save(obgynHistoryRef.ObgynHistory);
                        return resultO?.Success == true ? resultO.Result : null;
                }
                // Reached only for folder types with no case above, giving the same null as a
                // failed save.
                return null;
            });
        }

        #endregion Local actions

    }
}
