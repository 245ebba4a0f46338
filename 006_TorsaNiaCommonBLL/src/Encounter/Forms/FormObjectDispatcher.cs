/*
 * Applies a form object command to one of an encounter's forms and reports the code actions it
 * affected. GetForm takes the text before the first underscore of the context string as the form
 * id, finds that form and attaches the finder, transaction factory and database to it. Dispatch
 * finds the object by the full context string, returns Result false for read-only objects, and
 * sends Edit and DeletePhrase to their handlers. An edit collects the code actions that the form
 * reports through ActionStateChanged while the value is set. A delete collects the object's own
 * code actions, marked OtherMatch, before removing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Forms;
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared.Exceptions;

namespace TorsaNia.Common.BLL.Encounter.Forms
{
  public class FormObjectDispatcher
  {
    private readonly IEntityFinder entityFinder;
    private readonly ITransFactory transFactory;
    private readonly IDB db;

    public FormObjectDispatcher(IEntityFinder entityFinder, ITransFactory transFactory, IDB db)
    {
      this.entityFinder = entityFinder;
      this.transFactory = transFactory;
      this.db = db;
    }

    public FormObjectDispatcherResult Dispatch(IFormObjectCommand command, EncounterBLL encounter)
    {
      var form = this.GetForm(command.FormObjectId, encounter);

      // The "as" cast yields null both when no element matches and when the element is not a
      // FormObject, and either case throws.
      var formObject = form.FindByContextString(command.FormObjectId) as FormObject;
      if (formObject == null)
        throw new DravivelException("Could not find FormObject with ContextString : " + command.FormObjectId + ".");

      if (formObject.ReadOnly)
        return new FormObjectDispatcherResult() { Result = false };


      switch (command.CommandType)
      {
        case FormObjectCommandType.Edit:
          return ProcessEditFormObject(formObject, form, command.EditValue);

        case FormObjectCommandType.DeletePhrase:
          return ProcessDeleteFormObject(formObject, form);

        default:
          throw new DravivelException(String.Format("Unexpected Command: {0}.", command.CommandType));
      }
    }
    public FormObjectDispatcherResult ProcessDeleteFormObject(FormObject formObject, Form form)
    {
      // ToList materialises the actions before Delete runs, so the list does not depend on the
      // object's state afterwards.
      var deferredActions = formObject.Actions.Where(a => a is CodeAction).Select(a => new ActionHolder(a, MatchResult.OtherMatch)).ToList();

      formObject.Delete();

      return new FormObjectDispatcherResult()
      {
        Result = true,
        DeferredCodeActions = deferredActions,
        AffectedForm = form
      };
    }
    public FormObjectDispatcherResult ProcessEditFormObject(FormObject formObject, Form form, string editValue)
    {
      var currentCodeActions = new List<ActionHolder>();
      // The handler is attached only around the setter, and finally detaches it even if the setter
      // throws, so handlers do not pile up on the form.
      ActionStateChangedHandler handler = (changedActions) =>
      {
        changedActions.Where(a => a.Action is CodeAction).ToList().ForEach(a => currentCodeActions.Add(a));
      };
      form.ActionStateChanged += handler;

      try
      {
        formObject.EditValue = editValue;
      }
      finally
      {
        form.ActionStateChanged -= handler;
      }

      return new FormObjectDispatcherResult()
      {
        Result = true,
        DeferredCodeActions = currentCodeActions,
        AffectedForm = form
      };
    }

    public Form GetForm(string uniqueContextString, EncounterBLL encounter)
    {
      if (string.IsNullOrEmpty(uniqueContextString))
        throw new DravivelException("Error processing formobject command:  ContextString is empty.");

      // split off the first part of the unique id, which should be the form id
      var parts = uniqueContextString.Split('_');

      // For "F1_2_3", parts[0] is "F1"; a string with no underscore is used whole.
      var form = encounter.AllEncounterForms.Select(e => e.Form).FirstOrDefault(f => f.UniqueID == parts[0]);

      if (form == null)
        throw new DravivelException("Could not find form with id: " + parts[0] + ".");

      form.EntityFinder = entityFinder;
      form.TransFactory = transFactory;
      form.DB = db;

      return form;
    }
  }
  public class FormObjectDispatcherResult
  {
    public bool Result { get; set; }
    /// <summary>
    /// Defaults to an empty list, so a result built without actions, such as the read-only case, is
    /// never null here.
    /// </summary>
    public IList<ActionHolder> DeferredCodeActions { get; set; } = new List<ActionHolder>();
    public Form AffectedForm { get; set; }
  }
}
