/*
 * Search arguments for diagnostic code folders, filtered by division ids.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen]
    public class DiagCodeFolderSearchArgs : SearchArgsBase
    {
        /// <summary>
        /// The list is initialized empty, so an instance never starts with null here.
        /// </summary>
        [PropertyDescription(Label = "Division Ids")]
        public List<int> DivisionIds { get; set; } = new List<int>();
    }
}
