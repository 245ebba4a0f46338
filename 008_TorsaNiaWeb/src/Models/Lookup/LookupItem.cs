/*
 * Generic lookup entry with an optional id, a required description, an active flag and a row
 * version carried as text.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen]
    public class LookupItem : ModelBase
    {
        /// <summary>
        /// Id is nullable, so an entry without an id holds null rather than 0.
        /// </summary>
        [PropertyDescription(Description = @"Id of the Lookup.", Label = @"Id")]
        public int? Id { get; set; }
        [PropertyDescription(Required = true, Label = @"Description", Description = @"Description of the Lookup.")]
        public string Description { get; set; }
        /// <summary>
        /// Active is a plain bool, so an omitted value reads as false.
        /// </summary>
        [PropertyDescription(Label = @"Active", Description = @"When true the lookup is Active.")]
        public bool Active { get; set; }
        /// <summary>
        /// The row version is held as a string, and this model does not interpret it.
        /// </summary>
        [PropertyDescription(Label = @"RowVersion")]
        public string RowVersion { get; set; }
    }
}
