/*
 * Flat row model for a patient-sport finder result: patient and sport ids, names, the restricted
 * flag, active state, note, practice and game status, creation info and institution id. Unlike the
 * alert finder model, it has no base class and no Mapper call. Its single constructor copies all
 * seventeen properties from a PatientSportFinderView by hand. Adding a property therefore needs a
 * matching assignment there, or the new property stays at its default. There is no parameterless
 * constructor, so every instance needs a view argument.
 */
namespace TorsaNia.Web.Models.Patient
{
    using System;

    using SelveMex.Common.BLL.Patient;
    using SelveMex.Common.BLL.RestrictedAccess;
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Enums;

    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class PatientSportFinderViewModel
    {
        /// <summary>
        /// A null from throws NullReferenceException at the first assignment, before any property
        /// is set. Each assignment is independent, so their order, which differs from the
        /// declaration order, does not matter.
        /// </summary>
        public PatientSportFinderViewModel(PatientSportFinderView from)
        {
            this.PatientSportId = from.PatientSportId;
            this.PatientRestricted = from.PatientRestricted;
            this.PatientId = from.PatientId;
            this.SportId = from.SportId;
            this.Active = from.Active;
            this.FirstName = from.FirstName;
            this.LastName = from.LastName;
            this.DisplayName = from.DisplayName;
            this.Note = from.Note;
            this.SportName = from.SportName;
            // CreateUser and CreateDate come straight from the view; nothing here stamps them with
            // the current user or time.
            this.CreateUser = from.CreateUser;
            this.CreateDate = from.CreateDate;
            this.PracticeStatus = from.PracticeStatus;
            this.GameStatusId = from.GameStatusId;
            this.PracticeStatusId = from.PracticeStatusId;
            this.GameStatus = from.GameStatus;
            this.InstitutionId = from.InstitutionId;
        }

        /// <summary>
        /// Each attribute pairs its property with a column-style FieldName and Reportable = true.
        /// Required on a nullable int is not enforced in this class, and the constructor copies
        /// null as is.
        /// </summary>
        [PropertyDescription(
            MaxLength = 9,
            Scale = 0,
            Required = true,
            FieldName = "PATIENT_SPORT_ID",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "Patient Sport ID",
            Description = "Unique Number for the Patient Sport.",
            Hint = "Unique Number for the Patient Sport.")]
        public int? PatientSportId { get; set; }

        /// <summary>
        /// PatientRestricted is a plain bool and the only property here without a
        /// PropertyDescription, so it carries none of the label or field metadata the others have.
        /// </summary>
        public bool PatientRestricted { get; set; }

        [PropertyDescription(
            MaxLength = 9,
            Scale = 0,
            Required = true,
            FieldName = "PATIENT_ID",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "Patient ID",
            Description = "DraviVel unique number for the Patient.",
            Hint = "DraviVel unique number for the Patient.")]
        public int? PatientId { get; set; }

        [PropertyDescription(
            MaxLength = 9,
            Scale = 0,
            Required = true,
            FieldName = "SPORT_ID",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "Sport ID",
            Description = "DraviVel unique number for the Sport.",
            Hint = "DraviVel unique number for the Sport.")]
        public int? SportId { get; set; }

        /// <summary>
        /// Active is a nullable bool, so three states pass through from the view: true, false or
        /// null.
        /// </summary>
        [PropertyDescription(
            MaxLength = 9,
            Scale = 0,
            Required = true,
            FieldName = "ACTIVE",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "Active",
            Description = "Indicates if the Patient is still actively participating in the Sport.",
            Hint = "Indicates if the Athlete is actively participating in the Sport.")]
        public bool? Active { get; set; }

        /// <summary>
        /// FirstName, LastName, Note, SportName and the other text members use MaxLength -1, unlike
        /// the id members set to 9.
        /// </summary>
        [PropertyDescription(
            MaxLength = -1,
            FieldName = "FIRST_NAME",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "First Name",
            Description = "First Name.",
            Hint = "First Name.")]
        public string FirstName { get; set; }

        [PropertyDescription(
            MaxLength = -1,
            FieldName = "LAST_NAME",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "Last Name",
            Description = "Last Name.",
            Hint = "Last Name.")]
        public string LastName { get; set; }

        /// <summary>
        /// DisplayName carries only a Hint, with no Label or FieldName. It is copied directly from
        /// the view rather than built from FirstName and LastName.
        /// </summary>
        [PropertyDescription(Hint = "Display Name")]
        public string DisplayName { get; set; }

        [PropertyDescription(
            MaxLength = -1,
            FieldName = "NOTE",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "Note",
            Description = "A general Note regarding the Patient Sport.",
            Hint = " A general note regarding the Sport.")]
        public string Note { get; set; }

        [PropertyDescription(
            MaxLength = -1,
            FieldName = "SPORT_NAME",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "Sport",
            Description = "Sport Name.",
            Hint = "The Sport that the Athlete is participating in.")]
        public string SportName { get; set; }

        [PropertyDescription(
            MaxLength = -1,
            FieldName = "CREATE_USER",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "Create User",
            Description = "Create User.",
            Hint = "The user who created the Patient Sport.")]
        public string CreateUser { get; set; }

        /// <summary>
        /// CreateDate is the only member here whose LogicalFieldType is DateTime; every other
        /// member that sets one uses None.
        /// </summary>
        [PropertyDescription(
            MaxLength = -1,
            FieldName = "CREATE_DATE",
            LogicalFieldType = LogicalFieldType.DateTime,
            Reportable = true,
            Label = "Create Date",
            Description = "Create Date.",
            Hint = "The Date the Patient Sport was created.")]
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// The status texts PracticeStatus and GameStatus and the ids PracticeStatusId and
        /// GameStatusId are copied separately from the view; this class does not relate them or
        /// check them against each other.
        /// </summary>
        [PropertyDescription(
            MaxLength = -1,
            FieldName = "PRACTICE_STATUS",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "Practice Status",
            Description = "The Practice Status for the Athlete.",
            Hint = "The Practice Status for the Athlete.")]
        public string PracticeStatus { get; set; }

        [PropertyDescription(
            MaxLength = 9,
            Scale = 0,
            Required = true,
            FieldName = "SPORT_ID",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "Sport ID",
            Description = "DraviVel unique number for the Game Status.",
            Hint = "DraviVel unique number for the Game Status.")]
        public int? GameStatusId { get; set; }

        [PropertyDescription(
            MaxLength = 9,
            Scale = 0,
            Required = true,
            FieldName = "SPORT_ID",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "Sport ID",
            Description = "DraviVel unique number for the Practice Status.",
            Hint = "DraviVel unique number for the Practice Status.")]
        public int? PracticeStatusId { get; set; }

        [PropertyDescription(
            MaxLength = -1,
            FieldName = "GAME_STATUS",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "Game Status",
            Description = "Game Status.",
            Hint = "The Game Status for the Athlete.")]
        public string GameStatus { get; set; }

        /// <summary>
        /// InstitutionId is a string here, as in PatientFinderSearchArgs, not an int like the other
        /// ids.
        /// </summary>
        [PropertyDescription(
            MaxLength = -1,
            FieldName = "INSTITUTIONID",
            LogicalFieldType = LogicalFieldType.None,
            Reportable = true,
            Label = "Institution ID",
            Description = "Institution ID.",
            Hint = "Institution ID.")]
        public string InstitutionId { get; set; }
    }
}
