/*
 * Wraps an InfoFormObject, adding its LabelPlacement to what the base wrapper copies. The
 * parameterless constructor leaves LabelPlacement at its default value.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Data;

namespace TorsaNia.Web.Models.Forms
{
    [CoverageExclude]
    public class InfoFormObjectWrapper : FormObjectWrapper
    {
        public InfoFormObjectWrapper()
        { }

        public InfoFormObjectWrapper(InfoFormObject ifo)
            : base(ifo)
        {
            LabelPlacement = ifo.LabelPlacement;
        }

        [PropertyDescription]
        public LabelPlacement LabelPlacement { get; set; }
    }
}
