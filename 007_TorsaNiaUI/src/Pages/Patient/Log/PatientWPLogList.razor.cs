/*
 * Routed page listing a patient's logs inside the patient workplace layout. Its grid page index
 * and selected log are read from and written to the injected state service's LogListState rather
 * than component fields. Initialization runs under the processing service's ShowAndInvoke. It
 * marks the Logs panel and patient as active, then loads preferences that decide whether secure
 * messages can be sent and whether logs can be added.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Json;
using System.Security.Principal;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Log
{
    [Route("/patient/{PatientId:int}/Logs")]
    [Layout(typeof(PatientWorkPlace))]
    public partial class PatientWPLogList: PatientWorkPlaceComponentBase
    {
        [Parameter]
        public int PatientId { get; set; }

        [Inject]
        PatientWorkPlaceStateSvc StateSvc { get; set; }

        [Inject]
        ICachedPrefRepo PrefRepo { get; set; }

        /// <summary>
        /// Passes straight through to LogListState.GridPage, so the grid's paging position lives in
        /// the state service.
        /// </summary>
        public int ActivePageIndex
        {
            get
            {
                return StateSvc.LogListState.GridPage;
            }

            set
            {
                StateSvc.LogListState.GridPage = value;
            }
        }

        /// <summary>
        /// The getter uses null-conditional access and yields null when StateSvc or LogListState is
        /// missing; the setter writes through without that check.
        /// </summary>
        private PatientLogFinderViewModel SelectedLog
        {
            get
            {
                return StateSvc?.LogListState?.SelectedItem;
            }
            set
            {
                StateSvc.LogListState.SelectedItem = value;
            }
        }

        private LogList listRef;
        /// <summary>
        /// Holds the six log edit access preferences fetched during initialization.
        /// </summary>
        private PrefDictionary editPrefs;
        private bool canAdd;
        private bool canSendMessage;

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                PatientWorkPlaceStateSvc.SetPanelId(TorsaNia.UI.Code.PatientWorkPlace.PatientWorkPlacePanelId.Logs);
                PatientWorkPlaceStateSvc.SetPatientId(PatientId);

                // Fetches only the new secure message preference; its bool value becomes
                // canSendMessage.
                var prefList = await PrefRepo.Get(PrefName.PatientSecureMessageNew);
                var pdLog = prefList.Result;
                this.canSendMessage = pdLog.GetBoolPref(PrefName.PatientSecureMessageNew);

                var prefResult = await PrefRepo.GetMany(new PrefName[] { PrefName.PatientLogClinicalEdit, PrefName.PatientLogCounselingEdit, PrefName.PatientLogFinancialEdit, PrefName.PatientLogGeneralEdit,
                    PrefName.PatientLogImmunizationEdit, PrefName.PatientLogSchedulingEdit } );

                this.editPrefs = prefResult.Result;

                // True when any one of the six edit preferences grants access; for example,
                // scheduling edit alone makes it true, and none granted leaves it false.
                canAdd = editPrefs.GetAccessPref(PrefName.PatientLogClinicalEdit) ||
                    editPrefs.GetAccessPref(PrefName.PatientLogCounselingEdit) ||
                    editPrefs.GetAccessPref(PrefName.PatientLogFinancialEdit) ||
                    editPrefs.GetAccessPref(PrefName.PatientLogGeneralEdit) ||
                    editPrefs.GetAccessPref(PrefName.PatientLogImmunizationEdit) ||
                    editPrefs.GetAccessPref(PrefName.PatientLogSchedulingEdit);
            });
        }
    }
}
