/*
 * Models one association record between a user and a client as an EntityModelBase, with two keys,
 * an active flag, a status id, a note, create/update/delete audit stamps and a RowVersion string.
 * Every setter backed by a field skips the assignment when the new value equals the stored one.
 * Otherwise it stores the value and passes the new value and the property name to
 * OnPropertyChanged. Validation is declared through DataAnnotations: DravivelUserId, PatientId and
 * Active carry Required, and the three audit user names carry MaxLength(60).
 */
#region using statments

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.Shared;


#endregion


namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Association between a user and a client, with audit fields; UniqueNumber maps the generic
    /// entity key onto DravivelUserPatientId.
    /// </summary>
    public class DravivelUserPatientModelBase : EntityModelBase
    {
        #region Fields



        /// <summary>
        /// null until set; this field is also the only storage behind UniqueNumber.
        /// </summary>
        private int? _dravivelUserPatientId;
        private int? _dravivelUserId;
        private int? _patientId;
        /// <summary>
        /// Kept as bool?, so null is possible and the Required attribute on Active can reject it.
        /// ClientListViewModelBase holds Active as a plain bool.
        /// </summary>
        private bool? _active;
        /// <summary>
        /// Numeric status key; ClientListViewModelBase carries the status as text instead.
        /// </summary>
        private int? _clientStatusId;
        private string _note;
        /// <summary>
        /// Audit stamps: the three user-name properties are bounded by MaxLength(60), and the dates
        /// carry no limit.
        /// </summary>
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;

        /// <summary>
        /// Backing field for the RowVersion override; kept as a string and compared by content in
        /// the setter.
        /// </summary>
        private string _rowVersion;


        #endregion


        #region Properties



        #region DravivelUserPatientId

        /// <summary>
        /// Not marked Required, unlike DravivelUserId and PatientId, so validation passes while the
        /// key is still null.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Dravivel User Patient ID",
            Description = "",
            Hint = "The unique number of the Dravivel User  Patient record.",
            ParentTable = ""
            )]
        [DisplayName("Dravivel User Patient ID")]
        public virtual int? DravivelUserPatientId
        {
            get { return _dravivelUserPatientId; }
            set
            {
                // Lifted comparison: null to null returns early, and 7 to null stores null and
                // notifies. Assignments through UniqueNumber also pass through this check.
                if (value == _dravivelUserPatientId) return;
                _dravivelUserPatientId = value;
                OnPropertyChanged(value, "DravivelUserPatientId");
            }
        }

        #endregion


        #region DravivelUserId

        /// <summary>
        /// RequiredAttribute fails validation when the value is null, which reports the error
        /// message given below. Any int, including 0, passes.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Dravivel User ID",
            Description = "",
            Hint = "The Dravivel User the Client is associated with.",
            ParentTable = ""
            )]
        [DisplayName("Dravivel User ID")]
        [Required(ErrorMessage = "Dravivel User ID is required")]
        public virtual int? DravivelUserId
        {
            get { return _dravivelUserId; }
            set
            {
                if (value == _dravivelUserId) return;
                _dravivelUserId = value;
                OnPropertyChanged(value, "DravivelUserId");
            }
        }

        #endregion


        #region PatientId

        /// <summary>
        /// Same rule as DravivelUserId: null fails Required, and 0 or any other int passes.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Patient ID",
            Description = "",
            Hint = "The Client that is being associated with a Dravivel User.",
            ParentTable = ""
            )]
        [DisplayName("Patient ID")]
        [Required(ErrorMessage = "Patient ID is required")]
        public virtual int? PatientId
        {
            get { return _patientId; }
            set
            {
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value, "PatientId");
            }
        }

        #endregion


        #region Active

        /// <summary>
        /// Required on bool?: null fails, while both true and false pass, so false is an accepted
        /// explicit value.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Active",
            Description = "",
            Hint = "Indicates if the Client and Dravivel User association is Active.",
            ParentTable = ""
            )]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get { return _active; }
            set
            {
                // null and false are unequal, so moving from null to false stores false and
                // notifies.
                if (value == _active) return;
                _active = value;
                OnPropertyChanged(value, "Active");
            }
        }

        #endregion


        #region ClientStatusId

        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Client Status ID",
            Description = "",
            Hint = "The Client Status related to the association between Client and the Dravivel User.",
            ParentTable = ""
            )]
        [DisplayName("Client Status ID")]
        public virtual int? ClientStatusId
        {
            get { return _clientStatusId; }
            set
            {
                if (value == _clientStatusId) return;
                _clientStatusId = value;
                OnPropertyChanged(value, "ClientStatusId");
            }
        }

        #endregion


        #region Property Note

        /// <summary>
        /// No DataAnnotations MaxLength attribute is applied to Note, so validation puts no length
        /// limit on it.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Note",
            Description = "",
            Hint = "A general Note related to the Dravivel User Client association.",
            ParentTable = ""
            )]
        [DisplayName("Note")]
        public virtual string Note
        {
            get { return _note; }
            set
            {
                if (value == _note) return;
                _note = value;
                OnPropertyChanged(value, "Note");
            }
        }

        #endregion


        #region CreateUser

        /// <summary>
        /// The PropertyDescription MaxLength of 60 matches the MaxLength(60) attribute below. That
        /// attribute passes null and fails a 61-character name.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create User",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if (value == _createUser) return;
                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }

        #endregion


        #region CreateDate

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create Date",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

        #endregion


        #region UpdateUser

        /// <summary>
        /// Same 60-character rule as CreateUser, enforced by its own MaxLength attribute.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update User",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (value == _updateUser) return;
                _updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
            }
        }

        #endregion


        #region UpdateDate

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update Date",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (value == _updateDate) return;
                _updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
            }
        }

        #endregion


        #region DeleteUser

        /// <summary>
        /// Same 60-character rule as CreateUser and UpdateUser.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete User",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (value == _deleteUser) return;
                _deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
            }
        }

        #endregion


        #region DeleteDate

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete Date",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if (value == _deleteDate) return;
                _deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
            }
        }

        #endregion


        #region RowVersion

        /// <summary>
        /// Overrides the RowVersion declared on EntityModelBase and keeps the value in this class's
        /// _rowVersion field.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "RowVersion",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Content comparison: assigning the same version string again is skipped.
                if (value == _rowVersion) return;
                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

        #endregion





        /// <summary>
        /// Reads and writes pass through DravivelUserPatientId, so setting either one raises the
        /// change event under the name "DravivelUserPatientId" only.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.DravivelUserPatientId;
            }
            set
            {
                // Writing through the property rather than the field keeps the equality check, so
                // an unchanged key is still skipped.
                this.DravivelUserPatientId = value;
            }
        }

        #endregion

        #region FriendlyName

        /// <summary>
        /// Static, so it is read from the type rather than an instance, and a subclass can only
        /// hide it, not override it.
        /// </summary>
        public static string FriendlyName
        {
            get { return "Dravivel User Patient"; }
        }

        #endregion

        #region EntityName

        /// <summary>
        /// The same words as FriendlyName with the spaces removed; also static and fixed.
        /// </summary>
        public static string EntityName
        {
            get { return "DravivelUserPatient"; }
        }

        #endregion
    }
}
