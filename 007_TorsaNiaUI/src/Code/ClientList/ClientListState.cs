/*
 * Holds the client list screen's tab, search arguments, grid layout, selected rows and nested
 * appointment and alert tab states in a service. ResetState replaces the whole object, nested
 * states included.
 */
using System.Collections.Generic;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Data.ClientList;
using TorsaNia.UI.Code.PatientWorkPlace;

namespace TorsaNia.UI.Code.ClientList;

public class ClientListState
{
    public int ActiveTabIndex { get; set; }

    public ClientListViewArgsModel SearchArgs { get; set; }


    public GridPersistentLayout GridLayout { get; set; }

    /// <summary>
    /// Starts as an empty list rather than null.
    /// </summary>
    public List<ClientListViewModel> SelectedDataItems { get; set; } = new List<ClientListViewModel>();

    // sub contexts
    public ApptListState ApptListState { get; set; } = new ApptListState();

    public AlertListTabPageState AlertListState { get; set; } = new AlertListTabPageState();
}

public class ClientListStateSvc
{
    public ClientListState ClientListState { get; private set; } = new ClientListState();

    public void ResetState()
    {
        // A new instance resets every field, including the nested tab states.
        ClientListState = new();
    }
}
