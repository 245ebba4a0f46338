/*
 * Request carrying a medication id and a credential string, both marked Required. The labels shown
 * for them come from the attributes, not from the property names.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    [TypeScriptCodeGen]
    public class CheckSummaryStandAloneModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? MedicationId { get; set; }


        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string Credential { get; set; }

    }
}
