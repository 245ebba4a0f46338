/*
 * Collects a request to lock or unlock an encounter note together with a credential. ToLockArg
 * forwards the note id, row version, Lock flag and credential into a LockEncounterArg.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Encounter
{
	[TypeScriptCodeGen]
    [CoverageExclude]
    public class LockEncounterModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }
        [PropertyDescription(Label = "Lock Unlock")]
        public bool Lock { get; set; }
        [PropertyDescription(Label = "Credential", Hint = "Password or PIN", Required = true)]
        public string Credential { get; set; }

        /// <summary>
        /// Copies the four values unchanged into a new arg, and the credential text is carried over
        /// exactly as entered.
        /// </summary>
        public LockEncounterArg ToLockArg()
        {
            var arg = new LockEncounterArg
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                Lock = Lock,
                Credential = Credential
            };

            return arg;
        }
    }
}
