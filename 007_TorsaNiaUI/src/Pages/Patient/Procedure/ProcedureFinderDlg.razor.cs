/*
 * Dialog code-behind that closes the modal with an OK result carrying the procedure held in proc.
 */
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using TorsaNia.Shared;
using TorsaNia.UI.Code.Data.Patient;
using System;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Procedure
{
    public partial class ProcedureFinderDlg : TorsaNia.UI.Code.BaseComponent.DialogComponentBase
    {
        [Parameter]
        public int PatientId { get; set; }

        /// <summary>
        /// Starts as null, so OK with no procedure chosen returns a null payload.
        /// </summary>
        PatientProcedureViewModel proc = null;

        async Task OkClicked()
        {
            await Close(ModalResult.Ok(proc));
        }
    }
}
