/*
 * Identifies the form part to delete from an encounter note; the id is marked required.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Encounter.Forms
{
    public interface IDeleteFormArg : IEncounterServiceArgs
    {
        [PropertyDescription(Label = "Form Part Id", Required = true)]
        string FormPartId { get; set; }
    }
}
