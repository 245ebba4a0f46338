/*
 * Holds the data for LockEncounter. Lock is the state wanted, where true locks and false unlocks,
 * and Credential is checked by the identity service before the state changes.
 */
using SelveMex.Common.Shared;
using System;

namespace TorsaNia.Common.BLL.Encounter
{
    public class LockEncounterArg: BaseSimple, IEncounterServiceArgs
    {
        [PropertyDescription(Label = "Encounter Note id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }
        [PropertyDescription(Label = "Lock Unlock")]
        public bool Lock { get; set; }
        [PropertyDescription(Label = "Credential", Required = true)]
        public string Credential { get; set; }

    }
}
