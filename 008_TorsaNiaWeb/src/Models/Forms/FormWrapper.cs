/*
 * Wraps a whole form as the root of the wrapper tree, adding its name and an optional encounter
 * form id.
 */
using SelveMex.Common.BLL.Forms;
using SelveMex.Common.Shared;
using System.Diagnostics.CodeAnalysis;

namespace TorsaNia.Web.Models.Forms
{
    public class FormWrapper : BaseObjectWrapper
    {
        [ExcludeFromCodeCoverage(Justification = Justifier.UNUSED_CODE)]
        public FormWrapper() { }

        public FormWrapper(Form form, int? encounterFormId = null)
            : base(form)
        {
            EncounterFormId = encounterFormId;
            // Falls back to Name only when DisplayName is null; an empty DisplayName is kept.
            Name = form.DisplayName ?? form.Name;
        }

        [PropertyDescription]
        public string Name { get; set; }
        [PropertyDescription]
        public int? EncounterFormId { get; }
    }
}
