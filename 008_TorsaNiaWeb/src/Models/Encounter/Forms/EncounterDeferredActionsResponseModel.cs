/*
 * Response that pairs an encounter with its deferred code actions, each described by a
 * DeferredActionModel. The list starts empty rather than null, so callers can add entries without
 * creating it first.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Encounter.Forms
{
    [TypeScriptCodeGen]
    public class EncounterDeferredActionsResponseModel
    {
        [PropertyDescription(Label = "Encounter")]
        [TypeScriptCodeGenReference("Encounter", "")]
        public EncounterModel Encounter { get; set; }


        [PropertyDescription(Label = "Deferred Actions")]
        [TypeScriptCodeGenReference("DeferredAction", "")]
        public List<DeferredActionModel> DeferredCodeActions { get; set; } = new List<DeferredActionModel>();
    }
}
