/*
 * Edits one problem linked item in a modal dialog. The item's current state is accepted on
 * initialization, and the memo textarea is targeted after the first render. OK saves through the
 * injected repository and closes with the saved result.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Problem;

namespace TorsaNia.UI.Pages.Patient.Problem.Editors;

public partial class LinkedItemEditorDlg : DialogComponentBase
{
    [Required, Parameter]
    public ProblemLinkedItemViewModel LinkedItem { get; set; }

    [Parameter]
    public bool ReadOnly { get; set; }

    protected override void OnInitialized()
    {
        LinkedItem.AcceptChanges();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            await SelectByClassName("note-editor-memo", "textarea");
        }
    }

    [Inject]
    private IProblemLinkedItemViewRepo LinkedItemRepo { get; set; }

    private async void OkClicked()
    {
        var response = await LinkedItemRepo.Save(LinkedItem);

        // When the save returns no result, the dialog stays open with the user's edits intact.
        if (response.Result != null)
        {
            await Close(ModalResult.Ok(response.Result));
        }
    }
}
