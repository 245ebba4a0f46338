/*
 * Arguments for adding a form to an encounter note, naming form ids, a part id and a Before or
 * After placement.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Encounter.Forms
{
    public interface IAddFormArg : IEncounterServiceArgs
    {
        int? FrmId { get; set; }

        int? PatientFormId { get; set; }

        string PartId { get; set; }

        AddFormPlacement Placement { get; set; }
    }

    public enum AddFormPlacement
    {
        Before, After
    }
}
