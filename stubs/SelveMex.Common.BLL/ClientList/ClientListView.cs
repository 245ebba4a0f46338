// Stand-in for the framework's client list view (the CLIENT_LIST_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.ClientList
{
    [ClassDescription(TableName = "CLIENT_LIST_VIEW", KeyField = "DRAVIVEL_USER_PATIENT_ID", FriendlyName = "Client List View", DataAudited = false)]
    public partial class ClientListView : EntityBase
    {
        [PropertyDescription(FieldName = "DRAVIVEL_USER_PATIENT_ID", Label = "Dravivel User Patient Id")] public int? DravivelUserPatientId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID", Label = "Dravivel User Id")] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "LAST_NAME", Label = "Last Name")] public string LastName { get; set; }
        [PropertyDescription(FieldName = "FIRST_NAME", Label = "First Name")] public string FirstName { get; set; }
        [PropertyDescription(FieldName = "DISPLAY_NAME", Label = "Name")] public string DisplayName { get; set; }
        [PropertyDescription(FieldName = "AKA", Label = "AKA")] public string Aka { get; set; }
        [PropertyDescription(FieldName = "E_MAIL", Label = "EMail")] public string EMail { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "STATUS", Label = "Status")] public string Status { get; set; }
        [PropertyDescription(FieldName = "NEXT_APPT", Label = "Next Appt.")] public DateTime? NextAppt { get; set; }
        [PropertyDescription(FieldName = "NEXT_APPT_TYPE", Label = "Next Appt. Type")] public string NextApptType { get; set; }
        [PropertyDescription(FieldName = "PREV_APPT", Label = "Prev. Appt.")] public DateTime? PrevAppt { get; set; }
        [PropertyDescription(FieldName = "PREV_APPT_TYPE", Label = "Prev. Appt. Type")] public string PrevApptType { get; set; }
        [PropertyDescription(FieldName = "NEXT_GROUP_APPT", Label = "Next Group Appt.")] public DateTime? NextGroupAppt { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "ACTIVE_GROUPS", Label = "Active Groups")] public string ActiveGroups { get; set; }
        [PropertyDescription(FieldName = "TIMES_SEEN", Label = "Times Seen")] public int? TimesSeen { get; set; }
        [PropertyDescription(FieldName = "TIMES_SEEN_OVERALL", Label = "Times Seen Overall")] public int? TimesSeenOverall { get; set; }
        [PropertyDescription(FieldName = "DIAGS", Label = "Diagnoses")] public string Diags { get; set; }
        [PropertyDescription(FieldName = "PATIENT_RESTRICTED", Label = "Restricted")] public bool? PatientRestricted { get; set; }
        [PropertyDescription(FieldName = "CAN_ACCESS", Label = "Can Access Client")] public bool? CanAccess { get; set; }
    }
}

namespace SelveMex.Common.BLL.ClientList
{
    using System.Collections.Generic;
    using System.Linq;
    using SelveMex.Common.BLL.Patient;
    using SelveMex.Common.BLL.RestrictedAccess;

    public partial class ClientListView
    {
        /// <summary>CanAccess as ApplyRestrictedCheck set it; before that null, or with requireCheck false whether the patient is unrestricted.</summary>
        public bool? CheckRestricted(bool requireCheck) => CanAccess ?? (requireCheck ? (bool?)null : PatientRestricted != true);
    }

    public static class ClientListViewExtensions
    {
        /// <summary>Sets CanAccess of each row: whether the current user may open its patient.</summary>
        public static List<ClientListView> ApplyRestrictedCheck(this IEnumerable<ClientListView> rows, IRestrictedAccessCache cache)
        {
            List<ClientListView> list = rows.ToList();
            list.ForEach(r => r.CanAccess = cache.CurrentUserCanAccess2(r.PatientId));
            return list;
        }
    }

    /// <summary>Finds the clients of a user by ClientListViewArgs, by name.</summary>
    public class ClientListViewSvc
    {
        private readonly IEntityFinder finder;

        public ClientListViewSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public List<ClientListView> Search(ClientListViewArgs args)
        {
            var preds = new List<Predicate>();
            if (args.DravivelUserId.HasValue) preds.Add(new Predicate("DRAVIVEL_USER_ID", Operator.Equal, args.DravivelUserId));
            if (args.Active.HasValue) preds.Add(new Predicate("ACTIVE", Operator.Equal, args.Active.Value));
            if (args.ClientStatusId.HasValue) preds.Add(new Predicate("CLIENT_STATUS_ID", Operator.Equal, args.ClientStatusId));
            if (args.AlertTagId.HasValue || !string.IsNullOrEmpty(args.AlertText))
            {
                var alertPreds = new List<Predicate>();
                if (args.AlertTagId.HasValue) alertPreds.Add(new Predicate("PATIENT_ALERT_TAG_ID", Operator.Equal, args.AlertTagId));
                if (!string.IsNullOrEmpty(args.AlertText)) alertPreds.Add(new Predicate("ALERT", Operator.Like, "%" + args.AlertText + "%"));
                preds.Add(new Predicate("PATIENT_ID", Operator.In,
                    finder.Search<PatientAlertBLL>("", alertPreds.ToArray()).Select(a => a.PatientId).Distinct().ToList()));
            }
            if (args.AppointmentSeriesId.HasValue)
                preds.Add(new Predicate("PATIENT_ID", Operator.In,
                    finder.Search<Appointment.PatientSeriesBLL>("", new Predicate("APPOINTMENT_SERIES_ID", Operator.Equal, args.AppointmentSeriesId))
                        .Select(s => s.PatientId).Distinct().ToList()));
            return finder.Search<ClientListView>("LAST_NAME, FIRST_NAME", preds.ToArray());
        }
    }
}
