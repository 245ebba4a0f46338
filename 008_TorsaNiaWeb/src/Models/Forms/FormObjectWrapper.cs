/*
 * Extends the element wrapper with a form object's editable state: its current value as a string,
 * required and read-only flags, type, and whether it has actions.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace TorsaNia.Web.Models.Forms
{
    public class FormObjectWrapper : FormElementWrapper
    {
        [ExcludeFromCodeCoverage(Justification = Justifier.UNUSED_CODE)]
        public FormObjectWrapper() { }

        public FormObjectWrapper(FormObject formObject)
            : base(formObject)
        {
            // Subclass constructors run after this one and may replace EditValue, as the date/time
            // wrapper does.
            EditValue = formObject.EditValueAsString;
            Required = formObject.Required;
            FormObjectType = formObject.FormObjectType;
            ReadOnly = formObject.ReadOnly;
            // Any() needs Actions to be non-null; an empty collection gives false.
            HasAction = formObject.Actions.Any();
        }

        [PropertyDescription]
        public string EditValue { get; set; }
        [PropertyDescription]
        public bool Required { get; set; }
        [PropertyDescription]
        public FormObjectType FormObjectType { get; set; }
        [PropertyDescription]
        public bool ReadOnly { get; set; }
        [PropertyDescription]
        public bool HasAction { get; set; }
    }
}
