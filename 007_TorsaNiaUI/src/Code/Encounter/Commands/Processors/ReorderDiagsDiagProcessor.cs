/*
 * Reorders an encounter's diagnoses by passing the command's model to the diagnosis repository
 * inside processingSvc.ShowAndInvoke. On Success it shows a confirmation message and returns the
 * encounter the repository gave back; otherwise it returns failure and shows no message here.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class ReorderDiagsDiagProcessor : ProcessorBase
{
    private readonly IMessageSvc msgSvc;
    private readonly IDiagnosisRepo diagnosisRepo;

    public ReorderDiagsDiagProcessor(
        IMessageSvc msgSvc, IDiagnosisRepo diagnosisRepo,
        IProcessingSvc processingSvc) : base(processingSvc)
    {
        this.msgSvc = msgSvc;
        this.diagnosisRepo = diagnosisRepo;
    }

    public async Task<EncounterCommandResult> Process(
        EncounterModel encounter, ReorderDiagsCommand command)
    {
        return await processingSvc.ShowAndInvoke(async () => {

            var result = await diagnosisRepo.ReorderDiags(command.Model);

            if (result.Success)
            {
                msgSvc.ShowSuccess("Diagnoses re-ordered.", "Success");
                // result.Result is passed on without a null check, so success carries whatever the
                // repository returned.
                return EncounterCommandResult.MakeSuccess(result.Result);
            }

            return EncounterCommandResult.MakeFailure();
        });
    }
}
