/*
 * Drives a dialog for creating and editing a group appointment: it loads or receives the
 * appointment model, fills the provider, reason, type and series choices, and lets the user add
 * patients and check them in. Loading follows a fixed path: the model is fetched if needed,
 * lookups are read, the primary provider is set up, and then the type and series are applied.
 * Provider and series changes go through GroupApptSvc, which updates the shared model and its
 * duration. DoSave and the patient-adding paths share the model's dirty tracking, which is reset
 * with AcceptChanges after loading, after a first save and after a patient refresh when nothing
 * else had changed.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared.Dialogs;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Controls;
using System.ComponentModel;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Appointment
{
    public partial class GroupApptSlip : DialogComponentBase, IDisposable
    {
        [Inject]
        private IPatientFinderSvc PatFinderSvc { get; set; } = null!;

        [Inject]
        private IMessageSvc MsgSvc { get; set; } = null!;

        [Inject]
        private IDialogSvc DlgSvc { get; set; } = null!;

        [Inject]
        private AppointmentSvc ApptSvc { get; set; } = null!;

        [Inject]
        private IUserResourceDivAccessViewRepo UserResourceDivAccessViewRepo { get; set; } = null!;

        [Inject]
        private IAppointmentTypeRepo ApptTypeRepo { get; set; } = null!;

        [Inject]
        private IAppointmentRepo ApptRepo { get; set; } = null!;

        [Inject]
        private IUserResourceDivAccessViewRepo UserResourceRepo { get; set; } = null!;

        [Inject]
        private GroupApptSvc GroupApptSvc { get; set; } = null!;

        [Inject]
        private IGroupApptRepo GroupApptRepo { get; set; } = null!;

        [Inject]
        private IProviderViewRepo ProviderViewRepo { get; set; } = null!;

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; } = null!;

        [Inject]
        private ICachedLookupRepo LookupRepo { get; set; } = null!;

        /// <summary>
        /// Starts true so the slip is locked until OnInitializedAsync reads the edit preference;
        /// only existing appointments can stay read-only.
        /// </summary>
        private bool readOnly = true;

        private List<UserResourceDivAccessViewModel> UserResourceDivs { get; set; } = [];
        /// <summary>
        /// DivisionAccessId of the primary provider; BuildDivAccessList and GetApptReasons both key
        /// off it.
        /// </summary>
        private int? selectedDivAccessId;

        private List<ProviderViewModel> AllPORs { get; set; } = [];
        private List<ProviderViewModel> DisplayedPORs { get; set; } = [];
        private List<UserResourceDivAccessViewModel> Providers { get; set; } = [];
        private List<UserResourceDivAccessViewModel> OtherProviders { get; set; } = [];
        private List<AppointmentTypeModel> ApptTypes { get; set; } = [];
        private List<ReasonForAppointmentModel> ApptReasons { get; set; } = [];

        private bool seriesChangedToOneInUse = false;
        /// <summary>
        /// Locks the recurrence editor when the slip is read-only, when the chosen series is
        /// already in use, or when an existing appointment started before today. For example, an
        /// existing appointment that started yesterday is locked, while one starting today stays
        /// editable; new appointments and ones without a start date stay editable.
        /// </summary>
        private bool DisableRecurrenceControl
        {
            get
            {
                if (readOnly || seriesChangedToOneInUse)
                {
                    return true;
                }

                if (ApptModel.IsNew)
                {
                    return false;
                }

                if (ApptModel.StartDate == null)
                {
                    return false;
                }

                return ApptModel.StartDate.Value.Date < DateTime.Now.Date;
            }
        }

        [Parameter]
        public int? AppointmentId { get; set; }

        [Parameter]
        public GroupApptModel ApptModel { get; set; } = null!;

        private OkCancelChrome okCancelChrome = null!;
        private GroupApptTree apptTree = null!;
        private DxContextMenu addActionsMenu = null!;
        private GroupApptSlipPatientActionsMenu patActionsMenu = null!;
        private LookupResult allowableSeries = null!;
        private GroupAppointmentSeriesModel? selectedSeries = null!;
        private bool initialized = false;
        private bool fetchingSeries = false;

        /// <summary>
        /// The whole load runs inside the processing indicator and stops early if neither a model
        /// nor a fetchable id is available. Provider setup must come after UserResourceDivs and the
        /// preference are loaded, because it looks up the primary provider in those lists.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (ApptModel == null && AppointmentId != null)
                {
                    ApptModel = (await GroupApptRepo.Get(AppointmentId.Value)).Result;
                }

                if (ApptModel == null)
                {
                    return;
                }

                // Wires the model to the service's change handler; Dispose removes the same
                // handler.
                ApptModel.PropertyChanged += GroupApptSvc.PropertyChanged;

                await GetApptReasons();

                var aPORs = await ProviderViewRepo.Get(active: null);

                AllPORs = aPORs.Result;
                // Inactive providers of record are hidden unless the appointment already uses one,
                // so a saved choice still displays.
                DisplayedPORs = AllPORs.FindAll(x => x.Active!.Value || x.ProviderOfRecordId == ApptModel?.ProviderOfRecordId);

                var userResDivTask = await UserResourceRepo.GetListForCurrentUser();

                UserResourceDivs = userResDivTask.Result.OrderBy(x => x.DisplayNameWithDiv).ThenBy(x => x.DivisionName).ToList();

                // OtherProviders starts as every accessible resource, while Providers holds only
                // the user entries; PrimaryProviderChanged later narrows OtherProviders.
                OtherProviders = UserResourceDivs;
                Providers = UserResourceDivs.Where(x => x.IsUser).ToList();

                var result = await PrefRepo.Get(PrefName.AppointmentEdit);

                // Example: an existing appointment with the AppointmentEdit preference off gives
                // readOnly true, while a new appointment is always editable.
                readOnly = ApptModel.IsNew == false && result.Result.GetBoolPref(PrefName.AppointmentEdit) == false;

                await InitialProviderSetup();

                if (ApptModel.AppointmentTypeId != null)
                {
                    await SetApptType(ApptModel.AppointmentTypeId);
                }

                if (ApptModel.AppointmentSeriesId != null)
                {
                    var series = await LookupRepo.FullModel<GroupAppointmentSeriesModel>(ApptModel.AppointmentSeriesId.Value);
                    selectedSeries = series.Result;
                }

                await SetAllowableSeries();

            });

            if (ApptModel == null)
            {
                return;
            }

            // Clears the dirty state caused by the setup steps above, so only user edits count as
            // changes when DoSave and SeriesChanged check Dirty.
            ApptModel.AcceptChanges();

            // Moves focus to the reason tag box for couples appointments, otherwise to the series
            // input.
            if (ApptModel.IsCouples == true)
            {
                await SelectByClassName("reasons-tagbox", "input");
            }
            else
            {
                await SelectByClassName("appt-series", "input");
            }

            // Set last on purpose: until now SetDuration and SetMainSchedulingResource treat an
            // existing appointment as loading and keep its stored values.
            initialized = true;
        }

        /// <summary>
        /// Rebuilds the series lookup for the model's division from active series, sorted by name.
        /// While it runs, fetchingSeries makes SeriesChanged ignore events raised by the control's
        /// list changing.
        /// </summary>
        private async Task SetAllowableSeries()
        {
            fetchingSeries = true;
            allowableSeries = new LookupResult();

            var apptSeriesResult = await GroupApptRepo.GetSeriesFromDivisionId(ApptModel.DivisionId);
            var collection = apptSeriesResult.Result.Where(x => x.Active == true).ToList();

            // An inactive or other-division series already on the appointment is appended so the
            // current value can still be shown.
            if (selectedSeries != null && collection.Find(x => x.AppointmentSeriesId == selectedSeries.AppointmentSeriesId) == null)
            {
                collection.Add(selectedSeries);
            }

            collection.OrderBy(x => x.Name).ForEach(x =>
            {
                allowableSeries.Add(new LookupItemModel
                {
                    Id = x.UniqueNumber!.Value,
                    Description = x.Name,
                    Active = x.Active.GetValueOrDefault(true),
                    RowVersion = x.RowVersion
                });
            });

            fetchingSeries = false;
        }



        /// <summary>
        /// With provider info assigned, finds the primary provider's division access and routes
        /// through PrimaryProviderChanged, which also loads types, reasons and series. Without it,
        /// only types and reasons are loaded.
        /// </summary>
        private async Task InitialProviderSetup()
        {
            if (ApptModel.IsProviderInfoAssigned)
            {
                var divAccess = await UserResourceDivAccessViewRepo.GetForUser(ApptModel.PrimaryProviderId!.Value, ApptModel.DivisionId!.Value);
                if (divAccess.Success)
                {
                    await PrimaryProviderChanged(divAccess.Result!.DivisionAccessId);
                    BuildDivAccessList(true);
                }
            }
            else
            {
                ApptTypes = await GroupApptSvc.GetAppointmentTypes(ApptModel);
                await GetApptReasons();
            }
        }

        /// <summary>
        /// forDisplay true removes the primary provider's access from DivisionAccessIds so it is
        /// not listed again among the other providers; false adds it back before saving. Nothing
        /// changes when no provider info is assigned or the selected access is not in
        /// UserResourceDivs.
        /// </summary>
        private void BuildDivAccessList(bool forDisplay)
        {
            if (!ApptModel.IsProviderInfoAssigned)
            {
                return;
            }

            var access = UserResourceDivs.FirstOrDefault(x => x.DivisionAccessId == selectedDivAccessId);

            if (forDisplay)
            {
                if (access != null && ApptModel.DivisionAccessIds.Contains(access.DivisionAccessId))
                {
                    ApptModel.DivisionAccessIds.Remove(access.DivisionAccessId);
                }
            }
            else
            {
                if (access != null && !ApptModel.DivisionAccessIds.Contains(access.DivisionAccessId))
                {
                    ApptModel.DivisionAccessIds.Add(access.DivisionAccessId);
                }
            }
        }


        /// <summary>
        /// An existing appointment that already has a series can switch series only when it has no
        /// unsaved changes. The remaining-slots text uses the new series' maximum and the current
        /// patient count, for example "Max Slots: 10  Slots Filled: 4".
        /// </summary>
        public async Task SeriesChanged(int? seriesId)
        {
            if (fetchingSeries)
            {
                return;
            }

            if (ApptModel.AppointmentSeriesId != null && !ApptModel.IsNew && ApptModel.Dirty)
            {
                MsgSvc.ShowInfo("Can only change series if no other changes have been made.", "Info");
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                ApptModel.AppointmentSeriesId = seriesId;

                if (seriesId != null)
                {
                    var series = await LookupRepo.FullModel<GroupAppointmentSeriesModel>(seriesId.Value);
                    selectedSeries = series.Result;
                }
                else
                {
                    selectedSeries = null;
                }

                ApptModel.AppointmentsRemainingText = (selectedSeries == null) ? "" : $"Max Slots: {selectedSeries.MaximumSlots}  Slots Filled: {ApptModel.PatientAppts?.Count}";

                // When the chosen series is already in use, DisableRecurrenceControl locks
                // recurrence editing.
                seriesChangedToOneInUse = (seriesId == null) ? false : (await GroupApptRepo.CheckIfFromSeriesInUse(seriesId.Value)).Result!.Value;
            });
        }

        /// <summary>
        /// Compares counts before replacing the list to tell an addition from a removal, for
        /// example going from 1 to 2 ids counts as added. Only after an addition, with no type
        /// chosen yet and a known division, the first reason's default type is looked up and
        /// applied if it appears in ApptTypes.
        /// </summary>
        private async Task ReasonsChanged(List<int> reasons)
        {
            var added = ApptModel.ReasonForAppointmentIds.Count < reasons.Count;

            ApptModel.ReasonForAppointmentIds = reasons;

            if (!added || !ApptModel.ReasonForAppointmentIds.Any() || ApptModel.AppointmentTypeId != null || ApptModel.DivisionId == null)
            {
                return;
            }

            var res = await ApptTypeRepo.GetApptTypeByDivisionAndReason(ApptModel.DivisionId.Value, reasons.First());

            if (res.Result != null && ApptTypes.FirstOrDefault(x => x.AppointmentTypeId == res.Result.AppointmentTypeId) != null)
            {
                await SetApptType(res.Result.AppointmentTypeId);
            }
        }

        /// <summary>
        /// Stores the new primary access, removes it from the other-provider choices, then
        /// reapplies the scheduling resource, which recalculates duration and series, and reloads
        /// types and reasons for that access.
        /// </summary>
        private async Task PrimaryProviderChanged(int? divAccessId)
        {
            selectedDivAccessId = divAccessId;

            var access = UserResourceDivs.FirstOrDefault(x => x.DivisionAccessId == divAccessId);
            OtherProviders = UserResourceDivs.Where(x => x.DivisionAccessId != divAccessId).ToList();

            // The access is expected to be found in UserResourceDivs for the given id.
            await ProviderSetMainSchedulingResourceChanged(access!);
            ApptTypes = await GroupApptSvc.GetAppointmentTypes(ApptModel);
            await GetApptReasons();
        }

        /// <summary>
        /// When no primary provider is assigned, the first id in the other-provider list stands in
        /// as the main scheduling resource.
        /// </summary>
        private async Task OthersChanged(List<int> ids)
        {
            ApptModel.DivisionAccessIds = ids;

            if (ids.Any() && !ApptModel.IsProviderInfoAssigned)
            {
                var access = OtherProviders.FirstOrDefault(x => x.DivisionAccessId == ApptModel.DivisionAccessIds.First());

                if (access != null)
                {
                    await ProviderSetMainSchedulingResourceChanged(access);
                }
            }
        }

        private async Task ProviderSetMainSchedulingResourceChanged(UserResourceDivAccessViewModel divAccess)
        {
            // Passes false for an existing appointment during load, so the service can keep that
            // appointment's stored values.
            await GroupApptSvc.SetMainSchedulingResource(ApptModel!, divAccess, initialized || ApptModel.IsNew);
            DisplayedPORs = AllPORs.FindAll(x => x.Active!.Value || x.ProviderOfRecordId == ApptModel?.ProviderOfRecordId);
            await SetDuration();
            await SetAllowableSeries();
        }

        private async Task SetDuration()
        {
            // Skips when there is no type, and during the load of an existing appointment that
            // already has an end date, so its saved duration is kept.
            if (ApptModel.AppointmentTypeId == null || (!ApptModel.IsNew && !initialized && ApptModel.EndDate != null))
            {
                return;
            }

            var res = await GroupApptSvc.SetDuration(ApptModel);

            if (res == null)
            {
                await SetDuration();
            }
        }

        private async Task SetApptType(int? id)
        {
            ApptModel!.AppointmentTypeId = id;

            await SetDuration();
        }

        /// <summary>
        /// Reasons are loaded for the selected division access and sorted by description. Any
        /// reason already on the appointment but missing from that list is then fetched on its own
        /// and appended at the end, so existing selections still display.
        /// </summary>
        private async Task GetApptReasons()
        {
            var reasons = await ApptRepo.GetAppointmentReasonsByDivAccessId(selectedDivAccessId);

            ApptReasons = reasons.Result.OrderBy(x => x.Description).ToList();

            var inactiveIds = new List<int>();

            ApptModel!.ReasonForAppointmentIds.ForEach(id =>
            {
                if (ApptReasons.FirstOrDefault(r => r.ReasonForAppointmentId == id) == null)
                {
                    inactiveIds.Add(id);
                }
            });

            foreach (var item in inactiveIds)
            {

                ApptReasons.Add((await LookupRepo.FullModel<ReasonForAppointmentModel>(item)).Result!);
            }
        }

        /// <summary>
        /// A new pattern also moves the appointment's start date to the pattern's start date;
        /// clearing the pattern leaves the start date as it is.
        /// </summary>
        private void RecurrenceChanged(RecurrencePatternModel? model)
        {
            ApptModel.RecurrencePattern = model;

            if (model != null)
            {
                ApptModel.StartDate = model.StartDate;
            }
        }

        /// <summary>
        /// Patients can only be attached to a saved appointment. A new one is saved after the user
        /// confirms, then takes the returned id, and its changes are accepted so it reads as clean.
        /// Returns false on cancel or on a failed save.
        /// </summary>
        private async Task<bool> CheckIfCanAddPatient()
        {
            if (ApptModel.IsNew)
            {
                var confirmation = await DlgSvc.ShowConfirmation("You need to save this group appt before adding patients to it. Would you like to save it now?");

                if (confirmation == DialogResult.Cancel)
                {
                    return false;
                }

                var res = await DoSave();

                if (res == null)
                {
                    return false;
                }

                ApptModel.AppointmentId = res.AppointmentId;

                ApptModel.AcceptChanges();
            }

            return true;
        }

        /// <summary>
        /// addToSeries is passed through to the service in the request model; the patient tree is
        /// refreshed only when the service reports an addition.
        /// </summary>
        private async Task AddPatientFromSignupSheet(bool addToSeries)
        {
            if (!await CheckIfCanAddPatient())
            {
                return;
            }

            var model = new AddFromSignUpSheetModel
            {
                AddToSeries = addToSeries,
                AppointmentId = ApptModel.AppointmentId
            };

            var added = await GroupApptSvc.AddPatientFromSignupSheet(model);

            if (added == false)
            {
                return;
            }

            await RefreshPatientsList();
        }

        /// <summary>
        /// The patient is picked through the finder view; closing it without a choice ends the call
        /// before anything is sent.
        /// </summary>
        private async Task AddPatient(bool addToSeries)
        {
            if (!await CheckIfCanAddPatient())
            {
                return;
            }

            var patSelection = await PatFinderSvc.FindView();

            if (patSelection == null)
            {
                return;
            }

            var model = new AddToGroupModel
            {
                AddToSeries = addToSeries,
                AppointmentId = ApptModel.AppointmentId,
                PatientId = patSelection.PatientId
            };

            var added = await GroupApptSvc.AddPatient(model);

            if (added == false)
            {
                return;
            }

            await RefreshPatientsList();
        }

        /// <summary>
        /// Appointments without an id are skipped; on success only the check-in time on the row is
        /// updated from the service result.
        /// </summary>
        private async Task DoCheckIn(PatientApptModel appt)
        {
            if (appt.AppointmentId == null)
            {
                return;
            }

            var result = await ApptSvc.CheckInAppointment(appt.AppointmentId.Value, true, true);

            if (result == null)
            {
                return;
            }

            appt.CheckIn = result.CheckInDateTime;
        }

        /// <summary>
        /// Only the patient list is replaced from a fresh read. The dirty flag is captured first so
        /// a model that was clean is reset to clean afterwards, while unsaved edits elsewhere stay
        /// flagged.
        /// </summary>
        private async Task RefreshPatientsList()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var dirty = ApptModel.Dirty;

                var res = await GroupApptRepo.Get(ApptModel.AppointmentId!.Value);

                if (res == null)
                {
                    return;
                }

                ApptModel.PatientAppts = res.Result.PatientAppts;

                await apptTree.RefreshTree();

                if (!dirty)
                {
                    ApptModel.AcceptChanges();
                }

                //this next line is not necessary but the infrastructure in this page will not refresh the List
                //control without it.  I tried because I would prefer not having to reselect PatientApptModel.
                StateHasChanged();
            });

        }

        /// <summary>
        /// The saved model, or the unchanged one when nothing needed saving, is handed to the
        /// dialog chrome as the result.
        /// </summary>
        private async Task OkClicked()
        {
            var apptModel = await DoSave();

            if (apptModel != null)
            {
                await okCancelChrome?.Select(apptModel)!;
            }
        }

        /// <summary>
        /// Saves only new or changed appointments; otherwise the current model is returned as is.
        /// The primary provider's access is merged back into DivisionAccessIds for saving, and the
        /// display copy is restored if the save fails.
        /// </summary>
        private async Task<IAppointmentModel?> DoSave()
        {
            if (ApptModel.IsNew || ApptModel.Dirty == true)
            {
                var copyOfDivAccessForDisplay = ApptModel.DivisionAccessIds.ToList();

                BuildDivAccessList(false);

                // With no primary provider, the main scheduling resource becomes the first
                // user-type access in the list, or else the first listed id's access.
                if (!ApptModel.IsProviderInfoAssigned && ApptModel.DivisionAccessIds.Any())
                {
                    var divAccess = UserResourceDivs.FirstOrDefault(x => x.IsUser == true && ApptModel.DivisionAccessIds.Contains(x.DivisionAccessId));

                    if (divAccess != null)
                    {
                        await GroupApptSvc.SetMainSchedulingResource(ApptModel, divAccess, true);
                    }
                    else
                    {
                        await GroupApptSvc.SetMainSchedulingResource(ApptModel, UserResourceDivs.First(x => x.DivisionAccessId == ApptModel.DivisionAccessIds.First()), true);
                    }
                }

                var newModel = await this.ApptSvc.DoSave(ApptModel!, AppointmentChangeSource.GroupApptSlip);

                if (newModel != null)
                {
                    return newModel;
                }

                ApptModel.DivisionAccessIds = copyOfDivAccessForDisplay;
                return null;
            }

            return ApptModel;
        }

        /// <summary>
        /// Removes the handler added in OnInitializedAsync; both steps run only when a model
        /// exists.
        /// </summary>
        public void Dispose()
        {
            if (ApptModel != null)
            {
                ApptModel.PropertyChanged -= GroupApptSvc.PropertyChanged;
            }
        }
    }
}
