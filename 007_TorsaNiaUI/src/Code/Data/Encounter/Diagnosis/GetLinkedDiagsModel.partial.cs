/*
 * GetLinkedDiagsModel's only member is a public parameterless constructor.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Diagnosis;

public class GetLinkedDiagsModel : GetLinkedDiagsModelBase
{
    public GetLinkedDiagsModel()
    {
    }
}
