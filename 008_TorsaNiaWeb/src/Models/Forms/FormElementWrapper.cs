/*
 * Adds label, style and element type to the base wrapper for any form element. The base
 * constructor has already wrapped the element's children.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared;
using System.Diagnostics.CodeAnalysis;

namespace TorsaNia.Web.Models.Forms
{
    public class FormElementWrapper : BaseObjectWrapper
    {
        [ExcludeFromCodeCoverage(Justification = Justifier.UNUSED_CODE)]
        public FormElementWrapper() { }

        public FormElementWrapper(FormElement formElement)
            : base(formElement)
        {
            Label = formElement.Label;
            // StyleHelper.MakeStyle combines the font and color into one style string.
            Style = StyleHelper.MakeStyle(formElement.Font, formElement.Color);
            FormElementType = formElement.FormElementType;
        }

        [PropertyDescription]
        public string Label { get; set; }
        [PropertyDescription]
        public string Style { get; set; }
        [PropertyDescription]
        public FormElementType FormElementType { get; set; }
    }
}
