/*
 * Flat client-facing copy of a HealthResourceView, generated into TypeScript, holding the
 * resource's id, name, description, file name, active flag and row version. The view constructor
 * copies these six values unchanged.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.HealthResource
{
    [TypeScriptCodeGen()]
    public class HealthResourceViewModel
    {
        public HealthResourceViewModel() { }

        /// <summary>
        /// A null view throws at the first read, and null values in the view stay null.
        /// </summary>
        public HealthResourceViewModel(HealthResourceView view)
        {
            HealthResourceId = view.HealthResourceId;
            Name = view.Name;
            Description = view.Description;
            FileName = view.FileName;
            Active = view.Active;
            RowVersion = view.RowVersion;
        }

        [PropertyDescription(Label = "HealthResourceId", Hint = "")]
        public int? HealthResourceId { get; set; }

        [PropertyDescription(Label = "Name", Hint = "")]
        public string Name { get; set; }

        [PropertyDescription(Label = "Description", Hint = "")]
        public string Description { get; set; }

        [PropertyDescription(Label = "FileName", Hint = "")]
        public string FileName { get; set; }

        [PropertyDescription(Label = "Active", Hint = "")]
        public bool? Active { get; set; }

        /// <summary>
        /// Held as a string exactly as the view supplies it; this class neither creates nor checks
        /// it.
        /// </summary>
        [PropertyDescription(Label = "Row Version", Hint = "")]
        public string RowVersion { get; set; }
    }
}
