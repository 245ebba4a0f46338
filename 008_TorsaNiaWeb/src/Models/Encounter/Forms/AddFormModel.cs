/*
 * Carries a request to add a form to an encounter note. The note id and row version identify the
 * note. PartId and Placement say where the form goes. The form itself comes from FrmId or
 * PatientFormId. Because the class implements IAddFormArg, it can be passed wherever that
 * interface is expected.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter.Forms;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Forms
{
    [TypeScriptCodeGen]
    public class AddFormModel : ModelBase, IAddFormArg
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Frm Id")]
        public int? FrmId { get; set; }

        [PropertyDescription(Label = "PatientForm Id")]
        public int? PatientFormId { get; set; }

        [PropertyDescription(Label = "Part Id", Required = true)]
        public string PartId { get; set; }

        [PropertyDescription(Label = "Placement", Required = true)]
        public AddFormPlacement Placement { get; set; }
        

        protected override bool InternalValidate()
        {
            base.InternalValidate();

            // Each id is optional on its own, so this cross-field rule lives here. Supplying both
            // passes, and supplying neither adds one error.
            if (!this.FrmId.HasValue && !this.PatientFormId.HasValue)
            {
                this.ValidationErrors.Add(new BaseValidationError($"Either {nameof(FrmId)} or {nameof(PatientFormId)} must be provided."));
            }

            // The result is counted from ValidationErrors after both steps, so the base call's own
            // return value is not used.
            return this.ValidationErrors.Count == 0;
        }

    }
}
