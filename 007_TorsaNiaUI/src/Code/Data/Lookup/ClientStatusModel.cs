
namespace TorsaNia.UI.Code.Data.Lookup
{
    /// <summary>
    /// A class that represenfts a client status
    /// </summary>
    public class ClientStatusModel : ClientStatusModelBase
    {
    }
}
