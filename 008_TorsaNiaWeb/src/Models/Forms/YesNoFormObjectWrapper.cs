/*
 * Wraps a YesNoFormObject with the selection wrapper unchanged, so its answers appear as
 * Selections.
 */
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.Forms
{
    public class YesNoFormObjectWrapper : SelectionFormObjectBaseWrapper
    {
        [CoverageExclude]
        public YesNoFormObjectWrapper()
        { }

        public YesNoFormObjectWrapper(YesNoFormObject ynfo)
            : base(ynfo)
        { }
    }
}
