/*
 * A command against one form object in an encounter note, carrying its id, the command type and an
 * edit value.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Encounter.Forms
{
    public interface IFormObjectCommand : IEncounterServiceArgs
    {
        string FormObjectId { get; set; }

        FormObjectCommandType CommandType { get; set; }

        string EditValue { get; set; }
    }
}

namespace TorsaNia.Common.BLL.Encounter
{
    /// <summary>
    /// Declared in the parent Encounter namespace, though it sits in the forms file.
    /// </summary>
    public enum FormObjectCommandType
    {
        Edit,

        DeletePhrase
    }
}
