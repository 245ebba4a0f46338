/*
 * Blazor code-behind for a component that lists the patients enrolled in one group appointment
 * series. On initialization it loads the add and edit preferences for group appointment series
 * into prefs. A parent supplies the series through SetGroupApptSeries, which reloads the patient
 * list. Add, note edit and delete each write through the patient series repository and then
 * re-fetch the list instead of changing it locally.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Shared.Dialogs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Admin.Lookups;
public partial class GroupApptSeriesList : PhsComponentBase
{
    [Parameter]
    public LookupInfo LookupInfo { get; set; }

    [Parameter]
    public bool ShowInactive { get; set; }

    [Inject]
    private ICachedPrefRepo PrefRepo {  get; set; }

    [Inject]
    private IDialogSvc DlgSvc { get; set; }

    [Inject]
    private IPatientFinderSvc PatFinderSvc { get; set; }

    [Inject]
    private IPatientSeriesRepo PatientSeriesRepo { get; set; }

    /// <summary>
    /// Set only by SetGroupApptSeries; AddPatientSeries and DeletePatientSeries assume it is
    /// non-null and has an AppointmentSeriesId value.
    /// </summary>
    private GroupAppointmentSeriesModel groupApptSeries;
    /// <summary>
    /// Null until the first load; when the series is null it is emptied in place rather than
    /// replaced.
    /// </summary>
    private List<PatientSeriesModel> patientSeries;
    private PrefDictionary prefs;
    private readonly Type t = typeof(PatientSeriesModel);

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            RepoServiceResult<PrefDictionary> result = await PrefRepo.GetMany(new PrefName[]
            {
                PrefName.GroupAppointmentSeriesAdd,
                PrefName.GroupAppointmentSeriesEdit
            });

            prefs = result.Result;
        });
    }

    public async Task SetGroupApptSeries(GroupAppointmentSeriesModel model)
    {
        groupApptSeries = model;
        await GetPatientSeries();
    }

    public async Task GetPatientSeries()
    {
        // With no series the list is cleared, and the null-conditional call does nothing if no
        // list was ever loaded.
        if (groupApptSeries != null)
        {
            RepoServiceResult<List<PatientSeriesModel>> result = await PatientSeriesRepo.GetForGroupApptSeries(groupApptSeries.AppointmentSeriesId.Value);
            patientSeries = result.Result;

        }
        else
        {
            patientSeries?.Clear();
        }
    }

    private async Task AddPatientSeries()
    {
        // A full series can still be overbooked after confirmation; with MaximumSlots 10 and 10
        // patients, adding an eleventh asks first.
        if(patientSeries.Count >= groupApptSeries.MaximumSlots )
        {
            if (await DlgSvc.ShowConfirmation("Maximum number of slots reached.  Add anyway?", false, ConfirmLabels.YesNo, "Confirm") == DialogResult.Cancel)
            {
                return;
            }
        }

        PatientModel pat = await PatFinderSvc.FindPatient();

        // A null patient means none was chosen, so nothing is added.
        if (pat == null)
        {
            return;
        }

        await  PatientSeriesRepo.Add(groupApptSeries.AppointmentSeriesId.Value, pat.PatientId.Value);

        await GetPatientSeries();
    }

    private async Task EditPatientSeries(PatientSeriesModel model)
    {
        string note = await DlgSvc.ShowMemoDlg("Note", model.Note,4);

        // Only null aborts; an empty string is saved, clearing the note.
        if (note == null)
        {
            return;
        }

        model.Note = note;

        await PatientSeriesRepo.Save(model);

        await GetPatientSeries();
    }

    private async Task DeletePatientSeries(int psId)
    {
        // The row is identified by both the series id and psId.
        await PatientSeriesRepo.Delete(groupApptSeries.AppointmentSeriesId.Value, psId);
        await GetPatientSeries();
    }
}
