/*
 * Represents a sport level record: an id, a name, an active flag, audit users and dates, and a row
 * version. Each is stored in a nullable field behind a property that carries display and
 * validation attributes. Setters store a value and call the inherited OnPropertyChanged only when
 * it differs from what is held, so repeated assignments of an equal value are silent. UniqueNumber
 * reads and writes through SportLevelId, and the static names give a caption and an identifier for
 * the entity.
 */
using DevExpress.Blazor.Internal;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Model for a sport level record, following the same shape as the sport position model but
    /// with no sport link and no Dranelix fields.
    /// </summary>
    public class SportLevelModelBase : EntityModelBase
    {
        #region Attributes

        /// <summary>
        /// Every field starts as null on a new instance. Name and Active must be assigned before
        /// the Required checks pass, and all others may remain null.
        /// </summary>
        private int? _sportLevelId;
        private string _name;
        private bool? _active;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;
        #endregion

        #region Public Properties

        /// <summary>
        /// The key is not required by either the description or DataAnnotations, so an unsaved
        /// level with a null id still validates.
        /// </summary>
        [PropertyDescription(
        	Required = false,
            MaxLength = 9, // I N E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Sport Level ID",
            Description = "",
            Hint = "The unique number of the Sport Level record.",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Sport Level ID")]
        public virtual int? SportLevelId
        {
            get { return _sportLevelId; }
            set
            {
                // Lifted != on int? makes null to 5 a change and null to null no change, so
                // clearing an already empty id raises nothing.
                if (value != _sportLevelId)
                {
                    // Set value ...
                    _sportLevelId = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(SportLevelId));
                }
            }
        }



        /// <summary>
        /// The name is capped at 80 characters in both the description and the DataAnnotations
        /// MaxLength, and both must change together. An 81-character name fails with the length
        /// message, and an empty or whitespace-only name fails Required by default.
        /// </summary>
        [PropertyDescription(
        	Required = true,
            MaxLength = 80, // I A E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Name",
            Description = "",
            Hint = "The Name of the Sport Level.",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Name")]
        [System.ComponentModel.DataAnnotations.MaxLength(80,ErrorMessage="Name exceeds maximum length of 80")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // Strings are compared ordinally by content, so changing only the letter case of
                // the name counts as a change and is raised.
                if (value != _name)
                {
                    // Set value ...
                    _name = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(Name));
                }
            }
        }



        /// <summary>
        /// Required on bool? rejects only null, so an inactive level with false passes validation.
        /// The MaxLength of 1 is description metadata with no DataAnnotations check behind it.
        /// </summary>
        [PropertyDescription(
        	Required = true,
            MaxLength = 1, // L R E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Active",
            Description = "",
            Hint = "Indicates if the Sport Level is active.",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Active")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Active is required")]
        public virtual bool? Active
        {
            get { return _active; }
            set
            {
                // The new value is stored before OnPropertyChanged is called, so a handler that
                // reads Active during the notification sees the updated flag.
                if (value != _active)
                {
                    // Set value ...
                    _active = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(Active));
                }
            }
        }



        /// <summary>
        /// Audit user names are optional but limited to 60 characters by DataAnnotations. A
        /// 61-character value fails, while null passes.
        /// </summary>
        [PropertyDescription(
        	Required = false,
            MaxLength = 60, // A A E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Create User",
            Description = "",
            Hint = "",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Create User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60,ErrorMessage="Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if (value != _createUser)
                {
                    // Set value ...
                    _createUser = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(CreateUser));
                }
            }
        }



        /// <summary>
        /// DateTime? equality compares ticks and ignores Kind. Assigning the same instant as Utc
        /// after it was stored as Local is treated as no change and keeps the earlier value.
        /// </summary>
        [PropertyDescription(
        	Required = false,
            MaxLength = 0, // D A E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Create Date",
            Description = "",
            Hint = "",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                if (value != _createDate)
                {
                    // Set value ...
                    _createDate = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(CreateDate));
                }
            }
        }



        /// <summary>
        /// This property only stores what it is given; nothing in the class sets it or keeps it in
        /// step with UpdateDate.
        /// </summary>
        [PropertyDescription(
        	Required = false,
            MaxLength = 60, // A A E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Update User",
            Description = "",
            Hint = "",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Update User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60,ErrorMessage="Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (value != _updateUser)
                {
                    // Set value ...
                    _updateUser = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(UpdateUser));
                }
            }
        }



        /// <summary>
        /// No range or required check applies to this date, so any value or null passes validation.
        /// </summary>
        [PropertyDescription(
        	Required = false,
            MaxLength = 0, // D A E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Update Date",
            Description = "",
            Hint = "",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (value != _updateDate)
                {
                    // Set value ...
                    _updateDate = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(UpdateDate));
                }
            }
        }



        /// <summary>
        /// Delete user and delete date are separate optional values. This class does not link them
        /// to Active or to each other.
        /// </summary>
        [PropertyDescription(
        	Required = false,
            MaxLength = 60, // A A E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Delete User",
            Description = "",
            Hint = "",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Delete User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60,ErrorMessage="Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (value != _deleteUser)
                {
                    // Set value ...
                    _deleteUser = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(DeleteUser));
                }
            }
        }



        /// <summary>
        /// Uses the same tick-based comparison as the other dates, so re-assigning an equal instant
        /// raises nothing.
        /// </summary>
        [PropertyDescription(
        	Required = false,
            MaxLength = 0, // D A E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Delete Date",
            Description = "",
            Hint = "",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if (value != _deleteDate)
                {
                    // Set value ...
                    _deleteDate = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(DeleteDate));
                }
            }
        }



        /// <summary>
        /// RowVersion overrides the base member and keeps its text in _rowVersion. Like every other
        /// property, it raises a change under its own name.
        /// </summary>
        [PropertyDescription(
        	Required = false,
            MaxLength = 0, // I R E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "RowVersion",
            Description = "",
            Hint = "",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Strings are compared by content, so assigning the same version text again leaves
                // the field as it is and raises no change.
                if (value != _rowVersion)
                {
                    // Set value ...
                    _rowVersion = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(RowVersion));
                }
            }
        }



        /// <summary>
        /// UniqueNumber has no storage of its own. Assigning it runs the SportLevelId setter, so
        /// the notification carries the name SportLevelId and fires only when the id differs.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return SportLevelId; }
            set { SportLevelId = value; }
        }


        #endregion Public Properties

        #region Public Static Properties

        /// <summary>
        /// These are static members of this type, so code holding only an EntityModelBase reference
        /// cannot reach them through that reference.
        /// </summary>
        public static string FriendlyName { get { return "Sport Level"; } }

        public static string EntityName { get { return "SportLevel"; } }

        #endregion Public Static Properties

		
    }
}
