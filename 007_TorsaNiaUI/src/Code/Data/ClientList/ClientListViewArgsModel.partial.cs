/*
 * Client list filter args; Clear sets all six filter fields to null and only then calls
 * AcceptChanges, so it sees the reset values.
 */
namespace TorsaNia.UI.Code.Data.ClientList;

public class ClientListViewArgsModel : ClientListViewArgsModelBase
{
    public void Clear()
    {
        DravivelUserId = null;
        Active = null;
        AlertTagId = null;
        AppointmentSeriesId = null;
        AlertText = null;
        ClientStatusId = null;
        AcceptChanges();
    }
}
