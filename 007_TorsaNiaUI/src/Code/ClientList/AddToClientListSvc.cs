/*
 * Opens a small Client Editor dialog pre-filled with an active link between the given patient and
 * primary provider. It shows a success message only when the dialog returns a result.
 */
using TorsaNia.UI.Code.Data.ClientList;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.ClientList;

namespace TorsaNia.UI.Code.ClientList;

public class AddToClientListSvc
{
    private readonly IDialogSvc dlgSvc;
    private readonly IMessageSvc messageSvc;

    public AddToClientListSvc(IDialogSvc ds, IMessageSvc ms)
    {
        dlgSvc = ds;
        messageSvc = ms;
    }

    public async Task AddPatientToClientList(int? patientId, int? primaryProviderId)
    {
        // Both ids are required. If either is null, no dialog opens.
        if (patientId == null || primaryProviderId == null) return;

        var m = new DravivelUserPatientModel
        {
            PatientId = patientId,
            DravivelUserId = primaryProviderId,
            Active = true
        };

        Dictionary<string, object> dlgParms = new()
        {
            { "PatientModel", m }
        };

        var result = await dlgSvc.ShowDlg<ClientEditorDlg, DravivelUserPatientModel>("Client Editor", dlgParms, ModalDlgSizes.Small);
        // A null dialog result ends quietly, with no message.
        if (result == null) return;

        messageSvc.ShowSuccess("Client saved.", "Success");
    }
}
