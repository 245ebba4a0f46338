/*
 * Holds one Dental Claim Setup record in nullable backing fields, each behind a virtual property
 * whose setter returns early on an equal value and otherwise stores the value and then passes it
 * to the inherited OnPropertyChanged. DataAnnotations attributes make Name and DentalClaimContents
 * required and cap Name and the three user names by length; PropertyDescription attributes add
 * labels, hints and other values that this class does not check itself. UniqueNumber and
 * RowVersion override EntityModelBase members, so base-typed code reaches the ID and row version
 * held here. The static FriendlyName and EntityName return fixed labels without an instance.
 */
using System;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Concurrent;
using System.Linq.Expressions;

namespace TorsaNia.UI.Code.Data
{
    #region DentalClaimSetupModelBase
    /// <summary>
    /// The base model of the Dental Claim Setup.
    ///
    /// May this file never be edited.
    /// </summary>
    public class DentalClaimSetupModelBase : EntityModelBase
    {
        #region fields

        /// <summary>
        /// Fields start as null, so an ID or date that was never assigned reads as null rather than
        /// 0 or DateTime.MinValue.
        /// </summary>
        private int? _dentalClaimSetupId;
        private string _name;
        private string _dentalClaimContents;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

        #endregion
        #region properties

        /// <summary>
        /// Validation has no Required or MaxLength attribute to apply to the ID, so null or any
        /// integer passes; the PropertyDescription values are not enforced in this class.
        /// </summary>
        [PropertyDescription(Required = false,
                            MaxLength = 9,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Dental Claim Setup ID",
                            Description = "",
                            Hint = "The unique number of the Dental Claim Setup record.",
                            ParentTable = ""
                            )]
        [DisplayName("Dental Claim Setup ID")]
        public virtual int? DentalClaimSetupId
        {
            get { return _dentalClaimSetupId; }
            set
            {
                // With lifted nullable ==, null to null and 4 to 4 return early, while null to 4
                // or 4 to 9 is stored and notified.
                if (value == _dentalClaimSetupId) { return; }
                _dentalClaimSetupId = value;
                // The field is updated before the call, so any handler that reads
                // DentalClaimSetupId during the notification already sees the new value.
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required, which by default disallows empty strings, rejects a null, empty or
        /// whitespace-only name; MaxLength(80) rejects 81 characters and passes 80. A null name
        /// passes MaxLength and fails only on Required.
        /// </summary>
        [PropertyDescription(Required = true,
                            MaxLength = 80,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Name",
                            Description = "",
                            Hint = "The name of the Dental Claim Setup.",
                            ParentTable = ""
                            )]
        [DisplayName("Name")]
        [MaxLength(80, ErrorMessage = "Name exceeds maximum length of 80")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // String == compares characters ordinally, so an equal string from another
                // instance changes nothing, while a change of case is a real change.
                if (value == _name) { return; }
                _name = value;
                OnPropertyChanged(value);
            }
        }

		/// <summary>
		/// The contents have no DataAnnotations MaxLength, so validation sets no upper bound on
		/// their length; Required alone fails null, empty or whitespace-only contents.
		/// </summary>
		[PropertyDescription(Required = true,
                            MaxLength = -1,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Dental Claim Contents",
                            Description = "",
                            Hint = "The contents of the Dental Claim Setup.",
                            ParentTable = ""
                            )]
        [DisplayName("Dental Claim Contents")]
        [Required(ErrorMessage = "Dental Claim Contents is required")]
        public virtual string DentalClaimContents
        {
            get { return _dentalClaimContents; }
            set
            {
                if (value == _dentalClaimContents) { return; }
                _dentalClaimContents = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// All three user fields are optional, so null passes; MaxLength(60) fails a value of 61
        /// characters.
        /// </summary>
        [PropertyDescription(Required = false,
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
                if (value == _createUser) { return; }
                _createUser = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The date fields carry no validation attributes, so null or any DateTime passes.
        /// </summary>
        [PropertyDescription(Required = false,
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
                // DateTime == compares ticks and ignores Kind, so reassigning the same instant
                // with a different Kind is skipped and the old Kind stays.
                if (value == _createDate) { return; }
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false,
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
                if (value == _updateUser) { return; }
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false,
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
                if (value == _updateDate) { return; }
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false,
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
                if (value == _deleteUser) { return; }
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false,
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
                if (value == _deleteDate) { return; }
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Replaces the base RowVersion with a local string field guarded in the same way, so a
        /// caller using an EntityModelBase reference works with this value.
        /// </summary>
        [PropertyDescription(Required = false,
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
                if (value == _rowVersion) { return; }
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Shares one field with DentalClaimSetupId in both directions, and a set through
        /// UniqueNumber still runs the ID setter's guard, so assigning 8 when the ID is already 8
        /// raises nothing.
        /// </summary>
        public override int? UniqueNumber { get => DentalClaimSetupId; set => DentalClaimSetupId = value; }

        /// <summary>
        /// These labels are static, so they are resolved at compile time from the class named in
        /// the call; a subclass can hide them but not override them.
        /// </summary>
        public static string FriendlyName { get { return "Dental Claim Setup" ; } }
        public static string EntityName { get { return "DentalClaimSetup" ; } }
        

        #endregion
    }
    #endregion
}
