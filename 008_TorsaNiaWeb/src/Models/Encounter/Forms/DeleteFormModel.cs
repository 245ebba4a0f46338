/*
 * Request to remove a form from an encounter note. The note id and row version identify the note,
 * and FormPartId names the form's part within the chart note. Implementing IDeleteFormArg lets it
 * be passed wherever that interface is expected.
 */
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Forms;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Forms
{
    [TypeScriptCodeGen]
    public class DeleteFormModel : ModelBase, IDeleteFormArg
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }
        

        [PropertyDescription(Label = "Form Part Id", 
            Description = "The part id of the form in the chart note.",
            Required = true)]
        public string FormPartId { get; set; }


    }
}
