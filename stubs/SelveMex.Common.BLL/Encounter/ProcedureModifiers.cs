// Stand-in for the framework's code modifiers: what the modifier records of procedures, immunizations, labs and radiology orders share.
namespace SelveMex.Common.BLL.Encounter
{
    public interface IProcedureModifier
    {
        string Code { get; set; }

        string Description { get; set; }
    }

    public partial class ProcedureModifierBLL : IProcedureModifier
    {
    }

    public partial class ImmunizationModifierBLL : IProcedureModifier
    {
    }

    public partial class LabModifierBLL : IProcedureModifier
    {
    }

    public partial class RadiologyModifierBLL : IProcedureModifier
    {
    }
}
