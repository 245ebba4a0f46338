using System.Globalization;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Appointment;

public partial class AdminApptSlip : DialogComponentBase
{
    [Parameter]
    public List<int>? PatientIds { get; set; }
    [Parameter]
    public int? AppointmentId { get; set; }
    [Parameter]
    public AdminApptModel? ApptModel { get; set; }

    [Inject]
    private AppointmentSvc ApptSvc { get; set; }
    [Inject]
    private IUserResourceDivAccessViewRepo UserResourceRepo { get; set; }
    [Inject]
    private IAdminApptRepo AdminApptRepo { get; set; }
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }
    [Inject]
    private ICachedLookupRepo LookupRepo { get; set; }

    List<UserResourceDivAccessViewModel> UserResourceDivs { get; set; } = new List<UserResourceDivAccessViewModel>();

    // Ok cancel chrome.
    private OkCancelChrome? okCancelChrome;

    bool initialized;
    private bool readOnly = true;
    private List<AdminApptTypeModel> apptTypes = new List<AdminApptTypeModel>();

    // Can't edit recurrence if past appointment.
    private bool CanEditRecurrence =>
        !readOnly &&
        (ApptModel.IsNew || ApptModel.StartDate.GetValueOrDefault().Date >= DateTime.Now.Date);


    protected override async System.Threading.Tasks.Task OnInitializedAsync()
    {
        // Init the page.
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Get the appointment but really need to get the preloaded PatientModel into the ApptMode.
            if (ApptModel == null && AppointmentId != null)
            {
                var result = await AdminApptRepo.Get(AppointmentId.Value);
                ApptModel = result.Result;
            }

            var apptTypeResult = await LookupRepo.FullModel<AdminApptTypeModel>(true);
            apptTypeResult.Result.ForEach(t =>
            {
                // Inactive types stay out of the list, except the type the appointment already
                // has, so its name can still be shown.
                if (t.Active == true || t.AdminApptTypeId == ApptModel?.AdminApptTypeId)
                {
                    apptTypes.Add(t);
                }
            });


            // With neither a model nor an id there is nothing to load, so the dialog stays
            // uninitialized-looking with readOnly true. The return only exits the lambda, so
            // initialized is still set afterwards.
            if (ApptModel == null)
            {
                return;
            }

            // Get the resources. 
            // OldPA was sorting by Div.Description.Div.Name. Description isn't available in the model data.
            // Sorting by DivisionName instead.
            var list = await UserResourceRepo.GetListForCurrentUser();
            UserResourceDivs = list.Result.OrderBy(x => x.DisplayNameWithDiv).ThenBy(x => x.DivisionName).ToList();

            var prefs = await PrefRepo.GetMany(PrefName.AppointmentEdit, PrefName.AppointmentLookupLabel);
            // New appointments are always editable. Existing ones become editable only when the
            // AppointmentEdit preference is true.
            readOnly = !ApptModel.IsNew && !prefs.Result.GetBoolPref(PrefName.AppointmentEdit);
        });

        await SelectByClassName("admin-subject");
        initialized = true;
    }


    private void SetApptType(AdminApptTypeModel? type)
    {
        // The combo box can raise SelectedItemChanged while its first value binds, and this guard
        // keeps that from overwriting the loaded type and end time.
        if (!initialized)
        {
            return;

        }
        ApptModel.AdminApptType = type;
        ApptModel.AdminApptTypeId = type?.AdminApptTypeId;

        SetDuration();
    }

    private void SetDuration()
    {
        // Before initialization an existing end time is kept. After that, picking a type always
        // resets the end from the type length.
        if (!ApptModel.AdminApptTypeId.HasValue ||
            !initialized && ApptModel.EndDate.HasValue )
        {
            // Nothing else to do or we don't want to override the existing end time
            return;
        }

        var selectedType = apptTypes.FirstOrDefault(x => x.AdminApptTypeId == ApptModel.AdminApptTypeId);
        if (!ApptModel.StartDate.HasValue || selectedType == null)
        {
            return;
        }

        // Set the default appt. length if we have a type.
        if(selectedType.Length.HasValue)
        { 
            ApptModel.EndDate = ApptModel.StartDate.Value.AddMinutes(selectedType.Length.Value);
        }
    }

    private void StartTimeChanged(DateTime? value)
    {
        // Calculate the minute difference between the existing start and end.
        int? minuteDiff = null;
        // The gap is taken from the old start before it is replaced, so moving the start keeps the
        // length. A 9:00 to 9:30 appointment moved to 10:15 ends at 10:45.
        if (ApptModel.StartDate.HasValue && ApptModel.EndDate.HasValue)
        {
            var diffTimeSpan = new TimeSpan(ApptModel.EndDate.Value.Ticks - ApptModel.StartDate.Value.Ticks);

            // Rounds the span to whole minutes so it can be reapplied with AddMinutes. Example:
            // start 9:00 and end 9:44:40 is 44.67 minutes, so the gap becomes 45. Only the time of
            // day is edited, but Ticks still covers a date change.
            minuteDiff = int.Parse(Math.Round(diffTimeSpan.TotalMinutes, 0).ToString(CultureInfo.InvariantCulture));
        }

        ApptModel.StartDate = value;

        // Add the calculated minute difference to the new start time for the end.
        if (minuteDiff != null && ApptModel.StartDate.HasValue)
        {
            ApptModel.EndDate = ApptModel.StartDate.Value.AddMinutes(minuteDiff.Value);
        }
    }

    private void RecurrenceChanged(RecurrencePatternModel? model)
    {
        ApptModel.RecurrencePattern = model;

        if (model != null)
        {
            // Recurrence has a date/time that need to be passed back to back to the appt on start/end changes.
            // This logic already existed in StartTimeChanged method, call it to ensure times are aligned.
            StartTimeChanged(model.StartDate);
        }
    }

    private async System.Threading.Tasks.Task OkClicked()
    {
        var copyOfDivAccessForDisplay = ApptModel!.DivisionAccessIds.ToList();

        var result = await ApptSvc.DoSave(ApptModel, AppointmentChangeSource.GroupApptSlip);
        if (result != null)
        {
            await okCancelChrome?.Select(result)!;
        }
        else
        {
            // The previous list is put back when the save returns null, so the resource tags still
            // show what the user picked.
            ApptModel!.DivisionAccessIds = copyOfDivAccessForDisplay;
        }
    }
}
