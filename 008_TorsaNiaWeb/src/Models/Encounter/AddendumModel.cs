/*
 * Holds an addendum text together with the encounter note id and row version it applies to.
 * ToAddendumArg turns these three values into an AddendumArg.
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
    public class AddendumModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Addendum")]
        public string Addendum { get; set; }

        /// <summary>
        /// Copies the three properties into a fresh AddendumArg without any checks, so a null id,
        /// row version or addendum passes through unchanged.
        /// </summary>
        public AddendumArg ToAddendumArg()
        {
            var arg = new AddendumArg
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                Addendum = Addendum
            };

            return arg;
        }
    }
}
