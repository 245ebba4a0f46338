/*
 * Request body that pairs one RoleId with a list of TypeIds to handle as a batch.
 */
using System.Collections.Generic;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Common.BLL;
using TorsaNia.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.ImageIndexing
{
    [TypeScriptCodeGen]
    public class ImgAccessBatchModel : ModelBase
    {
        [PropertyDescription(Label = "User Id")]
        public int RoleId { get; set; }
        /// <summary>
        /// This starts as an empty list, so a new instance never holds null here.
        /// </summary>
        [PropertyDescription(Label = "Type Ids")]
        public List<int> TypeIds { get; set; } = new List<int>();
    }
}
