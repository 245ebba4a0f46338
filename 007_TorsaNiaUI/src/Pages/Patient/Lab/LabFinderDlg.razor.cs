/*
 * Backs a modal for picking a lab for a patient, taking the patient id and a list of ids to
 * exclude as parameters. On OK it closes the modal, returning the chosen lab wrapped in a one-item
 * list.
 */
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using TorsaNia.UI.Shared.Dialogs;
using System.Collections.Generic;
using System.Net.Http.Json;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using System.Runtime.CompilerServices;
using TorsaNia.UI.Code.Data.Prefs;
using System.Threading.Channels;

namespace TorsaNia.UI.Pages.Patient.Lab
{
    public partial class LabFinderDlg: DialogComponentBase
    {
        [Parameter]
        public int PatientId { get; set; }


        [Parameter]
        public List<int?> IdsToExclude { get; set; }


        OkCancelChrome dlgRef;

        private LabFinderViewModel selectedLab;

        /// <summary>
        /// Wraps the single selected lab in a list for the Ok result, so whoever opened the dialog
        /// reads a List&lt;LabFinderViewModel&gt; from it.
        /// </summary>
        private async void OkClicked()
        {
            await Close(ModalResult.Ok<List<LabFinderViewModel>>(new List<LabFinderViewModel> { this.selectedLab }));
        }
    }
}
