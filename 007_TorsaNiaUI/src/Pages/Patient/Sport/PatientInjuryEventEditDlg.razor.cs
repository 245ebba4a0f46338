/*
 * Loads one sports injury event for a patient, either a fresh one or a saved one, and builds its
 * edit dialog in code inside an OK/Cancel frame. OnInitializedAsync fetches the event, the entity
 * preferences, the patient's sports, the general lookups and the outcomes. When the event already
 * has a sport, it also fetches the sport-specific lists, and only then creates the EditContext
 * that lets the form render. Changing the sport or the exposure clears dependent fields on the
 * shared injury model, and choosing an exposure copies its date, season and surface into the
 * event. Saving happens on OK, or early when an injury is added to an unsaved event, because the
 * injury list renders only once the event has an id.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.SportMedicine;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Patient.Medication.Outside;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Sport;

public class PatientInjuryEventEditDlg : DialogComponentBase
{
    /// <summary>
    /// Used to create a new event, to list the patient's sports, and as a parameter of the nested
    /// InjuryList.
    /// </summary>
    [Parameter] public int PatientId { get; set; }
    /// <summary>
    /// When null, a new event is built through GetNewForPatient; otherwise the saved event with
    /// this id is loaded.
    /// </summary>
    [Parameter] public int? PatientInjuryEventId { get; set; }

    [Inject] private IExposureRepo ExposureRepo { get; set; }
    [Inject] private IPatientInjuryEventRepo InjuryEventRepo { get; set; }
    [Inject] private IPatientSportRepo SportRepo { get; set; }
    [Inject] private ICachedLookupRepo LookupRepo { get; set; }
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }

    [Inject] private IDialogSvc DlgSvc { get; set; }
    [Inject] private IMessageSvc MsgSvc { get; set; }

    private bool isDranelix = false;
    /// <summary>
    /// Captured when BuildInjuryItems renders the list, so it stays null until the event has an id.
    /// </summary>
    private InjuryList listRef;
    private ExposureFinderControl exposureFinder;
    private List<SportModel> sports;
    private SportModel selectedSport;
    private LookupsResult lookups;
    /// <summary>
    /// Sport-specific lists, rebuilt by FetchLookupsAndEnums from the sport change result; they
    /// stay null until a sport is selected.
    /// </summary>
    LookupResult activityLookup, locationLookup, mechanismLookup, positionLookup, seasonLookup, surfaceLookup;
    private List<EnumData> segments, outcomes, specificMechanisms;
    /// <summary>
    /// Set after the early save in OnNewClick, so OK stays enabled even though the saved event is
    /// no longer new or dirty.
    /// </summary>
    private bool enableOkButton;
    /// <summary>
    /// SportChanged and ExposureChanged return at once until this is true, so events raised before
    /// loading finishes cannot clear fields of the loaded event.
    /// </summary>
    private bool initialized = false;

    private PatientInjuryEventModel injury;
    private EntityPrefDictionary prefs;

    /// <summary>
    /// Null until loading finishes; BuildForm renders nothing while it is null.
    /// </summary>
    private EditContext EditContext { get; set; }

    /// <summary>
    /// Starts false and is recomputed only when InjuryList reports that its injuries are loaded.
    /// </summary>
    private bool sportIsReadOnly;
    private OkCancelChrome okCancelChrome;

    /// <summary>
    /// New events are always editable; saved events follow prefs.CanEdit, so a saved event with no
    /// prefs loaded is read-only.
    /// </summary>
    private bool CanEdit => injury?.IsNew == true || (prefs?.CanEdit == true);

    /// <summary>
    /// Also requires a sport, so almost every editor stays read-only until a sport is picked. The
    /// sport combo itself uses sportIsReadOnly instead.
    /// </summary>
    private bool CanEditFields => CanEdit && injury?.SportId is not null;

    /// <summary>
    /// The base class is also what the focus call on open looks for. The suffix is added only when
    /// the sport is found in the list and its Active is false; for example, a found sport with
    /// Active false gives "injury-event-sport-dropdown inactive-selected", while an unknown sport
    /// keeps the base class.
    /// </summary>
    private string GetInputClass(int? sportId)
    {
        string result = "injury-event-sport-dropdown";
        if (sportId != null)
        {
            var sport = sports?.Find(x => x.SportId == sportId);
            if ( sport?.Active == false)
                result += " inactive-selected";
        }
        return result;
    }

    private void CalcSportIsReadOnly()
    {
        // A new event never locks its sport. A saved one locks it when the user cannot edit or
        // when the injury list reports injuries; if the list is not rendered yet, that part counts
        // as false.
        sportIsReadOnly = injury.IsNew == false && (!CanEdit || (listRef?.HasInjuries ?? false));
    }

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Each repository call returns a wrapper, and its Result holds the model.
            injury = PatientInjuryEventId == null ?
                (await InjuryEventRepo.GetNewForPatient(PatientId)).Result :
                (await InjuryEventRepo.Get(PatientInjuryEventId.Value)).Result;

            prefs = (await PrefRepo.ForEntity(PatientInjuryModelBase.EntityName)).Result;

            sports = (await SportRepo.GetSportsForPatient(
                PatientId,
                injury.SportId
                )).Result;

            // Each argument pairs a lookup name with the event's current value for it. The form
            // reads Provider, InjuryAction, SportLevel, Protection, Environment and InjuryOnset
            // from this result by name, while season, surface, mechanism, activity, location and
            // position use the sport-specific lists.
            lookups = (await LookupRepo.GetMany(
                LookupArg.Make(LookupName.SportSeason, injury.SportSeasonId),
                LookupArg.Make(LookupName.SportSurface, injury.SportSurfaceId),
                LookupArg.Make(LookupName.Provider, injury.TrainerId),
                LookupArg.Make(LookupName.InjuryAction, injury.InjuryActionId),
                LookupArg.Make(LookupName.Mechanism, injury.MechanismId),
                LookupArg.Make(LookupName.SportActivity, injury.SportActivityId),
                LookupArg.Make(LookupName.SportLocation, injury.SportLocationId),    
                LookupArg.Make(LookupName.SportPosition, injury.SportPositionId),
                LookupArg.Make(LookupName.SportLevel, injury.SportLevelId),
                LookupArg.Make(LookupName.Protection, injury.ProtectionId),
                LookupArg.Make(LookupName.Environment, injury.EnvironmentId),
                LookupArg.Make(LookupName.InjuryOnset, injury.InjuryOnsetId)
                )).Result;

            // The event's current outcome is passed, and each returned model is turned into
            // EnumData for the Outcome combo.
            var result = await InjuryEventRepo.GetOutcomes(injury.Outcome);
            outcomes = result.Result.Select(x => EnumData.CreateFromActiveEnumModel<DranelixInjuryOutcomeCode>(x)).ToList();

            // Without a sport, the sport-specific lists stay null and isDranelix stays false.
            if (injury.SportId != null)
            {
                // This must be set before FetchLookupsAndEnums, which reads it.
                selectedSport = sports.Find(x => x.SportId == injury.SportId);
                await FetchLookupsAndEnums();
            }

            // Created last, so the form appears only once all the data above is loaded.
            EditContext = new EditContext(injury);

        });

        // Renders first, so the inputs that the focus calls below look for by class name exist.
        await InvokeAsync(StateHasChanged);

        // isDranelix is set only by FetchLookupsAndEnums, so it stays false when the event has no
        // sport. New events, and events whose sport is not Dranelix, start on the sport dropdown.
        // Saved Dranelix events start on the exposure finder.
        if (injury.IsNew || !isDranelix)
            await SelectByClassName("injury-event-sport-dropdown", null);
        else if (isDranelix)
            await SelectByClassName("injury-event-exposure-finder", null);

        // Set only after the focus step, so changes raised while loading are ignored by the change
        // handlers.
        initialized = true;
    }

    /// <summary>
    /// Injuries can be added only to a saved event. For a new event the user must confirm, and then
    /// the event is saved and replaced by the saved result, which carries the id the injury list
    /// needs. A declined prompt or a failed save ends the method without adding.
    /// </summary>
    private async Task OnNewClick()
    {
        if (injury.IsNew)
        {
            if (await DlgSvc.ShowConfirmation("You must save the Injury Event before adding Injuries. Would you like to save it now?") != DialogResult.Ok)
                return;

            var result = await InjuryEventRepo.Save(injury);
            if (!result.Success)
                return;

            // Without this, OK would turn disabled after the save, because the saved event is
            // neither new nor dirty.
            enableOkButton = CanEdit;
            injury = result.Result;
            StateHasChanged();
        }

        await listRef.DoNewPatientInjury();
    }

    /// <summary>
    /// Wired to the combo's SelectedItemChanged, while the combo's ValueChanged writes
    /// injury.SportId separately.
    /// </summary>
    async Task SportChanged(SportModel sport)
    {
        if (!initialized)
            return;

        // Clear all dependent data.
        selectedSport = sport;
        // The lists are fetched while the old field values are still set, and those fields are
        // cleared afterwards.
        await FetchLookupsAndEnums();

        injury.EventSegment = null;
        injury.SportActivityId = null;
        injury.SportPositionId = null;
        injury.MechanismId = null;
        injury.MechanismSpecific = null;
        injury.SportSeasonId = null;
        injury.SportSurfaceId = null;

        // Only a linked exposure is reset. ExposureChanged(null) also clears the injury date, the
        // location and the finder's text.
        if (injury.ExposureId != null)
            await ExposureChanged(null);
    }

    /// <summary>
    /// Every selection that depends on the exposure is cleared first. A null id then also clears
    /// the date, while a real id copies date, season and surface from the exposure.
    /// </summary>
    async Task ExposureChanged(int? exposureId)
    {
        if (!initialized)
            return;

        injury.ExposureId = exposureId;
        injury.SportSeasonId = null;

        // Clear all dependent data.
        injury.SportActivityId = null;
        injury.SportLocationId = null;
        injury.SportSeasonId = null;
        injury.SportSurfaceId = null;
        injury.MechanismId = null;
        injury.MechanismSpecific = null;
        injury.EventSegment = null;
        injury.SportPositionId = null;

        if (exposureId == null)
        {
            injury.InjuryDate = null;
            injury.SportSeasonId = null;
            injury.SportSurfaceId = null;

            // exposureFinder is captured when BuildExposureFinder renders; this empties its text
            // input.
            exposureFinder.ClearText();
        }
        else
        {
            // Copy in the sport event data
            await ProcessingSvc.ShowAndInvoke(
                async () =>
                {
                    // If the exposure comes back null, the null-conditional reads below set date,
                    // season and surface to null.
                    var exposure = (await ExposureRepo.Get(exposureId.Value)).Result;

                    // Nothing is sent for the time, so copy the time manually.
                    if (injury.InjuryDate is not null && exposure is not null && exposure.EventDate is not null)
                        exposure.EventDate = new DateTime(
                            exposure.EventDate.Value.Year,
                            exposure.EventDate.Value.Month,
                            exposure.EventDate.Value.Day,
                            injury.InjuryDate.Value.Hour,
                            injury.InjuryDate.Value.Minute,
                            injury.InjuryDate.Value.Second,
                            injury.InjuryDate.Value.Millisecond,
                            DateTimeKind.Utc
                            );
                     

                    // When both the injury and the exposure have a date, the exposure's day is
                    // combined with the injury's time of day and marked with kind Utc. For
                    // example, an injury at 2:30 PM keeps 2:30 PM on the exposure's day. Otherwise
                    // the exposure date is taken as it is.
                    injury.InjuryDate = exposure?.EventDate;
                    injury.SportSeasonId = exposure?.SportSeasonId;
                    injury.SportSurfaceId = exposure?.SportSurfaceId;
                }
            );
        }
    }

    /// <summary>
    /// Sends the sport id together with every current selection and stores the returned
    /// sport-specific lists. It runs on load, after a sport change, and after a basic mechanism
    /// change, with the new MechanismId in the arguments.
    /// </summary>
    async Task FetchLookupsAndEnums()
    {
        // A missing DranelixFlag counts as not Dranelix. This flag decides which field gets focus on
        // open, and whether the specific mechanism can be edited.
        isDranelix = selectedSport.DranelixFlag ?? false;

        // With no sport id, only isDranelix is updated and the earlier lists are kept.
        if (selectedSport.SportId != null)
        {
            var resp = (await ProcessingSvc.ShowAndInvoke(
                async () =>
                {
                    var args = new InjuryEventSportChangeArgsModel();
                    args.SportId = selectedSport.SportId.Value;
                    args.CurrentSegment = injury.EventSegment;
                    args.CurrentSpecificMechanism = injury.MechanismSpecific;
                    args.CurrentBasicMechanismId = injury.MechanismId;
                    args.CurrentSportActivityId = injury.SportActivityId;
                    args.CurrentSportLocationId = injury.SportLocationId;
                    args.CurrentSportPositionId = injury.SportPositionId;
                    args.CurrentSportSeasonId = injury.SportSeasonId;
                    args.CurrentSportSurfaceId = injury.SportSurfaceId;

                    return await InjuryEventRepo.GetSportChangeResult(args);

                }
            )).Result;

            // A null response keeps the previous lists and skips the re-render below.
            if (resp == null)
                return;

            activityLookup = new LookupResult(resp.SportActivities);
            locationLookup = new LookupResult(resp.SportLocations);
            mechanismLookup = new LookupResult(resp.BasicMechanisms);
            positionLookup = new LookupResult(resp.SportPositions);
            seasonLookup = new LookupResult(resp.SportSeasons);
            surfaceLookup = new LookupResult(resp.SportSurfaces);
            // A null list in the response gives a null combo source rather than an empty one.
            segments = resp.Segments?.Select(x => EnumData.CreateFromActiveEnumModel<DranelixInjurySegEventCode>(x)).ToList();
            specificMechanisms = resp.SpecificMechanisms?.Select(x => EnumData.CreateFromActiveEnumModel<DranelixInjuryMechSpecificCode>(x)).ToList();
        }

        StateHasChanged();
    }

    /// <summary>
    /// On a successful save, a message is shown and the saved model is passed to the chrome's
    /// Select. On failure the dialog remains as it is.
    /// </summary>
    private async void OkClicked()
    {
        await ProcessingSvc.ShowAndInvoke(
            async () =>
            {
                var result = await InjuryEventRepo.Save(injury);
                if (result?.Success == true)
                {
                    MsgSvc.ShowSuccess("Sports Injury Event Saved.");
                    await okCancelChrome.Select(result.Result);
                }
            }
        );
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Edits count only when the user may edit; for example, a dirty saved event without edit
        // rights gives false.
        bool dirtyAndEditable = CanEdit && (injury?.Dirty ?? false);

        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddAttribute(1, "Description", Description);
        // OK is enabled for editable changes, for new events, or after the early save in
        // OnNewClick. A saved, unchanged event opened normally has OK disabled.
        builder.AddAttribute(2, "EnableOkButton", dirtyAndEditable || (injury?.IsNew ?? false) || enableOkButton);
        // Cancel asks for confirmation only for unsaved work; the early-save flag is not part of
        // this test.
        builder.AddAttribute(3, "ConfirmCancel", dirtyAndEditable || (injury?.IsNew ?? false));
        builder.AddAttribute(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
        builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildForm);
        // OkClicked uses this reference to hand the saved model back.
        builder.AddComponentReferenceCapture(6, value => okCancelChrome = (OkCancelChrome)value);
        builder.CloseComponent();
    }

    private void BuildForm(RenderTreeBuilder builder)
    {
        // This keeps the form from rendering before OnInitializedAsync has loaded the event.
        if (EditContext == null)
            return;

        builder.OpenComponent<EditForm>(0);
        builder.AddAttribute(1, "EditContext", EditContext);
        builder.AddAttribute(2, "ChildContent", (RenderFragment<EditContext>)(ctx => formBuilder =>
        {
            // Checks the model's data annotations through the EditContext.
            formBuilder.OpenComponent<DataAnnotationsValidator>(0);
            formBuilder.CloseComponent();
            formBuilder.OpenComponent<DxFormLayout>(1);
            formBuilder.AddAttribute(2, "CssClass", "row-margin-0");
            formBuilder.AddAttribute(3, "ChildContent", (RenderFragment)BuildLayoutItems);
            formBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildLayoutItems(RenderTreeBuilder builder)
    {
        // FormItem uses sequence numbers from sequence to sequence + 3, so items are spaced by 10
        // to keep the numbers unique within this builder.
        FormItem(builder, 0, "SportId", BuildSportCombo);
        FormItem(builder, 10, "ExposureId", BuildExposureFinder);
        // The date is read-only while an exposure is linked, because ExposureChanged copies it
        // from the exposure.
        FormItem(builder, 20, "InjuryDate", DateEdit(!CanEditFields || injury.ExposureId.HasValue, injury.InjuryDate,
            EventCallback.Factory.Create<DateTime?>(this, v => injury.InjuryDate = v), () => injury.InjuryDate));
        FormItem(builder, 30, "InjuryTime", BuildTimeEdit);
        // Season and surface are locked the same way when an exposure is linked, since they also
        // come from the exposure.
        FormItem(builder, 40, "SportSeasonId", ComboLookup(seasonLookup, !CanEditFields || injury.ExposureId.HasValue,
            injury.SportSeasonId, SetId(v => injury.SportSeasonId = v), () => injury.SportSeasonId));
        FormItem(builder, 50, "SportSurfaceId", ComboLookup(surfaceLookup, !CanEditFields || injury.ExposureId.HasValue,
            injury.SportSurfaceId, SetId(v => injury.SportSurfaceId = v), () => injury.SportSurfaceId));
        FormItem(builder, 60, "TrainerId", ComboLookup(lookups[LookupName.Provider], !CanEditFields,
            injury.TrainerId, SetId(v => injury.TrainerId = v), () => injury.TrainerId));
        FormItem(builder, 70, "InjuryAssessment", ComboEnum("EnumType", typeof(DranelixInjuryAssessCode), !CanEditFields,
            injury.InjuryAssessment, v => injury.InjuryAssessment = v, () => injury.InjuryAssessment));
        FormItem(builder, 80, "InjuryActionId", ComboLookup(lookups[LookupName.InjuryAction], !CanEditFields,
            injury.InjuryActionId, SetId(v => injury.InjuryActionId = v), () => injury.InjuryActionId));
        FormItem(builder, 90, "EmergencyTransport", ComboEnum("EnumType", typeof(DranelixInjuryYesNoCode), !CanEditFields,
            injury.EmergencyTransport, v => injury.EmergencyTransport = v, () => injury.EmergencyTransport));
        // Changing the basic mechanism reruns FetchLookupsAndEnums, so the sport-specific lists
        // reflect the new mechanism.
        FormItem(builder, 100, "MechanismId", ComboLookup(mechanismLookup, !CanEditFields, injury.MechanismId,
            EventCallback.Factory.Create<int?>(this, async v =>
            {
                injury.MechanismId = v;
                await FetchLookupsAndEnums();
            }),
            () => injury.MechanismId));

        // A specific mechanism can be set only for Dranelix sports, and only after a basic
        // mechanism has been chosen.
        bool specificMechanismReadOnly = !CanEditFields || !(selectedSport?.DranelixFlag ?? false) || injury.MechanismId == null;
        // sourceName picks the combo parameter: "EnumType" receives a Type, "Data" receives a
        // prepared EnumData list.
        FormItem(builder, 110, "MechanismSpecific", ComboEnum("Data", specificMechanisms, specificMechanismReadOnly,
            injury.MechanismSpecific, v => injury.MechanismSpecific = v, () => injury.MechanismSpecific));
        FormItem(builder, 120, "SportActivityId", ComboLookup(activityLookup, !CanEditFields,
            injury.SportActivityId, SetId(v => injury.SportActivityId = v), () => injury.SportActivityId));
        FormItem(builder, 130, "EventSegment", ComboEnum("Data", segments, !CanEditFields,
            injury.EventSegment, v => injury.EventSegment = v, () => injury.EventSegment));
        FormItem(builder, 140, "SportLocationId", ComboLookup(locationLookup, !CanEditFields,
            injury.SportLocationId, SetId(v => injury.SportLocationId = v), () => injury.SportLocationId));
        FormItem(builder, 150, "SportPositionId", ComboLookup(positionLookup, !CanEditFields,
            injury.SportPositionId, SetId(v => injury.SportPositionId = v), () => injury.SportPositionId));
        FormItem(builder, 160, "Outcome", ComboEnum("Data", outcomes, !CanEditFields,
            injury.Outcome, v => injury.Outcome = v, () => injury.Outcome));
        FormItem(builder, 170, "ReturnDate", DateEdit(!CanEditFields, injury.ReturnDate,
            EventCallback.Factory.Create<DateTime?>(this, v => injury.ReturnDate = v), () => injury.ReturnDate));
        FormItem(builder, 180, "SportLevelId", ComboLookup(lookups[LookupName.SportLevel], !CanEditFields,
            injury.SportLevelId, SetId(v => injury.SportLevelId = v), () => injury.SportLevelId));
        FormItem(builder, 190, "ProtectionId", ComboLookup(lookups[LookupName.Protection], !CanEditFields,
            injury.ProtectionId, SetId(v => injury.ProtectionId = v), () => injury.ProtectionId));
        FormItem(builder, 200, "EnvironmentId", ComboLookup(lookups[LookupName.Environment], !CanEditFields,
            injury.EnvironmentId, SetId(v => injury.EnvironmentId = v), () => injury.EnvironmentId));
        FormItem(builder, 210, "InjuryOnsetId", ComboLookup(lookups[LookupName.InjuryOnset], !CanEditFields,
            injury.InjuryOnsetId, SetId(v => injury.InjuryOnsetId = v), () => injury.InjuryOnsetId));
        FormItem(builder, 220, "OrderingProviderId", BuildOrderingProvider);

        // The group sequences start at 230, after the last item's range of 220 to 223.
        builder.OpenComponent<DxFormLayoutGroup>(230);
        builder.AddAttribute(231, "Caption", "Note");
        builder.AddAttribute(232, "CssClass", "cyviren-layout-no-padding");
        builder.AddAttribute(233, "ChildContent", (RenderFragment)BuildNoteItem);
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayoutGroup>(240);
        builder.AddAttribute(241, "CssClass", "cyviren-layout-no-padding");
        // The header holds the add button, and the items render only for an event that has an id.
        builder.AddAttribute(242, "HeaderContentTemplate", (RenderFragment<IFormLayoutGroupInfo>)(_ => BuildInjuryHeader));
        builder.AddAttribute(243, "Items", (RenderFragment)BuildInjuryItems);
        builder.CloseComponent();
    }

    private static void FormItem(RenderTreeBuilder builder, int sequence, string fieldName, RenderFragment content)
    {
        builder.OpenComponent<DxFormLayoutItem>(sequence);
        // The caption is taken from the model's field metadata through CaptionFor.
        builder.AddAttribute(sequence + 1, "Caption", CyvirenComponentBase.CaptionFor(typeof(PatientInjuryEventModel), fieldName));
        builder.AddAttribute(sequence + 2, "ColSpanMd", 6);
        builder.AddAttribute(sequence + 3, "Template", (RenderFragment<object>)(_ => content));
        builder.CloseComponent();
    }

    /// <summary>
    /// Wraps a setter as a callback on this component, so the component re-renders after the value
    /// is set.
    /// </summary>
    private EventCallback<int?> SetId(Action<int?> setter) => EventCallback.Factory.Create(this, setter);

    /// <summary>
    /// The returned fragment captures the current value, so every render builds a fresh one.
    /// </summary>
    private RenderFragment ComboLookup(LookupResult data, bool readOnly, int? value, EventCallback<int?> valueChanged,
        Expression<Func<int?>> valueExpression) => builder =>
    {
        builder.OpenComponent<CyvirenComboLookup>(0);
        builder.AddAttribute(1, "Data", data);
        builder.AddAttribute(2, "ReadOnly", readOnly);
        builder.AddAttribute(3, "Value", value);
        builder.AddAttribute(4, "ValueChanged", valueChanged);
        builder.AddAttribute(5, "ValueExpression", valueExpression);
        builder.CloseComponent();
    };

    private RenderFragment ComboEnum<TValue>(string sourceName, object source, bool readOnly, TValue value, Action<TValue> setter,
        Expression<Func<TValue>> valueExpression) => builder =>
    {
        builder.OpenComponent<CyvirenComboEnum<TValue>>(0);
        builder.AddAttribute(1, sourceName, source);
        builder.AddAttribute(2, "ReadOnly", readOnly);
        builder.AddAttribute(3, "Value", value);
        builder.AddAttribute(4, "ValueChanged", EventCallback.Factory.Create(this, setter));
        builder.AddAttribute(5, "ValueExpression", valueExpression);
        builder.CloseComponent();
    };

    private static RenderFragment DateEdit(bool readOnly, DateTime? date, EventCallback<DateTime?> dateChanged,
        Expression<Func<DateTime?>> dateExpression) => builder =>
    {
        builder.OpenComponent<CyvirenDateEdit>(0);
        builder.AddAttribute(1, "ReadOnly", readOnly);
        builder.AddAttribute(2, "Date", date);
        builder.AddAttribute(3, "DateChanged", dateChanged);
        builder.AddAttribute(4, "DateExpression", dateExpression);
        builder.CloseComponent();
    };

    private void BuildSportCombo(RenderTreeBuilder builder)
    {
        // Both callbacks fire on a pick: ValueChanged stores the id, and SelectedItemChanged runs
        // SportChanged with the whole sport.
        builder.OpenComponent<DxComboBox<SportModel, int?>>(0);
        builder.AddAttribute(1, "Data", (IEnumerable<SportModel>)sports);
        builder.AddAttribute(2, "ValueFieldName", "SportId");
        builder.AddAttribute(3, "TextFieldName", "Name");
        builder.AddAttribute(4, "SelectedItemChanged", EventCallback.Factory.Create<SportModel>(this, SportChanged));
        builder.AddAttribute(5, "DropDownTriggerMode", DropDownTriggerMode.Focus);
        builder.AddAttribute(6, "SearchMode", ListSearchMode.AutoSearch);
        builder.AddAttribute(7, "ReadOnly", sportIsReadOnly);
        // This class is also the focus target for new events and events that are not Dranelix.
        builder.AddAttribute(8, "InputCssClass", GetInputClass(injury.SportId));
        builder.AddAttribute(9, "Value", injury.SportId);
        builder.AddAttribute(10, "ValueChanged", SetId(v => injury.SportId = v));
        builder.AddAttribute(11, "ValueExpression", (Expression<Func<int?>>)(() => injury.SportId));
        builder.CloseComponent();
    }

    private void BuildExposureFinder(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ExposureFinderControl>(0);
        builder.AddAttribute(1, "SportId", injury.SportId);
        builder.AddAttribute(2, "ExposureId", injury.ExposureId);
        builder.AddAttribute(3, "ExposureIdChanged", EventCallback.Factory.Create<int?>(this, ExposureChanged));
        builder.AddAttribute(4, "ReadOnly", !CanEditFields);
        // Matches the class that OnInitializedAsync focuses for saved Dranelix events.
        builder.AddAttribute(5, "InputCssClass", "injury-event-exposure-finder");
        builder.AddComponentReferenceCapture(6, value => exposureFinder = (ExposureFinderControl)value);
        builder.CloseComponent();
    }

    private void BuildTimeEdit(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CyvirenTimeEdit>(0);
        builder.AddAttribute(1, "ReadOnly", !CanEditFields);
        // Both the picker and the input show 12-hour time with AM/PM.
        builder.AddAttribute(2, "ScrollPickerFormat", "h:mm tt");
        builder.AddAttribute(3, "Format", "h:mm tt");
        builder.AddAttribute(4, "Time", injury.InjuryTime);
        builder.AddAttribute(5, "TimeChanged", EventCallback.Factory.Create<DateTime?>(this, v => injury.InjuryTime = v));
        builder.AddAttribute(6, "TimeExpression", (Expression<Func<DateTime?>>)(() => injury.InjuryTime));
        builder.CloseComponent();
    }

    private void BuildOrderingProvider(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OutsideProviderFinderControl>(0);
        builder.AddAttribute(1, "ReadOnly", !CanEditFields);
        builder.AddAttribute(2, "OutsideProviderId", injury.OrderingProviderId);
        builder.AddAttribute(3, "OutsideProviderIdChanged", SetId(v => injury.OrderingProviderId = v));
        builder.CloseComponent();
    }

    private void BuildNoteItem(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddAttribute(1, "ColSpanXs", 12);
        builder.AddAttribute(2, "CssClass", "cyviren-layout-no-padding");
        builder.AddAttribute(3, "Template", (RenderFragment<object>)(_ => memoBuilder =>
        {
            memoBuilder.OpenComponent<CyvirenMemo>(0);
            memoBuilder.AddAttribute(1, "Rows", 5);
            memoBuilder.AddAttribute(2, "ReadOnly", !CanEditFields);
            memoBuilder.AddAttribute(3, "Text", injury.Note);
            memoBuilder.AddAttribute(4, "TextChanged", EventCallback.Factory.Create<string>(this, v => injury.Note = v));
            memoBuilder.AddAttribute(5, "TextExpression", (Expression<Func<string>>)(() => injury.Note));
            memoBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildInjuryHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex w-100 justify-content-between align-items-center");
        builder.AddMarkupContent(2, "Injury Information");
        builder.OpenComponent<DxButton>(3);
        builder.AddAttribute(4, "IconCssClass", "oi oi-plus");
        builder.AddAttribute(5, "RenderStyleMode", ButtonRenderStyleMode.Text);
        builder.AddAttribute(6, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnNewClick));
        // Adding follows prefs.CanAdd on its own, separate from CanEdit.
        builder.AddAttribute(7, "Enabled", prefs?.CanAdd ?? false);
        builder.AddAttribute(8, "aria-label", "add-diag-button");
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void BuildInjuryItems(RenderTreeBuilder builder)
    {
        // A new event has no id, so the injury list is left out until the event is saved.
        if (!injury.PatientInjuryEventId.HasValue)
            return;

        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddAttribute(1, "ColSpanXs", 12);
        builder.AddAttribute(2, "CssClass", "cyviren-layout-no-padding");
        builder.AddAttribute(3, "Template", (RenderFragment<object>)(_ => listBuilder =>
        {
            listBuilder.OpenComponent<InjuryList>(0);
            // Once the list reports its injuries loaded, CalcSportIsReadOnly may lock the sport
            // combo.
            listBuilder.AddAttribute(1, "InjuriesLoaded", EventCallback.Factory.Create(this, CalcSportIsReadOnly));
            listBuilder.AddAttribute(2, "PatientId", PatientId);
            listBuilder.AddAttribute(3, "PatientInjuryEventId", (int?)injury.PatientInjuryEventId.Value);
            listBuilder.AddAttribute(4, "MustHavePatientInjury", true);
            listBuilder.AddComponentReferenceCapture(5, value => listRef = (InjuryList)value);
            listBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
