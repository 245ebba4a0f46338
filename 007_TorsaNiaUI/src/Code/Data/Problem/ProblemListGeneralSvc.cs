/*
 * Opens editors for problem list entries and deletes entries in six history-style folder types:
 * hospitalizations, traumas, social history, family history, surgeries and OB/GYN history. DoAdd
 * and DoView both open the same ProblemEditorDlg and return the model that the dialog yields. They
 * pass the patient id and folder type, plus the item id when viewing, as named dialog parameters.
 * DoDelete asks for confirmation and then calls the repository that matches the item's folder type
 * inside the processing service.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.Patient.Problem.Editors;
using TorsaNia.UI.Shared.Dialogs;
using TorsaNia.UI.Code.Processing;

namespace TorsaNia.UI.Code.Data.Problem;

public class ProblemListGeneralSvc
{
  private readonly IDialogSvc dlgSvc;
  private readonly IProcessingSvc procSvc;
  private readonly IPatientSocialHistoryRepo socialHistoryRepo;
  private readonly IPatientFamilyHistoryRepo familyHistoryRepo;
  private readonly IPatientTraumaRepo traumaRepo;
  private readonly IPatientHospitalizationRepo hospitalizationRepo;
  private readonly IPatientSurgeryRepo surgeryRepo;
  private readonly IPatientObgynHistoryRepo obgynHistoryRepo;

  public ProblemListGeneralSvc(IDialogSvc dlgSvc, IProcessingSvc procSvc, IPatientSocialHistoryRepo socialHistoryRepo, IPatientFamilyHistoryRepo familyHistoryRepo, IPatientTraumaRepo traumaRepo, IPatientHospitalizationRepo hospitalizationRepo, IPatientSurgeryRepo surgeryRepo, IPatientObgynHistoryRepo obgynHistoryRepo)
  {
    this.dlgSvc = dlgSvc;
    this.procSvc = procSvc;
    this.socialHistoryRepo = socialHistoryRepo;
    this.familyHistoryRepo = familyHistoryRepo;
    this.traumaRepo = traumaRepo;
    this.hospitalizationRepo = hospitalizationRepo;
    this.surgeryRepo = surgeryRepo;
    this.obgynHistoryRepo = obgynHistoryRepo;
  }

  /// <summary>
  /// The folder type goes to the dialog under "FolderType", and it also builds the title from its
  /// singular description followed by " Editor".
  /// </summary>
  public async Task<IProblemEditorModelBase?> DoAdd(ProblemListFolderType type, int patientId)
  {
    Dictionary<string, object> p = new() { { "PatientId", patientId }, { "FolderType", type } };

    return await dlgSvc.ShowDlg<ProblemEditorDlg, IProblemEditorModelBase>($"{type.GetFolderTypeDescriptionSingular()} Editor", p, ModalDlgSizes.Small);
  }

  public async Task<IProblemEditorModelBase?> DoView(ProblemListTreeItem item, int patientId)
  {
    // ItemId is passed with a null-forgiving operator, so callers are expected to view only items
    // that already have an id.
    Dictionary<string, object> p = new() { { "PatientId", patientId }, { "ItemId", item.ItemId! }, { "FolderType", item.FolderType } };

    return await dlgSvc.ShowDlg<ProblemEditorDlg, IProblemEditorModelBase?>($"{item.FolderType.GetFolderTypeDescriptionSingular()} Editor", p, ModalDlgSizes.Small);
  }

  public async Task<bool> DoDelete(ProblemListTreeItem item, int patientId)
  {
    // Cancelling the confirmation returns false before any repository is touched.
    if (await dlgSvc.ShowConfirmation($"Are you sure you want to delete this {item.FolderType.GetFolderTypeDescriptionSingular()}?", false, ConfirmLabels.YesNo, "Confirm") == DialogResult.Cancel) { return false; }

    return await procSvc.ShowAndInvoke(async () =>
    {
      // ItemId must have a value, because .Value throws on an empty nullable. Folder types with no
      // repository here fall to null instead of throwing.
      RepoServiceResult<NoValueResponse>? res = item.FolderType switch
      {
        ProblemListFolderType.Hospitalizations => await hospitalizationRepo.Delete(item.ItemId!.Value),
        ProblemListFolderType.Traumas => await traumaRepo.Delete(item.ItemId!.Value),
        ProblemListFolderType.SocialHistory => await socialHistoryRepo.Delete(item.ItemId!.Value),
        ProblemListFolderType.FamilyHistory => await familyHistoryRepo.Delete(item.ItemId!.Value),
        ProblemListFolderType.Surgeries => await surgeryRepo.Delete(item.ItemId!.Value),
        ProblemListFolderType.OBGYNHistory => await obgynHistoryRepo.Delete(item.ItemId!.Value),
        _ => null
      };

      // A null result, from an unmatched folder type, and a failed call both come out as false.
      return res?.Success ?? false;
    });
  }
}
