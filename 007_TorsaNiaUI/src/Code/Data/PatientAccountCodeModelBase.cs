/*
 * Holds one patient account code record as a change-notifying model derived from EntityModelBase.
 * Every property keeps a private backing field and has the same setter shape: compare with ==,
 * return if equal, otherwise store and then call OnPropertyChanged with the new value alone. Two
 * yes/no settings for charges and statements are stored here as nullable flags that validation
 * requires. Free-text statement text and notes have no DataAnnotations length limit. UniqueNumber
 * forwards to PatientAccountCodeId and RowVersion overrides a base member, so base-typed code can
 * reach both. Static FriendlyName and EntityName supply the display and entity names.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Represents the base Patient Account Code Entity Model (class) PatientAccountCode
    /// </summary>
    public class PatientAccountCodeModelBase : EntityModelBase
    {
        
        /// <summary>
        /// Backing field for the id. It has no [Required] and is null until assigned. The
        /// PropertyDescription MaxLength of 9 is metadata only, and DataAnnotations validation
        /// imposes no bound on the int.
        /// </summary>
        private int? _patientAccountCodeId;
        /// <summary>
        /// The Id for the account code of a patient.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Patient Account Code ID",
            Description = "",
            Hint = "The Patient Account Code.",
            ParentTable = "")]
        [DisplayName("Patient Account Code ID")]
        public virtual int? PatientAccountCodeId
        {
            get
            {
                return _patientAccountCodeId;
            }
            set
            {
                // Null equals null and equal numbers compare equal, so reassigning the current id
                // is a no-op with no notification.
                if (value == _patientAccountCodeId)
                {
                    return;
                }

                _patientAccountCodeId = value;
                // The field is set first, so handlers see the new value. Only the value is passed,
                // with no property name string.
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for Code, the one required text property. [Required] rejects null, empty
        /// and whitespace-only strings by default, and [MaxLength(5)] lets "ABCDE" through but
        /// fails "ABCDEF". The setter enforces neither and stores whatever it gets.
        /// </summary>
        private string _code;
        /// <summary>
        /// The account code associated with the patient.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 5,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Code",
            Description = "",
            Hint = "Patient Account Code associated with the patient.",
            ParentTable = "")]
        [DisplayName("Code")]
        [MaxLength(5, ErrorMessage = "Code exceeds maximum length of 5")]
        [Required(ErrorMessage = "Code is required")]
        public virtual string Code
        {
            get
            {
                return _code;
            }
            set
            {
                // The comparison is ordinal and case-sensitive, so "ab1" to "AB1" is a real change
                // and notifies.
                if (value == _code)
                {
                    return;
                }

                _code = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for StatementText. No [MaxLength] is attached, so DataAnnotations
        /// validation sets no length limit. The PropertyDescription MaxLength of -1 is only
        /// metadata for its readers. The value is optional and may be null.
        /// </summary>
        private string _statementText;
        /// <summary>
        /// PAC specific text that will print on Patient Statements for Patient with the associated PAC.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Statement Text",
            Description = "",
            Hint = "PAC specific text that will print on Patient Statements for Patient with the associated PAC.   ",
            ParentTable = "")]
        [DisplayName("Statement Text")]
        public virtual string StatementText
        {
            get
            {
                return _statementText;
            }
            set
            {
                if (value == _statementText)
                {
                    return;
                }

                _statementText = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for BursarCharges. [Required] on a bool? fails only on null, so a record
        /// must state true or false explicitly before it validates. This class only stores and
        /// notifies the flag and applies no charge rule itself.
        /// </summary>
        private bool? _bursarCharges;
        /// <summary>
        /// If Bursar Charges indicator for the associated PAC is false then charges for this user can not be sent to the Bursar when working with invoices or with the Auto Bursar process.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Bursar Charges?",
            Description = "",
            Hint = "If Bursar Charges indicator for the associated PAC is false then charges for this user can not be sent to the Bursar when working with invoices or with the Auto Bursar process. ",
            ParentTable = "")]
        [DisplayName("Bursar Charges?")]
        [Required(ErrorMessage = "Bursar Charges? is required")]
        public virtual bool? BursarCharges
        {
            get
            {
                return _bursarCharges;
            }
            set
            {
                // Lifted equality on bool? distinguishes null from false, so the first assignment
                // of false over an unset value does notify.
                if (value == _bursarCharges)
                {
                    return;
                }

                _bursarCharges = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for PrintStatements. It follows the same rule as BursarCharges: null fails
        /// [Required], while both true and false are valid. The statement-sending behaviour named
        /// in the summary is not applied by this setter.
        /// </summary>
        private bool? _printStatements;
        /// <summary>
        /// If Print Statements indicator for the associated PAC is false then Patient Statements will not be sent to any patients with this PAC (when sending statements in Batch or individually).
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Print Statements?",
            Description = "",
            Hint = "If Print Statements indicator for the associated PAC is false then Patient Statements will not be sent to any patients with this PAC (when sending statements in Batch or individually).",
            ParentTable = "")]
        [DisplayName("Print Statements?")]
        [Required(ErrorMessage = "Print Statements? is required")]
        public virtual bool? PrintStatements
        {
            get
            {
                return _printStatements;
            }
            set
            {
                if (value == _printStatements)
                {
                    return;
                }

                _printStatements = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for Note. It is optional with no DataAnnotations length limit, like
        /// StatementText. Empty strings and null are both accepted and count as different values,
        /// so switching between them notifies.
        /// </summary>
        private string _note;
        /// <summary>
        /// Informational note about the Patient Account Code.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Note",
            Description = "",
            Hint = "Informational note about PAC.",
            ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get
            {
                return _note;
            }
            set
            {
                if (value == _note)
                {
                    return;
                }

                _note = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for Active. It is required, so null fails validation and false is a valid
        /// answer.
        /// </summary>
        private bool? _active;
        /// <summary>
        /// Is the Patient Account Code still active.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Active",
            Description = "",
            Hint = "Indicates if the Patient Account Code is active.",
            ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get
            {
                return _active;
            }
            set
            {
                if (value == _active)
                {
                    return;
                }

                _active = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for CreateUser, the first of six optional audit and concurrency
        /// properties. The four user and date properties have no logic beyond the change check. The
        /// string users are capped at 60 characters by [MaxLength], and a 61-character name fails
        /// validation but is still stored.
        /// </summary>
        private string _createUser;
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create User",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return _createUser;
            }
            set
            {
                if (value == _createUser)
                {
                    return;
                }

                _createUser = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// DateTime equality compares ticks only. The same instant written again with a different
        /// Kind counts as unchanged, and the earlier Kind is kept.
        /// </summary>
        private DateTime? _createDate;
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Create Date",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                if (value == _createDate)
                {
                    return;
                }

                _createDate = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for UpdateUser. It has the same 60-character, optional rules as
        /// CreateUser.
        /// </summary>
        private string _updateUser;
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update User",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get
            {
                return _updateUser;
            }
            set
            {
                if (value == _updateUser)
                {
                    return;
                }

                _updateUser = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for UpdateDate. It uses the same tick-only comparison as CreateDate.
        /// </summary>
        private DateTime? _updateDate;
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Update Date",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                return _updateDate;
            }
            set
            {
                if (value == _updateDate)
                {
                    return;
                }

                _updateDate = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for DeleteUser. It is optional and capped at 60 characters.
        /// </summary>
        private string _deleteUser;
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete User",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get
            {
                return _deleteUser;
            }
            set
            {
                if (value == _deleteUser)
                {
                    return;
                }

                _deleteUser = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for DeleteDate. Null means none has been set. The setter does not touch
        /// Active or any other field.
        /// </summary>
        private DateTime? _deleteDate;
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Delete Date",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                return _deleteDate;
            }
            set
            {
                if (value == _deleteDate)
                {
                    return;
                }

                _deleteDate = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for RowVersion. The property overrides the base member, so base-typed
        /// callers use this field. It is held as a string with no length rule.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "RowVersion",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                if (value == _rowVersion)
                {
                    return;
                }

                _rowVersion = value;
                this.OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// UniqueNumber forwards both ways to PatientAccountCodeId, so writing it runs that
        /// setter's change check and notification.
        /// </summary>
        public override int? UniqueNumber { get { return this.PatientAccountCodeId; } set { this.PatientAccountCodeId = value; } }

        // Static Constants
        public static string FriendlyName { get { return "Patient Account Code"; } }
        /// <summary>
        /// EntityName has no spaces, while FriendlyName has spaces for display. Both are static, so
        /// they are read through the type name.
        /// </summary>
        public static string EntityName { get { return "PatientAccountCode"; } }
    }
}
