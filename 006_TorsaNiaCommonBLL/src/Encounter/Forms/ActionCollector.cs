/*
 * Gathers a form's code actions in two ways. LoadDefaultsAndCollect attaches a temporary handler
 * to the form's ActionStateChanged event, loads defaults, and keeps each reported holder whose
 * Action is a CodeAction. CollectForDelete walks the form's flattened elements and wraps each
 * CodeAction found on a FormObject in a new ToRemove holder.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Forms;
using System.Collections.Generic;
using System.Linq;


namespace TorsaNia.Common.BLL.Encounter.Forms
{

    public static class ActionCollector
    {
        public static List<ActionHolder> LoadDefaultsAndCollect(Form form, EncounterBLL encounter, DefaultFormFinder defaultFormFinder)
        {
            var collectedActions = new List<ActionHolder>();
            ActionStateChangedHandler collect = (changedActions) => { changedActions.Where(a => a.Action is CodeAction).ToList().ForEach(a => collectedActions.Add(a)); };
            form.ActionStateChanged += collect;
            
            try
            {
                form.LoadDefaults(PatientId: encounter.PatientId.Value, defaultFormFinder);
            }
            finally
            {
                // This runs in finally, so the handler is detached even when LoadDefaults throws
                // and the closure over collectedActions does not stay attached to the form.
                form.ActionStateChanged -= collect;
            }

            return collectedActions;
        }

        public static List<ActionHolder> CollectForDelete(Form form)
        {
            var toRemoveActions = new List<ActionHolder>();

            foreach (var h in form.GetFlattenedView().Where(h => h is SelveMex.Common.BLL.Forms.FormElements.FormObject))
            {
                foreach (var a in h.Actions.Where(a => a is CodeAction))
                {
                    toRemoveActions.Add(new ActionHolder(a, MatchResult.ToRemove));
                }
            }

            return toRemoveActions;
        }
    }
}
