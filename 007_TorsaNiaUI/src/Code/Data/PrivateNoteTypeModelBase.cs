/*
 * Holds one private note type record: a set of nullable backing fields behind properties that
 * carry display and validation attributes. Each setter compares the incoming value with its field.
 * Only when they differ does it store the value and call the inherited OnPropertyChanged with the
 * new value and the property's name, so assigning an unchanged value raises nothing. UniqueNumber
 * forwards to PrivateNoteTypeId, which lets code written against EntityModelBase read or assign
 * the key without knowing this type. The static FriendlyName and EntityName give a spaced caption
 * and a compact identifier for the entity.
 */
using DevExpress.Blazor.Internal;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class PrivateNoteTypeModelBase : EntityModelBase
    {
        #region Attributes

        /// <summary>
        /// All backing fields are nullable types or strings, so a new instance starts with every
        /// value null. Name and Active then fail their Required checks until they are assigned,
        /// while every other field may stay null and still pass validation.
        /// </summary>
        private int? _privateNoteTypeId;
        private string _name;
        private int? _divisionId;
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
        /// The description marks the key as not required, and no DataAnnotations Required sits on
        /// it, so a record can carry a null id until one is assigned.
        /// </summary>
        [PropertyDescription(
        	Required = false,
            MaxLength = 9, // I N E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Private Note Type Id",
            Description = "",
            Hint = "Unique identifier for the Private Note Type table.",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Private Note Type Id")]
        public virtual int? PrivateNoteTypeId
        {
            get { return _privateNoteTypeId; }
            set
            {
                // Lifted != on int? treats two nulls as equal and null as unequal to any number.
                // Going from null to 0 raises a change, but assigning null over null does not.
                if (value != _privateNoteTypeId)
                {
                    // Set value ...
                    _privateNoteTypeId = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(PrivateNoteTypeId));
                }
            }
        }



        /// <summary>
        /// The limit of 100 appears both in the description and in the DataAnnotations MaxLength
        /// below, so a new limit must go in both places. Required rejects null, empty and
        /// whitespace-only names by default, while MaxLength accepts null. A 101-character name
        /// fails only the length check, and a null name fails only Required.
        /// </summary>
        [PropertyDescription(
        	Required = true,
            MaxLength = 100, // I A E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Name",
            Description = "",
            Hint = "Name of the Private Note Type",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Name")]
        [System.ComponentModel.DataAnnotations.MaxLength(100,ErrorMessage="Name exceeds maximum length of 100")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // String != compares characters ordinally. A separate string instance with the
                // same text raises no change, while a difference only in letter case does.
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
        /// DivisionId has no Required attribute in either form, so a null division passes
        /// validation.
        /// </summary>
        [PropertyDescription(
        	Required = false,
            MaxLength = 9, // I N E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Division Id",
            Description = "",
            Hint = "Division Id of the Private Note Type",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Division Id")]
        public virtual int? DivisionId
        {
            get { return _divisionId; }
            set
            {
                // The field is assigned before OnPropertyChanged runs, so any handler that reads
                // DivisionId back during the notification already sees the new value.
                if (value != _divisionId)
                {
                    // Set value ...
                    _divisionId = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(DivisionId));
                }
            }
        }



        /// <summary>
        /// Required on a bool? fails only for null, so false is accepted as a valid answer. The
        /// MaxLength of 1 in the description is metadata only, since no DataAnnotations MaxLength
        /// is applied here.
        /// </summary>
        [PropertyDescription(
        	Required = true,
            MaxLength = 1, // L R E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Active",
            Description = "",
            Hint = "Indicates if the Private Note Type is active",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Active")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Active is required")]
        public virtual bool? Active
        {
            get { return _active; }
            set
            {
                // Switching between true, false and null each counts as a change; only assigning
                // the value already held is silent.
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
        /// The audit user properties are limited to 60 characters by DataAnnotations and are never
        /// required. A 61-character user name fails validation, and null passes.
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
        /// DateTime? equality compares ticks and ignores Kind. Assigning the same instant with a
        /// different Kind therefore keeps the old stored value and raises no change.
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
        /// Like CreateUser, this only stores text it is given; nothing in this class fills it in or
        /// ties it to UpdateDate.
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
        /// The description's MaxLength of 0 is passed as given, and no range check applies, so any
        /// DateTime value or null is accepted.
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
        /// Delete user and delete date are independent nullable values. Nothing here links them to
        /// Active or stops both being set on an active record.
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
        /// Same guard as CreateDate: an equal tick count is treated as no change, whatever the
        /// Kind.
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
        /// RowVersion overrides the base member with its own backing field here. Changes are raised
        /// under the name RowVersion like any other property.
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
                // Assigning the same version text again raises no change, because strings are
                // compared by content.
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
        /// UniqueNumber has no field of its own. Reading it returns PrivateNoteTypeId, and
        /// assigning it runs that property's setter, so the change is raised under the name
        /// PrivateNoteTypeId, not UniqueNumber, and only when the id actually differs.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return PrivateNoteTypeId; }
            set { PrivateNoteTypeId = value; }
        }


        #endregion Public Properties

        #region Public Static Properties

        /// <summary>
        /// FriendlyName and EntityName are static, so they are read from the type itself and cannot
        /// be reached or overridden through an EntityModelBase reference.
        /// </summary>
        public static string FriendlyName { get { return "Private Note Type"; } }

        public static string EntityName { get { return "PrivateNoteType"; } }

        #endregion Public Static Properties

		
    }
}
