/*
 * Handles patient problem entries in the problem list: adding or viewing them through the problem
 * editor, linking a problem to an encounter, adding its diagnostic code to an encounter, and
 * deleting. DoAddDiag finds the code by the problem's stored code id or, failing that, by its
 * source code. It warns when the code is inactive or not searchable, then hands the code to the
 * encounter service as a command.
 */
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared.Dialogs;
using TorsaNia.UI.Pages.Patient.Problem.Editors;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Lookup;


namespace TorsaNia.UI.Code.Data.Problem;

public class ProblemListProblemSvc
{
  private readonly IDialogSvc dlgSvc;
  private readonly IPatientProblemRepo problemRepo;
  private readonly IProcessingSvc procSvc;
  private readonly IDiagnosticCodeRepo diagCodeRepo;

  public ProblemListProblemSvc(IDialogSvc dlgSvc, IPatientProblemRepo problemRepo, IProcessingSvc procSvc, IDiagnosticCodeRepo diagCodeRepo)
  {
    this.dlgSvc = dlgSvc;
    this.problemRepo = problemRepo;
    this.procSvc = procSvc;
    this.diagCodeRepo = diagCodeRepo;
  }

  public async Task<PatientProblemModel?> DoAdd(ProblemListFolderType type, int patientId)
  {
    // The editor's initial status is derived from the folder the add was started from.
    Dictionary<string, object> p = new() { { "InitialStatus", type.GetStatusFromFolderType() }, { "PatientId", patientId } };

    return await dlgSvc.ShowDlg<PatientProblemEditor, PatientProblemModel>("Patient Problem Editor", p, ModalDlgSizes.XL);
  }

  public async Task<bool> DoAssocProb(int patientProblemId, int encounterId)
  {
    // Links exactly one item, the given encounter, to the problem.
    AddProblemLinkedItemsModel model = new()
    {
      PatientProblemId = patientProblemId,
      LinkedItemType = ProblemLinkedItemType.Encounter,
      IdsToLink = new List<int>() { encounterId }
    };

    return (await problemRepo.LinkItems(model)).Success;
  }

  public async Task DoAddDiag(int patientProblemId, IEncounterSvc? encSvc)
  {
    // Without an encounter service there is nowhere to add the diagnosis, so nothing happens.
    if (encSvc is null) { return; }

    var problemRes = await problemRepo.Get(patientProblemId);
    if (!problemRes.Success || problemRes.Result is null) { return; }
    PatientProblemModel? problem = problemRes.Result;

    DiagnosticCodeModel? code = null;
    if (problem.DiagnosticCodeId is not null)
    {
       code = (await diagCodeRepo.Get(problem.DiagnosticCodeId.Value)).Result;
    }
    else
    {
      // Falls back to a lookup by SourceCode. When several codes match, the first is taken, and
      // when none match, code stays null.
      RepoServiceResult<List<DiagnosticCodeModel>> diagnosticCodeRes = await diagCodeRepo.GetByCode(problem.SourceCode);

      if (!diagnosticCodeRes.Success) { return; }
      var data = diagnosticCodeRes.Result!;
      if (data.Count >= 1)
      {
        code = data.First();
      }
    }
    
    // The warning appears only for a found code that is inactive or not searchable, and answering
    // Cancel stops before the command is sent.
    if (code is not null && (code.Active == false || code.Searchable == false)
                         && await dlgSvc.ShowConfirmation($"Diagnostic Code: {code.Code} is either inactive or not searchable.  Do you still want to add?", false, ConfirmLabels.YesNo, "Confirm") == DialogResult.Cancel)  {  return; }

    // This line is also reached when no code was found, and the command then carries a null Model.
    await encSvc.ProcessCommand(new AddSingleDiagCommand() { Model = code });
  }

  public async Task<IProblemEditorModelBase?> DoView(ProblemListTreeItem item, int patientId)
  {
    // The tree item's id is passed as "ProblemId", while the general service passes it as
    // "ItemId".
    Dictionary<string, object> p = new() { { "ProblemId", item.ItemId }, { "PatientId", patientId } };

    return await dlgSvc.ShowDlg<PatientProblemEditor, PatientProblemModel?>("Patient Problem Editor", p, ModalDlgSizes.XL);
  }

  public async Task<bool> DoDelete(ProblemListTreeItem item)
  {
    if (await dlgSvc.ShowConfirmation(
            $"Are you sure you want to delete this {item.FolderType.GetFolderTypeDescriptionSingular()}?",
            false, ConfirmLabels.YesNo, "Confirm") == DialogResult.Cancel)
    {
      return false;
    }

    // The delete runs inside the processing service, and ItemId must have a value for .Value to
    // succeed.
    return await procSvc.ShowAndInvoke(async () => (await problemRepo.Delete(item.ItemId!.Value)).Success);
  }
}
