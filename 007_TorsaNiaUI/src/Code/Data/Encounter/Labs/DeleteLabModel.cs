/*
 * Request type for deleting a lab, defined entirely by DeleteLabModelBase.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class DeleteLabModel : DeleteLabModelBase
{
}
