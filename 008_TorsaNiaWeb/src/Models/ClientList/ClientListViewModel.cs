/*
 * Presents one row of a client list, marked for TypeScript code generation. The row holds the
 * client's names, contact details, the status of the client's association with a user, appointment
 * dates and counts, diagnoses, and access flags. The entity constructor fills these properties
 * from a ClientListView through the shared mapper, except Description and CanAccess, which keep
 * their defaults until they are set elsewhere. DisplayName has no setter and is computed from
 * FirstName and LastName each time it is read.
 */
using SelveMex.Common.BLL.ClientList;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.ClientList
{
    [TypeScriptCodeGen]
    public class ClientListViewModel : ModelBase
    {
        public ClientListViewModel()
        { }

        public ClientListViewModel(ClientListView finderView)
        {
            // The excluded properties are named by string, so these names must match the property
            // names exactly for the exclusion to apply. After this call Description is null and
            // CanAccess is false.
            Mapper.MapAllExcept(this, finderView, MapDirection.FromEntity, new List<string>() { "Description", "CanAccess" });
        }

        /// <summary>
        /// Description is left out of the mapping, so it has to be assigned after construction.
        /// </summary>
        [PropertyDescription(Label = "Description")]
        public string Description { get; set; }

        [PropertyDescription(Label = "Dravivel User Patient Id")]
        public int? DravivelUserPatientId { get; set; }

        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Dravivel User Id")]
        public int? DravivelUserId { get; set; }

        [PropertyDescription(Label = "Last Name")]
        public string LastName { get; set; }

        [PropertyDescription(Label = "First Name")]
        public string FirstName { get; set; }

        /// <summary>
        /// Has no setter, so nothing is stored here. StringHelper.GetDisplayName builds the value
        /// from the current FirstName and LastName on every read.
        /// </summary>
        [PropertyDescription(Label = "Name", Hint = "The Name of the Client")]
        public string DisplayName { get { return StringHelper.GetDisplayName(FirstName, LastName); } }

        [PropertyDescription(Label = "AKA", Hint = "The Client's AKA")]
        public string Aka { get; set; }

        [PropertyDescription(Label = "EMail", Hint = "The Client's Email Address")]
        public string EMail { get; set; }

        /// <summary>
        /// Unlike the dates and counts, this is not nullable, so when no value is assigned it reads
        /// as false.
        /// </summary>
        [PropertyDescription(Label = "Active", Hint = " Indicates if the Client and Dravivel User association is Active.")]
        public bool Active { get; set; }

        [PropertyDescription(Label = "Status", Hint = "The Client Status related to the association between Client and the Dravivel User.")]
        public string Status { get; set; }

        /// <summary>
        /// Nullable, so a row that has no next appointment can carry null instead of a default
        /// date.
        /// </summary>
        [PropertyDescription(Label = "Next Appt.", Hint = "The Next Appointment Date for the Client with the Provider selected.")]
        public DateTime? NextAppt { get; set; }

        [PropertyDescription(Label = "Next Appt. Type", Hint = "The Type of Appointment for the Next Appointment.")]
        public string NextApptType { get; set; }

        [PropertyDescription(Label = "Prev. Appt.", Hint = "The last active Appointment Date for the Client with the Provider selected.")]
        public DateTime? PrevAppt { get; set; }

        [PropertyDescription(Label = "Prev. Appt. Type", Hint = "The Type of Appointment for the Previous Appointment.")]
        public string PrevApptType { get; set; }

        [PropertyDescription(Label = "Next Group Appt.", Hint = "The next Appointment for the Client with the selected Group.")]
        public DateTime? NextGroupAppt { get; set; }

        [PropertyDescription(Label = "Note", Hint = "A general Note related to the Dravivel User Client association.")]
        public string Note { get; set; }

        [PropertyDescription(Label = "Active Groups", Hint = "The Groups that the Patient is Active with.")]
        public string ActiveGroups { get; set; }

        /// <summary>
        /// The counts are nullable, so a count that is absent stays distinct from a count of zero.
        /// </summary>
        [PropertyDescription(Label = "Times Seen", Hint = "The number of times the Client was seen by the Provider selected for the current Academic Year.")]
        public int? TimesSeen { get; set; }

        [PropertyDescription(Label = "Times Seen Overall", Hint = "The number of times the Client was seen by the all Providers in Counseling Divisions for the current Academic Year.")]
        public int? TimesSeenOverall { get; set; }

        [PropertyDescription(Label = "Diagnoses", Hint = "The Diagnoses associated with all Counseling Encounters.")]
        public string Diags { get; set; }

        [PropertyDescription(Label = "Create Date", Hint = "Date the user was created")]
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// A plain bool, so it defaults to false when the mapper supplies no value.
        /// </summary>
        [PropertyDescription(Label = "Restricted")]
        public bool PatientRestricted { get; set; }

        /// <summary>
        /// Excluded from the mapping in the entity constructor, so it stays false until it is set
        /// after construction.
        /// </summary>
        [PropertyDescription(Label = "Can Access Client")]
        public bool CanAccess { get; set; }
    }
}
