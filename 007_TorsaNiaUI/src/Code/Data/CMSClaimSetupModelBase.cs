/*
 * Holds one CMS Claim Setup record as a set of nullable backing fields, each exposed through a
 * virtual property. Each setter returns early when the incoming value equals the stored one;
 * otherwise it stores the value and then passes it to the inherited OnPropertyChanged. Attributes
 * on each property carry two layers of metadata: PropertyDescription values with labels and hints,
 * and DataAnnotations Required and MaxLength checks that a validator applies to Name,
 * ClaimContents and the three user fields. UniqueNumber and RowVersion override EntityModelBase
 * members, so code holding a base reference reaches the ID and row version stored here, while the
 * static FriendlyName and EntityName give fixed labels without an instance.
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
    #region CMSClaimSetupModelBase
    /// <summary>
    /// The base model of the CMS Claim Setup.
    ///
    /// May this file never be edited.
    /// </summary>
    public class CMSClaimSetupModelBase : EntityModelBase
    {
        #region fields

        /// <summary>
        /// Every field starts as null; the nullable value types let an unset ID or date stay
        /// distinct from 0 or DateTime.MinValue.
        /// </summary>
        private int? _cmsClaimSetupId;
        private string _name;
        private string _claimContents;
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
        /// The ID has no Required or MaxLength attribute, so DataAnnotations validation accepts
        /// null or any integer here; the PropertyDescription values are not checked by anything in
        /// this class.
        /// </summary>
        [PropertyDescription(Required = false,
                            MaxLength = 9,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "CMS Claim Setup ID",
                            Description = "",
                            Hint = "The unique number of the CMS Claim Setup record.",
                            ParentTable = ""
                            )]
        [DisplayName("CMS Claim Setup ID")]
        public virtual int? CmsClaimSetupId
        {
            get { return _cmsClaimSetupId; }
            set
            {
                // The lifted nullable == returns early for null to null and for 7 to 7; only a
                // real change, such as null to 7 or 7 to 8, reaches OnPropertyChanged.
                if (value == _cmsClaimSetupId) { return; }
                _cmsClaimSetupId = value;
                // The field is assigned before OnPropertyChanged runs, so anything that reads the
                // property back during the notification already sees the new value.
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required, whose default disallows empty strings, rejects a null, empty or
        /// whitespace-only name; MaxLength rejects 81 or more characters. A null name passes
        /// MaxLength and is caught only by Required.
        /// </summary>
        [PropertyDescription(Required = true,
                            MaxLength = 80,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Name",
                            Description = "",
                            Hint = "The name of the CMS Claim Setup.",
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
                // String == compares content ordinally, so assigning an equal string from another
                // instance does nothing, while a change from "abc" to "ABC" counts as a change.
                if (value == _name) { return; }
                _name = value;
                OnPropertyChanged(value);
            }
        }

		/// <summary>
		/// Unlike Name, the contents carry no DataAnnotations MaxLength, so validation puts no cap
		/// on their length; only Required applies, and it fails on null, empty or whitespace-only
		/// text.
		/// </summary>
		[PropertyDescription(Required = true,
                            MaxLength = -1,
                            Scale = 0,
                            LogicalFieldType = LogicalFieldType.None,
                            Label = "Contents",
                            Description = "",
                            Hint = "The contents of the CMS Claim Setup.",
                            ParentTable = ""
                            )]
        [DisplayName("Contents")]
        [Required(ErrorMessage = "Contents is required")]
        public virtual string ClaimContents
        {
            get { return _claimContents; }
            set
            {
                if (value == _claimContents) { return; }
                _claimContents = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The three user fields share one rule: null passes because none of them is Required, and
        /// a 61-character value fails MaxLength(60) while 60 characters pass.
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
        /// The date fields have no validation attributes, so any DateTime or null is accepted.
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
                // DateTime == compares ticks and ignores Kind, so assigning the same instant with
                // a different Kind is treated as no change, and the stored Kind is kept.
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
        /// Overrides the base RowVersion with a plain string field and the same early-return guard,
        /// so a caller holding an EntityModelBase reference reads and writes the value stored here.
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
        /// Forwards both ways to CmsClaimSetupId, so the two names share one field; a set through
        /// UniqueNumber still passes through the ID setter's guard, so setting 5 when the ID is
        /// already 5 raises nothing.
        /// </summary>
        public override int? UniqueNumber { get => CmsClaimSetupId; set => CmsClaimSetupId = value; }

        /// <summary>
        /// These labels are static, so they are bound at compile time to the class named in the
        /// call; a derived model can only hide them, not override them.
        /// </summary>
        public static string FriendlyName { get { return "CMS Claim Setup" ; } }
        public static string EntityName { get { return "CMSClaimSetup" ; } }
        #endregion
    }
    #endregion
}
