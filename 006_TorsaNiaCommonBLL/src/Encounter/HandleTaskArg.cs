/*
 * Holds the task and the chart note id and row version that HandleTask passes to the precondition
 * checker before it signs the task.
 */
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Encounter
{
    public class HandleTaskArg : BaseSimple, IEncounterServiceArgs
    {
        public TaskBLL Task { get; set; }

        [PropertyDescription( Label = "Encounter NoteId", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        /// <summary>
        /// The base result is ignored. Validity depends on the shared ValidationErrors count, so
        /// errors from the base check and the Task check both count.
        /// </summary>
        protected override bool InternalValidate()
        {
            base.InternalValidate();

            if( Task == null )
                ValidationErrors.Add(new RequiredPropertyError( this.GetType(), nameof( Task ) ));

            return ValidationErrors.Count == 0;
        }
    }
}
