/*
 * Command aimed at one object inside a form on an encounter note. The note id and row version
 * identify the note, FormObjectId picks the object, CommandType says what to do, and EditValue
 * carries an optional value. It implements IFormObjectCommand.
 */
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter.Forms;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Forms
{
    [TypeScriptCodeGen]
    public class FormObjectCommand : ModelBase, IFormObjectCommand
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "FormObjectId", Required = true)]
        public string FormObjectId { get; set; }

        [PropertyDescription(Label = "CommandType", Required = true)]
        public FormObjectCommandType CommandType { get; set; }

        /// <summary>
        /// Not marked Required, and this model does not check it against CommandType.
        /// </summary>
        [PropertyDescription(Label = "Edit Value")]
        public string EditValue { get; set; }
    }
}
