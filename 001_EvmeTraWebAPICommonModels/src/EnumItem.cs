/*
 * A plain pair of an integer Id and a text Description, flagged by attribute for TypeScript code
 * generation.
 */
using SelveMex.Common.Shared;
using Newtonsoft.Json;
using System;

namespace EvmeTra.WebAPI.Common.Models
{
    [TypeScriptCodeGen]
    public class EnumItem : ModelBase
    {
        [PropertyDescription(Description = "Id of the Enum.")]
        public int Id { get; set; }

        [PropertyDescription(Description = "Description of the Enum.")]
        public string Description { get; set; }

    }
}
