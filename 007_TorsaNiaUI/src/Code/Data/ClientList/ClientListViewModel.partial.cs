/*
 * Client list result row returned by ClientListRepo.DoSearch; it adds an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.ClientList;

public class ClientListViewModel : ClientListViewModelBase
{
    public ClientListViewModel()
    {
    }
}
