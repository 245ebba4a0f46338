/*
 * Wraps a drop-down list form object on top of the selection wrapper base and also copies whether
 * it is shown as a radio group.
 */
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared;
using System.Diagnostics.CodeAnalysis;

namespace TorsaNia.Web.Models.Forms
{
    public class DropDownListFormObjectWrapper : SelectionFormObjectBaseWrapper
    {
        [ExcludeFromCodeCoverage(Justification = Justifier.UNUSED_CODE)]
        public DropDownListFormObjectWrapper() { }

        public DropDownListFormObjectWrapper(DropDownListFormObject ddfo)
            : base(ddfo)
        {
            DisplayAsRadiogroup = ddfo.DisplayAsRadiogroup;
        }

        [PropertyDescription]
        public bool DisplayAsRadiogroup { get; set; }
    }
}
