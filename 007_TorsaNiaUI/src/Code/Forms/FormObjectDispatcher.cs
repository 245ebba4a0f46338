/*
 * Finds a command's target form element by its context string and turns the command into an edit
 * outcome. An empty or unmatched context string throws, and a read-only element yields Cancel.
 * Edit commands open the modal editor through the editor service. Set commands are answered at
 * once from their chart event: a clicked link picks a selection, a clear returns OK with a null
 * value, and a delete returns Delete. Unknown command or event types throw.
 */
using TorsaNia.UI.Code.Encounter.Charting;
using TorsaNia.UI.Code.Forms.Commands;
using TorsaNia.UI.Code.Forms.Editors;
using TorsaNia.Shared.Models.Forms;
using System;
using System.Linq;
using System.Threading.Tasks;
using SelveMex.Common.Shared.Exceptions;
using Microsoft.AspNetCore.Components.Forms;

namespace TorsaNia.UI.Code.Forms
{
    public class FormObjectDispatcher : IFormObjectDispatcher
    {
        private readonly IFormObjectEditorSvc formObjectEditorSvc;
        public FormObjectDispatcher(IFormObjectEditorSvc formObjectEditorSvc)
        {
            this.formObjectEditorSvc = formObjectEditorSvc;
        }

        public async Task<FormObjectEditResult> DispatchCommand(FormModel form, FormObjectCommandBase commandBase)
        {
            FormElementModel formObject = GetFormObject(form, commandBase.UniqueContextString);
            if (formObject == null || formObject.ReadOnly)
            {
                return new FormObjectEditResult() { Result = EditResult.Cancel };
            }

            // The command type is tested with 'as' casts, edit before set.
            EditFormObjectCommand editCommand = commandBase as EditFormObjectCommand;
            if (editCommand != null)
            {
                return await ProcessEdit(editCommand,formObject);
            }

            SetFormObjectCommand setCmd = commandBase as SetFormObjectCommand;
            if (setCmd != null)
            {
                return ProcessSet(setCmd, formObject);
            }
      
            throw new DravivelException("Unexpected FormObject Command " + commandBase.GetType().Name + ".");
        }


        private FormObjectEditResult ProcessSet(SetFormObjectCommand cmd, FormElementModel fo)
        {
            // ChartEventType is nullable, and .Value throws when a set command carries none.
            switch (cmd.ChartEventType.Value)
            {
                case ChartEventType.LinkClicked:
                    return ProcessSetValue(cmd, fo);
                case ChartEventType.ClearFormObject:
                    // A clear is reported as OK with a null EditValue.
                    return new FormObjectEditResult() { Result = EditResult.OK, EditValue = null };
                case ChartEventType.DeletePhrase:
                    return new FormObjectEditResult() { Result = EditResult.Delete};
                default:
                    throw new DravivelException($"Unexpected Chart Event: {cmd.ChartEventType}");
            }
        }

        private FormObjectEditResult ProcessSetValue(SetFormObjectCommand cmd, FormElementModel formObject)
        {
            if (!formObject.IsSelection)
            {
                throw new DravivelException($"Expecting SelectionFormObjectBase.  Got {formObject.FormObjectType}.");
            }

            // For a multi-selection, Arg2 holds underscore-separated IDs such as "4_7", which are
            // turned into the joined values; unknown IDs are dropped, not rejected.
            if (formObject.IsMultiSelection)
            {
                string editValue = new MultiEntryEncodedChoiceIdsToEditValueBuilder(formObject.Selections, cmd.Arg2!).Build();
                return new FormObjectEditResult() { Result = EditResult.OK, EditValue = editValue };
            }
           
            int selectionId;
            // A single selection needs Arg2 to be one integer ID that matches a selection, or this
            // throws, unlike the multi-selection path.
            if (!Int32.TryParse(cmd.Arg2, out selectionId))
            {
                throw new DravivelException("Expecting Arg2 to be an integer.  was " + cmd.Arg2 + ".");
            }
            SelectionModel? selection = formObject.Selections.FirstOrDefault(c => c.SelectionID == selectionId);
            if (selection == null)
            {
                throw new DravivelException($"Selection Id {selectionId} does not match any Selection.");  
            }
            return new FormObjectEditResult() { Result = EditResult.OK, EditValue = selection.SelectionValue };
        }


        public async Task<FormObjectEditResult> ProcessEdit(EditFormObjectCommand editCommand, FormElementModel formObject)
        {
            // Returns the editor service's result, in which a dismissed modal counts as Cancel.
            return await formObjectEditorSvc.Edit(formObject, editCommand.ContextInfo);
        }

        private FormElementModel GetFormObject(FormModel form, string uniqueContextString)
        {
            if (String.IsNullOrEmpty(uniqueContextString))
            {
                throw new DravivelException("Error processing FormObject command:  ContextString is empty.");
            }
            FormElementModel? fo = form.FindByContextString(uniqueContextString);
            if (fo == null)
            {
                throw new DravivelException("Could not find FormObject with ContextString : " + uniqueContextString + ".");
            }
            return fo;
        }
    }
}
