/*
 * Models for patient appointments in the web layer: paged search arguments that require a patient
 * id, the patient appointment itself, group series, and saved appointment finder searches.
 * PatientApptModel copies ids, row version, reasons, phone and institution id from the entity, and
 * records whether the current user is denied a restricted patient. When access is denied,
 * sensitive text reads back as "Restricted" and the reason ids are emptied. Its own entity mapping
 * always throws, so writes go through PatientApptModelMapper. The saved-search collection loads
 * its searches once and builds fresh models on each read, marking the default by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Scheduling;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using SchedulingException = SelveMex.Common.BLL.Scheduling.SchedulingException;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class PatientApptSearchArgs : PagedSearchArgsBase
    {
        /// <summary>
        /// The attribute takes its description from PatientApptBLL.PatientId and marks it required;
        /// being nullable, a missing id shows as null.
        /// </summary>
        [PropertyDescription(typeof(PatientApptBLL), nameof(PatientApptBLL.PatientId), Required = true)]
        public int? PatientId { get; set; }

        /// <summary>
        /// Results are keyed uniquely on APPOINTMENT_ID and ordered by START_DATE unless the caller
        /// sets another order.
        /// </summary>
        public override string UniqueField => "APPOINTMENT_ID";

        protected override SortFields DefaultSortOrder => new SortFields(new SortField("START_DATE"));
    }

    [TypeScriptCodeGen]
    public class PatientApptModel : PatientApptModelBase, ISchedulingExceptionModel, IRecurringModel
    {
        /// <summary>
        /// Raw values taken from the entity; the client sees them only through CheckRestricted in
        /// PrimaryPhoneNumber and Institutionid.
        /// </summary>
        private readonly string institutionid;
        private readonly string primaryPhoneNumber;

        [PropertyDescription(Label = "Scheduling Exceptions")]
        [TypeScriptCodeGenReference("SchedulingException", "")]
        public List<SchedulingExceptionModel> SchedulingExceptions { get; set; } = new List<SchedulingExceptionModel>();

        [PropertyDescription(Label = "Division Access Ids")]
        public List<int> DivisionAccessIds { get; } = new List<int>();

        [PropertyDescription(Label = "Reason For Appointment Ids")]
        public List<int> ReasonForAppointmentIds { get; } = new List<int>();

        public PatientApptModel()
        {
        }

        /// <summary>
        /// userCanAccessRestrictedPatient is inverted into PatientRestrictedAndAccessDenied before
        /// any masked property is read.
        /// </summary>
        public PatientApptModel(PatientApptBLL entity, bool userCanAccessRestrictedPatient) : base(entity)
        {
            PatientRestrictedAndAccessDenied = !userCanAccessRestrictedPatient;
            DivisionAccessIds = ((AppointmentBLL) entity).DivisionAccessIDs.ToList();
            RowVersion = entity.RowVersion;
            primaryPhoneNumber = entity.PrimaryPhoneNumber;
            institutionid = entity.Institutionid;
            // A reason without an id is stored as -1, as in GroupApptModel.
            entity.Reasons.ForEach(r => { ReasonForAppointmentIds.Add(r.ReasonForAppointmentId.GetValueOrDefault(-1)); });
            // Reasons are collected first and then cleared, so a denied user always gets an empty
            // list.
            if (PatientRestrictedAndAccessDenied)
            {
                ReasonForAppointmentIds.Clear();
            }

        }

        /// <summary>
        /// Chains to the entity constructor, so masking and lists are set before exceptions are
        /// attached.
        /// </summary>
        public PatientApptModel(PatientApptBLL entity, List<SchedulingException> schedulingExceptions,
            SchedulingResult schedulingResult, bool userCanAccessRestrictedPatient) : this(entity, userCanAccessRestrictedPatient)
        {
            // ?. skips a null list, which leaves SchedulingExceptions empty; null still goes on to
            // the hasher.
            schedulingExceptions?.ForEach(s => { SchedulingExceptions.Add(new SchedulingExceptionModel(s.Message, s.Level)); });
            ScheduleExceptionsHash = SchedulingExceptionHasher.Hash(schedulingExceptions);
            SchedulingResult = schedulingResult;
        }

        /// <summary>
        /// Returns true only when ValidationErrors, including the base's errors, is empty.
        /// </summary>
        protected override bool InternalValidate()
        {
            base.InternalValidate();

            if (PrimaryProviderId.HasValue)
            {
                if (!ProviderOfRecordId.HasValue)
                {
                    ValidationErrors.Add(new PropertyValidationError("If the Primary Provider is specified then a Provider Of Record is required", nameof(ProviderOfRecordId)));
                }
            }

            // Once StartDate fails, timeHasError keeps EndDate from repeating the message: 9:02 to
            // 9:04 gives a single error on StartDate.
            var timeHasError = false;
            if (StartDate.HasValue)
            {
                if (StartDate.Value.Minute % 5 != 0)
                {
                    ValidationErrors.Add(new PropertyValidationError("Can only schedule in 5 minute increments.", nameof(StartDate)));
                    timeHasError = true;
                }
            }

            if(EndDate.HasValue)
            {
                if ((EndDate.Value.Minute % 5 != 0) && !timeHasError)
                {
                    ValidationErrors.Add(new PropertyValidationError("Can only schedule in 5 minute increments.", nameof(EndDate)));
                }
            }
            // At least one division access id is required.
            if(DivisionAccessIds.Count == 0)
            {
                ValidationErrors.Add(new BaseValidationError("You must select at least one Provider or Other Resource."));
            }
            return ValidationErrors.Count == 0;
        }

        /// <summary>
        /// Always throws DravivelException. PatientApptModelMapper.MapToEntity does the mapping and
        /// copies StartDate and Length separately from the bulk copy.
        /// </summary>
        protected override void InternalMapToEntity(PatientApptBLL entity)
        {
            throw new DravivelException("Use PatientApptModelMapper");
        }

        /// <summary>
        /// A model fits an entity only when both the patient id and the series id match.
        /// </summary>
        protected override bool InternalValidateAgainstEntity(PatientApptBLL entity)
        {
            return PatientId == entity.PatientId && AppointmentSeriesId == ((AppointmentBLL) entity).AppointmentSeriesId;
        }

        [PropertyDescription(Label = "Scheduling Result")]
        public SchedulingResult? SchedulingResult { get; set; }
        
        [PropertyDescription(Label = "Schedule Exceptions Hash")]
        public int ScheduleExceptionsHash { get; set; }

        /// <summary>The version of the appointment the client read, checked before a change is saved.</summary>
        [PropertyDescription(Label = "Row Version")]
        public string RowVersion { get; set; }

        [PropertyDescription(Label = "Recurrence Pattern")]
        [TypeScriptCodeGenReference("RecurrencePatternModel", "")]
        public RecurrencePattern RecurrencePattern { get; set; }
        
        [PropertyDescription(Label = "Modify Rest of Series")]
        public bool AffectsRestOfSeries { get; set; }

        [PropertyDescription(Label = "Change Source", Required = true)]
        public AppointmentChangeSource? ChangeSource { get; set; }

        /// <summary>
        /// Read-only: the value comes from the entity constructor and is masked on every read.
        /// </summary>
        [PropertyDescription(Label = "Phone 1")]
        public string PrimaryPhoneNumber => CheckRestricted(primaryPhoneNumber);

        [PropertyDescription(Label = "Inst. ID")]
        public string Institutionid => CheckRestricted(institutionid);

        [PropertyDescription(Label = "Patient Is Restricted and Access Denied", Description = "True if the patient is restricted and the current user does NOT have access")]
        public bool PatientRestrictedAndAccessDenied { get; set; }


        /// <summary>
        /// The setter stores the value unmasked, but the getter masks it; a denied user therefore
        /// reads "Restricted" even right after setting a value.
        /// </summary>
        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.PhoneNumber, Label = "Call Back Number", Hint = "Phone number if patient needs to be called back.", Required = false, Scale = 0)]
        public override string CallBackNumber
        {
            get { return CheckRestricted(base.CallBackNumber); }
            set { base.CallBackNumber = value; }
        }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Xhtml, Label = "Note", Hint = "General Note related to an Appointment.", Required = false, Scale = 0)]
        public override string Note
        {
            get { return CheckRestricted(base.Note); }
            set { base.Note = value; }
        }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Xhtml, Label = "Whiteboard Note", Hint = "A note for Appointments displayed on the Whiteboard.", Required = false, Scale = 0)]
        public override string WhiteboardNote
        {
            get { return CheckRestricted(base.WhiteboardNote); }
            set { base.WhiteboardNote = value; }
        }

        /// <summary>
        /// Returns the literal "Restricted" for any input, null included, when access is denied;
        /// otherwise it returns the value unchanged.
        /// </summary>
        private string CheckRestricted(string value)
        {
            return PatientRestrictedAndAccessDenied ? "Restricted" : value;
        }
    }

    /// <summary>
    /// Series model for group appointments; it adds entity mapping and an id match to its base.
    /// </summary>
    [TypeScriptCodeGen]
    public class GroupAppointmentSeriesModel : GroupAppointmentSeriesModelBase
    {
        public GroupAppointmentSeriesModel()
        {
        }

        public GroupAppointmentSeriesModel(GroupAppointmentSeriesBLL entity) : base(entity)
        {
        }

        protected override void InternalMapToEntity(GroupAppointmentSeriesBLL entity)
        {
            // Uses MapDirection.FromModel, where the other models here use FromModelToEntity.
            Mapper.MapAll(this, entity, MapDirection.FromModel);
        }

        protected override bool InternalValidateAgainstEntity(GroupAppointmentSeriesBLL entity)
        {
            // A model fits an entity only when the series ids are equal.
            return AppointmentSeriesId == entity.AppointmentSeriesId;
        }
    }

    [TypeScriptCodeGen]
    public class AppointmentFinderSearchModel : ModelBase
    {
        /// <summary>
        /// Default is decided by comparing strings: savedSearch.Id.ToString() against defaultId,
        /// which the collection model builds the same way.
        /// </summary>
        public AppointmentFinderSearchModel(AppointmentFinderSearch savedSearch, string defaultId)
        {
            Name = savedSearch.Name;
            Id = savedSearch.Id.ToString();
            Default = Id == defaultId;

            // Args that are null or of another type leave the filters unset: null dates and types,
            // and an empty DivisionIds.
            var appointmentFinderSearchArgs = savedSearch.Args as AppointmentFinderSearchArgs;
            if (appointmentFinderSearchArgs == null)
            {
                return;
            }
             
            DynamicSearchUsersType = appointmentFinderSearchArgs.DynamicSearchUsersType;
            DynamicSearchDate = appointmentFinderSearchArgs.DynamicSearchDate;
            StartDateFrom = appointmentFinderSearchArgs.StartDateFrom;
            StartDateTo = appointmentFinderSearchArgs.StartDateTo;
            // AddRange appends to the list created by the initializer.
            DivisionIds.AddRange(appointmentFinderSearchArgs.DivisionIds);
        }

        [PropertyDescription(Label = "Name")]
        public string Name { get; set; }

        [PropertyDescription(Label = "Id")]
        public string Id { get; set; }

        [PropertyDescription(Label = "Default")]
        public bool Default { get; set; }

        [PropertyDescription(Label = "Whose")]
        public DynamicUsersType? DynamicSearchUsersType { get; set; }

        [PropertyDescription(Label = "Date")]
        public DynamicDate? DynamicSearchDate { get; set; }

        [PropertyDescription(Label = "Date From")]
        public DateTime? StartDateFrom { get; set; }

        [PropertyDescription(Label = "Date To")]
        public DateTime? StartDateTo { get; set; }

        [PropertyDescription(Label = "Page")]
        public List<int> DivisionIds { get; set; } = new List<int>();
    }

    [TypeScriptCodeGen]
    public class AppointmentFinderSearchCollectionModel : ModelBase
    {
        private readonly AppointmentFinderSearchCollection searchCollection;
        private readonly string defaultId;

        /// <summary>
        /// The saved searches are loaded and the default id fixed once, here; later reads of
        /// Searches use this snapshot.
        /// </summary>
        public AppointmentFinderSearchCollectionModel(DravivelUserBLL user, IPrefMgr prefMgr,
            AppointmentFinderSearchCollectionLoader loader)
        {
            searchCollection = AppointmentFinderSearchCollection.GetAllSavedSearches(prefMgr, user, loader);
            defaultId = searchCollection.DefaultSearch.Id.ToString();
        }

        [PropertyDescription(Label = "Saved Searches")]
        [TypeScriptCodeGenReference("AppointmentFinderSearch", "./appointment/appointmentFinderSearch")]
        public List<AppointmentFinderSearchModel> Searches
        {
            // Each read builds new models, so two reads return separate lists with equal content.
            get { return searchCollection.Select(s => new AppointmentFinderSearchModel(s, defaultId)).ToList(); }
        }
    }
}
