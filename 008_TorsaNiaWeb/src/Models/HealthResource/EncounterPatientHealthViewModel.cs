/*
 * Read-only shape of one encounter's health resource entry, copied field by field from an
 * EncounterPatientHealthView for the generated TypeScript client. The parameterless constructor
 * leaves every property null. The view constructor copies nine values straight across with no
 * conversion or checks.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using TorsaNia.Web.Reg;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.HealthResource
{
    [TypeScriptCodeGen()]
    public class EncounterPatientHealthViewModel
    {
        public EncounterPatientHealthViewModel() { }

        /// <summary>
        /// Nothing is trimmed, defaulted or validated, so a null in the view stays null here, and a
        /// null view throws at the first read.
        /// </summary>
        public EncounterPatientHealthViewModel(EncounterPatientHealthView view)
        {
            EncounterPatientHealthId = view.EncounterPatientHealthId;
            HealthResourceId = view.HealthResourceId;
            DivisionId = view.DivisionId;
            EncounterId = view.EncounterId;
            CreateDate = view.CreateDate;
            Name = view.Name;
            Description = view.Description;
            EncounterDate = view.EncounterDate;
            WhoProvidedDisplayName = view.WhoProvidedDisplayName;
        }

        /// <summary>
        /// Every property is nullable or a string, so an unset value from the view reaches the
        /// client as null rather than as zero or a default date; each label repeats its property
        /// name and each hint is empty.
        /// </summary>
        [PropertyDescription(Label = "EncounterPatientHealthId", Hint = "")]
        public int? EncounterPatientHealthId { get; set; }

        [PropertyDescription(Label = "HealthResourceId", Hint = "")]
        public int? HealthResourceId { get; set; }

        [PropertyDescription(Label = "DivisionId", Hint = "")]
        public int? DivisionId { get; set; }

        [PropertyDescription(Label = "EncounterId", Hint = "")]
        public int? EncounterId { get; set; }

        [PropertyDescription(Label = "CreateDate", Hint = "")]
        public DateTime? CreateDate { get; set; }

        [PropertyDescription(Label = "Name", Hint = "")]
        public string Name { get; set; }

        [PropertyDescription(Label = "Description", Hint = "")]
        public string Description { get; set; }

        [PropertyDescription(Label = "EncounterDate", Hint = "")]
        public DateTime? EncounterDate { get; set; }

        /// <summary>
        /// Display text taken directly from the view; no lookup of the provider happens in this
        /// class.
        /// </summary>
        [PropertyDescription(Label = "WhoProvidedDisplayName", Hint = "")]
        public string WhoProvidedDisplayName { get; set; }
    }
}
