/*
 * Holds one E-Claim Setup record: an ID, a name, a script, a provider grouping enum and the
 * create, update and delete audit pairs, each in a nullable field behind a virtual property. Every
 * setter returns early on an equal value; otherwise it stores the new value and then passes it to
 * the inherited OnPropertyChanged. DataAnnotations attributes make Name, Script and
 * ProviderGrouping required and limit the length of Name and the three user names, while
 * PropertyDescription attributes hold labels and hints. UniqueNumber forwards the inherited
 * identifier to EclaimSetupId, and RowVersion overrides the base member with a local field.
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
    #region EClaimSetupModelBase
    /// <summary>
    /// The base model of the E-Claim Setup.
    ///
    /// May this file never be edited.
    /// </summary>
    public class EClaimSetupModelBase : EntityModelBase
    {
        #region fields

        /// <summary>
        /// Every field starts as null; the nullable ID, enum and dates let an unset value stay
        /// distinct from 0, the enum's zero member or DateTime.MinValue.
        /// </summary>
        private int? _eclaimSetupId;
        private string _name;
        private string _script;
        private EClaimProviderGrouping? _providerGrouping;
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
        /// The ID has neither Required nor MaxLength, so DataAnnotations validation passes null or
        /// any integer; the PropertyDescription values are not checked in this class.
        /// </summary>
        [PropertyDescription(Required = false,
                            MaxLength = 9,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "EClaim Setup ID",
                            Description = "",
                            Hint = "The unique number of the E-Claim Setup.",
                            ParentTable = ""
                            )]
        [DisplayName("EClaim Setup ID")]
        public virtual int? EclaimSetupId
        {
            get { return _eclaimSetupId; }
            set
            {
                // The lifted nullable == returns early for null to null or for the same number;
                // null to 2 or 2 to 6 is stored and notified.
                if (value == _eclaimSetupId) { return; }
                _eclaimSetupId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required rejects a null, empty or whitespace-only name, since empty strings are
        /// disallowed by default; MaxLength(40) rejects 41 characters and passes 40. A null name
        /// passes MaxLength and is caught only by Required.
        /// </summary>
        [PropertyDescription(Required = true,
                            MaxLength = 40,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Name",
                            Description = "",
                            Hint = "The name of the E-Claim Setup.",
                            ParentTable = ""
                            )]
        [DisplayName("Name")]
        [MaxLength(40, ErrorMessage = "Name exceeds maximum length of 40")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // String == is an ordinal comparison of content, so the same text from another
                // instance is not a change, but a change of case is.
                if (value == _name) { return; }
                _name = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The script has no DataAnnotations MaxLength, so validation puts no cap on its length;
        /// Required fails it only when it is null, empty or whitespace-only.
        /// </summary>
        [PropertyDescription(Required = true,
                            MaxLength = -1,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Script",
                            Description = "",
                            Hint = "The Scipt associated with the E-Claim Setup.",
                            ParentTable = ""
                            )]
        [DisplayName("Script")]
        [Required(ErrorMessage = "Script is required")]
        public virtual string Script
        {
            get { return _script; }
            set
            {
                if (value == _script) { return; }
                _script = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required on the nullable enum rejects only null; any enum value passes, including an
        /// integer cast to EClaimProviderGrouping that names no member, because Required does not
        /// check enum ranges.
        /// </summary>
        [PropertyDescription(Required = true,
                            MaxLength = 9,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Provider Grouping",
                            Description = "",
                            Hint = "The Provider Grouping Logic.",
                            ParentTable = ""
                            )]
        [DisplayName("Provider Grouping")]
        [Required(ErrorMessage = "Provider Grouping is required")]
        public virtual EClaimProviderGrouping? ProviderGrouping
        {
            get { return _providerGrouping; }
            set
            {
                // Lifted enum == compares underlying values, so reassigning the same member
                // returns early, while null to a member or one member to a different-valued one is
                // stored and notified.
                if (value == _providerGrouping) { return; }
                _providerGrouping = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The three user fields are not Required, so null passes; MaxLength(60) fails a
        /// 61-character value.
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
        /// No validation attributes sit on the date fields, so null or any DateTime is accepted.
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
                // DateTime == compares ticks and ignores Kind, so the same instant with a
                // different Kind counts as no change and the stored Kind is kept.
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
        /// Overrides the base RowVersion with a local string field behind the same guard, so code
        /// typed as EntityModelBase reads and writes this value.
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
        /// Forwards reads and writes to EclaimSetupId, so both names share one field; setting
        /// UniqueNumber to 5 when the ID is already 5 stops at the ID setter's guard and raises
        /// nothing.
        /// </summary>
        public override int? UniqueNumber { get => EclaimSetupId; set => EclaimSetupId = value; }

        /// <summary>
        /// These labels are static, so a call binds at compile time to the named class; a derived
        /// model can only hide them with new, not override them.
        /// </summary>
        public static string FriendlyName { get { return "E-Claim Setup" ; } }
        public static string EntityName { get { return "EClaimSetup" ; } }
        #endregion
    }
    #endregion
}
