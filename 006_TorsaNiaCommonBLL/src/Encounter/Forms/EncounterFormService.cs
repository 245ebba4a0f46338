/*
 * Handles three changes to an encounter's forms: adding a form, deleting one, and applying an edit
 * or delete command to an object inside a form. Each public method follows the same order. The
 * precondition checker supplies the encounter and its chart note. Then, inside one transaction
 * wrapped by HandleSaveErrors, the method changes the form collection, runs the resulting code
 * actions through HandleActions, and updates chart note parts. It saves the forms, saves coding
 * only when parts were updated, accepts coding changes, saves the note and commits. GetResponse
 * builds the reply, and once the check has passed, the note's lock is released in finally on every
 * exit path.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Forms;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.CodeAction;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Patient.Forms;
using TorsaNia.Common.BLL.ResponseError;
using TorsaNia.Common.BLL.Encounter.Charting;

namespace TorsaNia.Common.BLL.Encounter.Forms
{
  public class EncounterFormService : IEncounterFormService
  {
    private readonly ITransFactory transFactory;
    private readonly ChartNoteUpdater chartNoteUpdater;
    private readonly EncounterPreconditionChecker preconditionChecker;
    private readonly FormObjectDispatcher formObjectDispatcher;
    private readonly IEntityFinder finder;
    private readonly IDB db;
    private readonly IEntityFactory entityFactory;
    private readonly DefaultFormFinder defaultFormFinder;
    private readonly EncounterCodeActionProcessor codeActionProcessor;

    public EncounterFormService(ITransFactory transFactory, 
                                ChartNoteUpdater chartNoteUpdater, 
                                EncounterPreconditionChecker preconditionChecker, 
                                FormObjectDispatcher formObjectDispatcher,
                                IEntityFinder finder, IDB db, IEntityFactory entityFactory,
                                DefaultFormFinder defaultFormFinder, EncounterCodeActionProcessor codeActionProcessor)
    {
      this.transFactory = transFactory;
      this.chartNoteUpdater = chartNoteUpdater;
      this.preconditionChecker = preconditionChecker;
      this.formObjectDispatcher = formObjectDispatcher;
      this.finder = finder;
      this.db = db;
      this.entityFactory = entityFactory;
      this.defaultFormFinder = defaultFormFinder;
      this.codeActionProcessor = codeActionProcessor;
    }

    public EncounterFormResponse AddForm(IAddFormArg args, DravivelUserBLL currentUser)
    {
      // On failure the response carries only the checker's error; the try block has not started,
      // so ReleaseLock is not called.
      var checkRes = this.preconditionChecker.Check(args, currentUser.DravivelUserId.Value, true, FinalizeCheck.FinalizeOnly);
      if (!checkRes.Success)
        return new EncounterFormResponse() { Error = checkRes.ResponseError };

      var encNote = checkRes.EncounterNote;
      var enc = checkRes.Encounter;

      // Starts empty so GetResponse gets empty lists and CodesAdded false when the lambda returns
      // early, for example on the duplicate patient form error.
      var handleActionsRes = new HandleActionsResult();

      try
      {
        using (var t = this.transFactory.CreateTrans())
        {
          // The lambda returns null on success or an error that becomes the response error; Commit
          // is its last step, so any early return leaves the transaction uncommitted.
          var error = ResponseErrorHelper.HandleSaveErrors(() =>
          {
            // Stops the same patient form from being added twice; adds by FrmId have no such
            // check.
            if (args.PatientFormId.HasValue &&
                enc.AllEncounterForms.Any(f => f.PatientFormId == args.PatientFormId))
              return new ValidationErrors("The specified patient form has already been added to this encounter.");

            var loadRes = LoadEcounterForm(args, enc);

            var form = loadRes.EncounterForm;
            var isNew = loadRes.NewForm;

            if (loadRes.Error != null)
              return loadRes.Error;

            enc.AllEncounterForms.Add(form);

            // Only forms built from a form definition (FrmId) get their defaults loaded and the
            // resulting code actions processed; forms taken from a patient form skip this.
            if (isNew)
            {
              var deferredCodeActions = ActionCollector.LoadDefaultsAndCollect(form.Form, enc, this.defaultFormFinder);
              handleActionsRes = HandleActions(deferredCodeActions, enc, encNote);
            }

            // The last argument is true only for AddFormPlacement.After; every other placement
            // passes false.
            this.chartNoteUpdater.AddForm(enc, encNote, form.Form, args.PartId, args.Placement == AddFormPlacement.After);

            enc.AllEncounterForms.Save(t);

            // Coding is saved only when HandleActions updated at least one chart part, but
            // AcceptCodingChanges runs every time.
            if (handleActionsRes.CodesAdded)
              enc.SaveCoding(t);

            enc.AcceptCodingChanges();

            encNote.Save(t);
            encNote.AcceptChanges();

            t.Commit();

            return null;
          }, encNote);

          return this.GetResponse(error, enc, handleActionsRes.Notifications, handleActionsRes.DeferredActions);
        }
      }
      finally
      {
        encNote?.ReleaseLock();
      }
    }


    (EncounterFormBLL EncounterForm, bool NewForm, ResponseErrorBase Error) LoadEcounterForm(IAddFormArg args, EncounterBLL enc)
    {
      var encounterForm = this.entityFactory.Create<EncounterFormBLL>();
      var newForm = false;

      if (args.FrmId.HasValue)
      {
        newForm = true;
        encounterForm.Form = Form.Load(args.FrmId.Value, this.transFactory, this.finder, this.db);
      }

      else
      {
        var patientForm = this.finder.SafeLoad<PatientFormBLL>(args.PatientFormId.Value);
        if (patientForm.AppointmentId != enc.AppointmentId)
          return (encounterForm, false, new ForbiddenError("Cannot add a form from a different appointment."));
        encounterForm.Form = patientForm.Form;
        encounterForm.PatientFormId = patientForm.PatientFormId;
      }

      return (encounterForm, newForm, null);
    }

    public EncounterFormResponse DeleteForm(IDeleteFormArg args, DravivelUserBLL currentUser)
    {
      var checkRes = this.preconditionChecker.Check(args, currentUser.DravivelUserId.Value, true, FinalizeCheck.FinalizeOnly);
      if (!checkRes.Success)
        return new EncounterFormResponse() { Error = checkRes.ResponseError };

      var encNote = checkRes.EncounterNote;
      var enc = checkRes.Encounter;

      var handleActionsRes = new HandleActionsResult();

      try
      {
        using (var t = this.transFactory.CreateTrans())
        {
          var error = ResponseErrorHelper.HandleSaveErrors(() =>
          {
            // A form matches when FormPrefix plus its UniqueID equals FormPartId. If nothing
            // matches, no code actions run, but the chart part is still deleted and the note is
            // saved and committed.
            var form = enc.AllEncounterForms.FirstOrDefault(f => SelveMex.Common.BLL.Encounter.Charting.ChartElementIds.FormPrefix + f.Form.UniqueID == args.FormPartId);
            if (form != null)
            {
              enc.AllEncounterForms.Remove(form);
              var deferredCodeActions = ActionCollector.CollectForDelete(form.Form);
              handleActionsRes = HandleActions(deferredCodeActions, enc, encNote);
            }

            this.chartNoteUpdater.DeletePart(enc, encNote, args.FormPartId);

            enc.AllEncounterForms.Save(t);

            if (handleActionsRes.CodesAdded)
              enc.SaveCoding(t);

            enc.AcceptCodingChanges();

            encNote.Save(t);
            encNote.AcceptChanges();

            t.Commit();
          }, encNote);

          return this.GetResponse(error, enc, handleActionsRes.Notifications, handleActionsRes.DeferredActions);
        }
      }
      finally
      {
        encNote?.ReleaseLock();
      }
    }

    public EncounterFormResponse ProcessFormObjectCommand(IFormObjectCommand args, DravivelUserBLL currentUser)
    {
      var checkRes = this.preconditionChecker.Check(args, currentUser.DravivelUserId.Value, true, FinalizeCheck.FinalizeOnly);
      if (!checkRes.Success)
        return new EncounterFormResponse() { Error = checkRes.ResponseError };

      var encNote = checkRes.EncounterNote;
      var enc = checkRes.Encounter;

      try
      {
        var handleActionsRes = new HandleActionsResult();

        using (var t = this.transFactory.CreateTrans())
        {
          var error = ResponseErrorHelper.HandleSaveErrors(() =>
          {
            // A false result, as for a read-only object, returns before anything is saved or
            // committed.
            var dispatcherRes = this.formObjectDispatcher.Dispatch(args, enc);
            if (!dispatcherRes.Result)
              return;

            chartNoteUpdater.UpdateFormPart(enc, encNote, dispatcherRes.AffectedForm);

            // Here the forms are saved before the code actions run, while AddForm and DeleteForm
            // run the actions first.
            enc.AllEncounterForms.Save(t);

            handleActionsRes = HandleActions(dispatcherRes.DeferredCodeActions, enc, encNote);

            if (handleActionsRes.CodesAdded)
              enc.SaveCoding(t);

            enc.AcceptCodingChanges();

            encNote.Save(t);
            encNote.AcceptChanges();

            t.Commit();
          }, encNote);

          return this.GetResponse(error, enc, handleActionsRes.Notifications, handleActionsRes.DeferredActions);
        }
      }
      finally
      {
        encNote?.ReleaseLock();
      }
    }
    

    /// <summary>
    /// Each part id the processor returns is refreshed in the chart note. CodesAdded is true
    /// exactly when at least one part was refreshed, which is what decides whether coding is saved.
    /// </summary>
    HandleActionsResult HandleActions(IList<ActionHolder> deferredCodeActions, EncounterBLL enc, EncounterNoteBLL chartNote)
    {
      var actionsRes = this.codeActionProcessor.ProcessActions(enc, deferredCodeActions);

      actionsRes.PartsToUpdate.ForEach(part =>
      {
        this.chartNoteUpdater.UpdatePart(enc, chartNote, part);
      });

      return new HandleActionsResult()
      {
        Notifications = actionsRes.Notifications,
        DeferredActions = actionsRes.DeferredActions,
        CodesAdded = actionsRes.PartsToUpdate.Any()
      };
    }
    /// <summary>
    /// With an error the response has no Encounter; notifications and deferred actions are copied
    /// in either case, and null lists add nothing.
    /// </summary>
    EncounterFormResponse GetResponse(ResponseErrorBase error, 
                                      EncounterBLL enc, 
                                      List<string> notifications = null, 
                                      List<ICodeAction> deferredActions = null)
    {
      var res = error == null
        ? new EncounterFormResponse() { Encounter = enc }
        : new EncounterFormResponse() { Error = error };

      notifications?.ForEach(m => res.Notifications.Add(m));
      deferredActions?.ForEach(a => res.DeferredActions.Add(a));

      return res;
    }
  }
}
