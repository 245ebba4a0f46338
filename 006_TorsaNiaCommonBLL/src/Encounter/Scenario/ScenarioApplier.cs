using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.Charting.HTMLRenderer;
using SelveMex.Common.BLL.Encounter.Scenario;
using SelveMex.Common.BLL.Forms;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;

namespace TorsaNia.Common.BLL.Encounter.Scenario
{
    /// <summary>
    /// Applies a scenario to an encounter and its chart in memory only. Saving is left to the
    /// caller.
    /// </summary>
    public class ScenarioApplier
    {
        private readonly ScenarioPPDAdder scenarioPpdAdder;
        private readonly Forms.EncounterCodeActionProcessor encounterCodeActionProcessor;
        private readonly IEntityFinder finder;
        private readonly IPrefMgr prefMgr;
        private readonly IEntityFactory entityFactory;

        public ScenarioApplier(ScenarioPPDAdder scenarioPpdAdder, Forms.EncounterCodeActionProcessor encounterCodeActionProcessor, IEntityFinder finder, IPrefMgr prefMgr, IEntityFactory entityFactory)
        {
            this.scenarioPpdAdder = scenarioPpdAdder;
            this.encounterCodeActionProcessor = encounterCodeActionProcessor;
            this.finder = finder;
            this.prefMgr = prefMgr;
            this.entityFactory = entityFactory;
        }

        /// <summary>
        /// Applies a scenario to the given encounter note.
        /// </summary>
        public ApplyScenarioResult Apply(ScenarioBLL scenario, EncounterBLL encounter, EncounterNoteBLL chart, bool performingBatchChart)
        {
            // This is the same object as chart, so the caller's note is changed directly. Only the
            // HTML string is kept from before the merge.
            EncounterNoteBLL newEncounterNote = chart;

            // Remember the oldEncounterNote because we need to validate the note element shouldn't be changed on the scenario content area.
            string oldEncounterNote = newEncounterNote.Note;

            // Merge template. Checkboxes are put into note, and verbiage is added to fields.
            new ScenarioTemplateMerger(newEncounterNote, scenario).Merge();

            // Add codes and diagnoses.
            List<ActionHolder> actions = scenario.ScenarioCodes.Select(c => new ActionHolder(c)).ToList();
            // Codes are queued before diagnoses, and diagnoses follow their scenario sequence.
            // That order is the order in which the processor receives them.
            actions.AddRange(scenario.ScenarioDiags.OrderBy(d => d.ScenarioSeq).Select(c => new ActionHolder(c)));
            Forms.ProcessActionsResult codeActionsResult = encounterCodeActionProcessor.ProcessActions(encounter, actions);

            // Map any new diagnoses to their codes.
            new ScenarioDiagLinkFixer(scenario, encounter).Fix();

            // Check for PPD and add one if required.
            scenarioPpdAdder.Add(scenario, encounter);

            // Load template and post-charting data into the note and regenerate chart.
            newEncounterNote.Note = HTMLChartNoteGenerator.Generate(encounter, newEncounterNote.ChartTemplate, true, prefMgr, finder);

            // Merge any default content areas.
            new ScenarioContentMerger(newEncounterNote, oldEncounterNote, scenario.Note).Merge();

            // Add any forms and other parts that should only be added once in the template (chart info, chart orders, etc).
            new ScenarioFormMerger(newEncounterNote, oldEncounterNote, scenario.Note).Merge(performingBatchChart);

            // If this is a batch chart, we're merging in a single scenario, no need to check if new forms, but remove old ones.
            if (performingBatchChart)
                encounter.AllEncounterForms.ForEach(f => f.MarkForDeletion());

            // Add any encounter forms attached to the scenario.
            foreach (ScenarioFormBLL frm in scenario.AllScenarioForms)
            {
                // Outside batch charting, a form the encounter already has is not added again.
                if (!performingBatchChart && encounter.AllEncounterForms.Any(f => f.Form?.FrmId == frm.FrmId))
                    continue;
                EncounterFormBLL ef = entityFactory.Create<EncounterFormBLL>();
                ef.Form = frm.Form;
                encounter.AllEncounterForms.Add(ef);
            }            

            return new ApplyScenarioResult() { ProcessActionsResult = codeActionsResult };
        }
    }
}
