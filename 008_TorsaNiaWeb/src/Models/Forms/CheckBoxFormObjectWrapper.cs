/*
 * Wraps a CheckBoxFormObject and adds nothing of its own; every value comes from the selection
 * wrapper base it passes the object to.
 */
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared;
using System.Diagnostics.CodeAnalysis;

namespace TorsaNia.Web.Models.Forms
{
    public class CheckBoxFormObjectWrapper : SelectionFormObjectBaseWrapper
    {
        [ExcludeFromCodeCoverage(Justification = Justifier.UNUSED_CODE)]
        public CheckBoxFormObjectWrapper() { }

        public CheckBoxFormObjectWrapper(CheckBoxFormObject cbfo)
            : base(cbfo)
        {
        }
    }
}
