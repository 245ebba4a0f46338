/*
 * Routes each encounter command to the processor that handles it and returns that processor's
 * EncounterCommandResult. DispatchCommand first logs the command type with the encounter id and
 * row version. It then asks the precondition checker, which can end the dispatch with its own
 * result. Otherwise a chain of type tests picks the first matching command type, resolves that
 * processor through CreateProcessor from the service provider, and awaits its Process call with
 * the encounter and the command. A command type with no test, or a processor the container can't
 * supply, ends in a DravivelException instead of a result.
 */
using System;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using SelveMex.Common.Shared.Exceptions;

using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Encounter.Commands.Processors;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Forms.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class EncounterCommandDispatcher : IEncounterCommandDispatcher
{
    /// <summary>
    /// CreateProcessor uses this container to resolve a processor on each dispatch; the dispatcher
    /// itself holds no processor instances.
    /// </summary>
    IServiceProvider _serviceProvider;
    private readonly ILogger<EncounterCommandDispatcher> _logger;
    /// <summary>
    /// Runs before any routing; a non-null result from it means the command is refused, and no
    /// processor is created.
    /// </summary>
    private readonly ICommandDispatchPreconditionCheckerSvc _preconditionCheckerSvc;
    public EncounterCommandDispatcher(
        IServiceProvider serviceProvider,
        ILogger<EncounterCommandDispatcher> logger,
        ICommandDispatchPreconditionCheckerSvc preconditionCheckerSvc)
    {
        _serviceProvider = serviceProvider;
        _logger = logger;
        _preconditionCheckerSvc = preconditionCheckerSvc;
    }

    /// <summary>
    /// The same encounter instance goes to the checker and then to the chosen processor, and
    /// whatever result comes back is returned unchanged.
    /// </summary>
    public async Task<EncounterCommandResult> DispatchCommand(EncounterModel encounter, Code.Commands.CommandBase command)
    {
        // Logging RowVersion next to the encounter id records which note version the command was
        // issued against.
        _logger.LogInformation($"Command: {command.GetType().Name}  Encounter: {encounter.EncounterId}  EncounterNoteVersion: {encounter.RowVersion}");

        var failedCheckResult = await _preconditionCheckerSvc.Check(encounter, command);
        // Only null means the preconditions passed; any returned result, success or failure, ends
        // the dispatch here.
        if (failedCheckResult != null)
            return failedCheckResult;

        // Tests run top to bottom and the first match returns. A command whose type passes more
        // than one test therefore goes to the earliest one, so keep a subtype's test above any
        // base-type test it also matches.
        if (command is Commands.CreateTaskCommand createTaskCommand)
            return await CreateProcessor<CreateTaskProcessor>().Process(encounter, createTaskCommand);
        if (command is Commands.EditTaskCommand editTaskCommand)
            return await CreateProcessor<EditTaskProcessor>().Process(encounter, editTaskCommand);
        if (command is SignOffEncounterCommand signOffEncounterCommand)
            return await CreateProcessor<SignOffEncounterProcessor>().Process(encounter, signOffEncounterCommand);
        if (command is LockEncounterCommand lockEncounterCommand)
            return await CreateProcessor<LockEncounterProcessor>().Process(encounter, lockEncounterCommand);
        // DropFormCommand, AddFormCommand and DeleteFormCommand are tested before
        // FormObjectCommandBase. If any of them derives from that base, it still reaches its own
        // processor.
        if (command is DropFormCommand dropFormCommand)
            return await CreateProcessor<DropFormProcessor>().Process(encounter, dropFormCommand);
        if (command is AddFormCommand addFormCommand)
            return await CreateProcessor<AddFormProcessor>().Process(encounter, addFormCommand);
        if (command is DeleteFormCommand deleteFormCommand)
            return await CreateProcessor<DeleteFormProcessor>().Process(encounter, deleteFormCommand);
        // Any other FormObjectCommandBase subtype falls to whatever is registered under the
        // IFormObjectCmdProcessor interface, which is one handler for the whole family.
        if (command is FormObjectCommandBase formObjectCommand)
            return await CreateProcessor<IFormObjectCmdProcessor>().Process(encounter, formObjectCommand);
        if (command is ManageDiagsCommand manageDiagsCommand)
            return await CreateProcessor<ManageDiagsProcessor>().Process(encounter, manageDiagsCommand);
        if (command is AddSingleDiagCommand addSingleDiagCommand)
            return await CreateProcessor<AddSingleDiagProcessor>().Process(encounter, addSingleDiagCommand);
        if (command is EditDiagCommand editDiagCommand)
            return await CreateProcessor<EditDiagProcessor>().Process(encounter, editDiagCommand);
        if (command is DeleteDiagCommand deleteDiagCommand)
            return await CreateProcessor<DeleteDiagProcessor>().Process(encounter, deleteDiagCommand);
        if (command is ManageHealthResourcesCommand manageHealthResourcesCommand)
            return await CreateProcessor<ManageHealthResourcesProcessor>().Process(encounter, manageHealthResourcesCommand);
        if (command is DeleteHealthResourceCommand deleteHealthResourceCommand)
            return await CreateProcessor<DeleteHealthResourceProcessor>().Process(encounter, deleteHealthResourceCommand);
        if (command is ManageMedsCommand manageMedsCommand)
            return await CreateProcessor<ManageMedsProcessor>().Process(encounter, manageMedsCommand);
        if (command is EditMedCommand editMedCommand)
            return await CreateProcessor<EditMedProcessor>().Process(encounter, editMedCommand);
        if (command is DeleteMedCommand deleteMedCommand)
            return await CreateProcessor<DeleteMedProcessor>().Process(encounter, deleteMedCommand);
        if (command is DiscontinueMedCommand discontinueMedCommand)
            return await CreateProcessor<DiscontinueMedProcessor>().Process(encounter, discontinueMedCommand);
        if (command is RenewToEncounterCommand renewToEncounterCommand)
            return await CreateProcessor<RenewToEncounterProcessor>().Process(encounter, renewToEncounterCommand);
        if (command is ManageImmunizationsCommand manageImmunizationsCommand)
            return await CreateProcessor<ManageImmunizationsProcessor>().Process(encounter, manageImmunizationsCommand);
        if (command is EditImmunizationCommand editImmunizationCommand)
            return await CreateProcessor<EditImmunizationProcessor>().Process(encounter, editImmunizationCommand);
        if (command is DeleteImmunizationCommand deleteImmunizationCommand)
            return await CreateProcessor<DeleteImmunizationProcessor>().Process(encounter, deleteImmunizationCommand);
        if (command is ManageLabsCommand manageLabsCommand)
            return await CreateProcessor<ManageLabsProcessor>().Process(encounter, manageLabsCommand);
        if (command is EditLabCommand editLabCommand)
            return await CreateProcessor<EditLabProcessor>().Process(encounter, editLabCommand);
        if (command is DeleteLabCommand deleteLabCommand)
            return await CreateProcessor<DeleteLabProcessor>().Process(encounter, deleteLabCommand);
        if (command is ManageProceduresCommand manageProceduresCommand)
            return await CreateProcessor<ManageProceduresProcessor>().Process(encounter, manageProceduresCommand);
        if (command is EditProcedureCommand editProcedureCommand)
            return await CreateProcessor<EditProcedureProcessor>().Process(encounter, editProcedureCommand);
        if (command is DeleteProcedureCommand deleteProcedureCommand)
            return await CreateProcessor<DeleteProcedureProcessor>().Process(encounter, deleteProcedureCommand);
        if (command is ManageRadiologiesCommand manageRadiologiesCommand)
            return await CreateProcessor<ManageRadiologiesProcessor>().Process(encounter, manageRadiologiesCommand);
        if (command is EditRadiologyCommand editRadiologyCommand)
            return await CreateProcessor<EditRadiologyProcessor>().Process(encounter, editRadiologyCommand);
        if (command is DeleteRadiologyCommand deleteRadiologyCommand)
            return await CreateProcessor<DeleteRadiologyProcessor>().Process(encounter, deleteRadiologyCommand);
        // The processor name does not mirror the command name here: ReorderDiagsCommand goes to
        // ReorderDiagsDiagProcessor.
        if (command is ReorderDiagsCommand reorderDiagsReorderDiagsDiagCommand)
            return await CreateProcessor<ReorderDiagsDiagProcessor>().Process(encounter, reorderDiagsReorderDiagsDiagCommand);
        // RefreshCommand carries no data, so its processor's Process takes only the encounter and
        // the command is not passed on.
        if (command is RefreshCommand)
            return await CreateProcessor<RefreshProcessor>().Process(encounter);
        if (command is EditNoteCommand editNoteCommand)
            return await CreateProcessor<EditNoteProcessor>().Process(encounter, editNoteCommand);
        if (command is Commands.LockNotePartCommand lockNotePartCommand)
            return await CreateProcessor<LockNotePartProcessor>().Process(encounter, lockNotePartCommand);
        // AddendCommand goes to AddendEncounterProcessor, while AddendNoteCommand below goes to
        // AddendNoteProcessor; they are separate command types with separate processors.
        if (command is Commands.AddendCommand addendCommand)
            return await CreateProcessor<AddendEncounterProcessor>().Process(encounter, addendCommand);
        if (command is AddendNoteCommand addendNoteCommand)
            return await CreateProcessor<AddendNoteProcessor>().Process(encounter, addendNoteCommand);
        if (command is Commands.ChangeProviderCommand changeProviderCommand)
            return await CreateProcessor<ChangeProviderProcessor>().Process(encounter, changeProviderCommand);
        if (command is AddVitalCommand addVitalCommand)
            return await CreateProcessor<AddVitalProcessor>().Process(encounter, addVitalCommand);
        if (command is EditVitalCommand editVitalCommand)
            return await CreateProcessor<EditVitalProcessor>().Process(encounter, editVitalCommand);
        if (command is Code.Encounter.Commands.DeleteVitalCommand deleteVitalCommand)
            return await CreateProcessor<DeleteVitalProcessor>().Process(encounter, deleteVitalCommand);
        if (command is Commands.ManageAllergiesCommand manageAllergiesCommand)
            return await CreateProcessor<ManageAllergiesProcessor>().Process(encounter, manageAllergiesCommand);
        if (command is Commands.AddAllergyCommand addAllergyCommand)
            return await CreateProcessor<AddAllergyProcessor>().Process(encounter, addAllergyCommand);
        if (command is Commands.EditAllergyCommand editAllergyCommand)
            return await CreateProcessor<EditAllergyProcessor>().Process(encounter, editAllergyCommand);
        if (command is Commands.DeactivateAllergyCommand deactivateAllergyCommand)
            return await CreateProcessor<DeactivateAllergyProcessor>().Process(encounter, deactivateAllergyCommand);
        if (command is Commands.ManageOutsideMedsCommand manageOutsideMedsCommand)
            return await CreateProcessor<ManageOutsideMedsProcessor>().Process(encounter, manageOutsideMedsCommand);
        if (command is Commands.AddOutsideMedCommand addOutsideMedCommand)
            return await CreateProcessor<AddOutsideMedProcessor>().Process(encounter, addOutsideMedCommand);
        if (command is Commands.EditOutsideMedCommand editOutsideMedCommand)
            return await CreateProcessor<EditOutsideMedProcessor>().Process(encounter, editOutsideMedCommand);
        if (command is Commands.DeactivateOutsideMedCommand deactivateOutsideMedCommand)
            return await CreateProcessor<DeactivateOutsideMedProcessor>().Process(encounter, deactivateOutsideMedCommand);
        if (command is Commands.AddPpdCommand addppdCommand)
            return await CreateProcessor<AddPpdProcessor>().Process(encounter, addppdCommand);
        if (command is Commands.EditPpdCommand editppdCommand)
            return await CreateProcessor<EditPpdProcessor>().Process(encounter, editppdCommand);
        if (command is Commands.ResultPpdCommand resultppdCommand)
            return await CreateProcessor<ResultPpdProcessor>().Process(encounter, resultppdCommand);
        if (command is Commands.DeletePpdCommand deleteppdCommand)
            return await CreateProcessor<DeletePpdProcessor>().Process(encounter, deleteppdCommand);
        if (command is Commands.ReviewProblemCommand reviewProblemCommand)
            return await CreateProcessor<ReviewProblemProcessor>().Process(encounter, reviewProblemCommand);
        if (command is ManageOutboundReferralsCommand manageOutboundReferralsCommand)
            return await CreateProcessor<ManageOutboundReferralsProcessor>().Process(encounter, manageOutboundReferralsCommand);
        if (command is ApplyScenarioCommand applyScenarioCommand)
            return await CreateProcessor<ApplyScenarioProcessor>().Process(encounter, applyScenarioCommand);
        if (command is AssociateInjuryCommand associateInjuryCommand)
            return await CreateProcessor<AssociateInjuryProcessor>().Process(encounter, associateInjuryCommand);
        if (command is RemoveInjuryCommand removeInjuryCommand)
            return await CreateProcessor<RemoveInjuryProcessor>().Process(encounter, removeInjuryCommand);

        // Reached only when no test above matched. A new command type needs its own test in the
        // chain, or dispatching it throws with the type name in the message.
        throw new DravivelException("Unexpected Encounter Command " + command.GetType().Name + ".");
    }

    /// <summary>
    /// A public generic helper that asks the service provider for T on every call, so each dispatch
    /// gets whatever instance that registration's lifetime provides.
    /// </summary>
    public T CreateProcessor<T>()
        where T : class
    {
        // The as-cast turns a service that is not a T into null instead of throwing, and
        // GetService already gives null for an unregistered type.
        var e = _serviceProvider.GetService(typeof(T)) as T;
        // Null means the processor could not be resolved as T; the exception names the type, for
        // example "Could not create Type: EditLabProcessor".
        if (e == null)
            throw new DravivelException("Could not create Type: " + typeof(T).Name);
        return e;
    }
}
