/*
 * Holds one reaction severity record as a bindable model with a name, an active flag, audit users
 * and dates, and a row version. Each property keeps its value in a private field and, only when
 * the incoming value differs, stores it and then passes the new value and the property name to
 * OnPropertyChanged. Name and Active are required and Name is capped at 100 characters.
 * UniqueNumber forwards to ReactionSeverityId, so the two always read the same value.
 */
using System.ComponentModel;

using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Components;
using System.Text.Json.Serialization;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
    public class ReactionSeverityModelBase : EntityModelBase
    {
        /// <summary>
        /// Null until an identifier is assigned; UniqueNumber reads and writes this same field
        /// through the property.
        /// </summary>
        private int? _reactionSeverityId;

        [PropertyDescription(Required = false, MaxLength = 9,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reaction Severity Id", Description = "", Hint = "The unique identifier for the Reaction Severity.", ParentTable = "")]
        [DisplayName("Reaction Severity Id")]        
        public virtual int? ReactionSeverityId
        {
            get { return _reactionSeverityId; }
            set
            {
                // The early return means re-assigning the current id raises nothing; only a real
                // change, such as null to 3 or 3 to 4, is stored and reported.
                if (value == _reactionSeverityId)
                {
                    return;
                }

                // Assigning before notifying lets a handler that reads ReactionSeverityId see the
                // new value.
                _reactionSeverityId = value;
                OnPropertyChanged(value, nameof(ReactionSeverityId));
            }
        }

        private string _name;

        /// <summary>
        /// Names of up to 100 characters pass MaxLength, so a 101-character name fails. Null passes
        /// MaxLength but fails Required, as do empty and whitespace-only names.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 100,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Allergy Severity.", ParentTable = "")]
        [DisplayName("Name")]        
        [MaxLength(100, ErrorMessage = "Name exceeds maximum length of 100")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // Strings compare by content, and a trailing space makes a different string, so
                // "Name " over "Name" counts as a change and is reported.
                if (value == _name)
                {
                    return;
                }

                _name = value;
                OnPropertyChanged(value, nameof(Name));
            }
        }

        private bool? _active;

        /// <summary>
        /// As a nullable bool, Active fails Required only when null; false is a valid value, so an
        /// inactive severity still validates.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Allergy Severity is active.", ParentTable = "")]
        [DisplayName("Active")]        
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get { return _active; }
            set
            {
                if (value == _active)
                {
                    return;
                }

                _active = value;
                OnPropertyChanged(value, nameof(Active));
            }
        }

        /// <summary>
        /// Audit user names are capped at 60 characters, unlike Name, so a 61-character user name
        /// fails validation while null passes.
        /// </summary>
        private string _createUser;

        [PropertyDescription(Required = false, MaxLength = 60,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]        
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if (value == _createUser)
                {
                    return;
                }

                _createUser = value;
                OnPropertyChanged(value, nameof(CreateUser));
            }
        }

        private DateTime? _createDate;

        [PropertyDescription(Required = false, MaxLength = 0,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]        
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime equality compares ticks only, so a date that differs solely in Kind is
                // treated as unchanged and is neither stored nor reported.
                if (value == _createDate)
                {
                    return;
                }

                _createDate = value;
                OnPropertyChanged(value, nameof(CreateDate));
            }
        }

        private string _updateUser;

        [PropertyDescription(Required = false, MaxLength = 60,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]        
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (value == _updateUser)
                {
                    return;
                }

                _updateUser = value;
                OnPropertyChanged(value, nameof(UpdateUser));
            }
        }

        private DateTime? _updateDate;

        [PropertyDescription(Required = false, MaxLength = 0,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]        
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (value == _updateDate)
                {
                    return;
                }

                _updateDate = value;
                OnPropertyChanged(value, nameof(UpdateDate));
            }
        }

        /// <summary>
        /// The delete fields follow the same skip-if-equal pattern; nothing here ties DeleteUser
        /// and DeleteDate together, so either can be set without the other.
        /// </summary>
        private string _deleteUser;

        [PropertyDescription(Required = false, MaxLength = 60,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]        
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (value == _deleteUser)
                {
                    return;
                }

                _deleteUser = value;
                OnPropertyChanged(value, nameof(DeleteUser));
            }
        }

        private DateTime? _deleteDate;

        [PropertyDescription(Required = false, MaxLength = 0,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]        
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if (value == _deleteDate)
                {
                    return;
                }

                _deleteDate = value;
                OnPropertyChanged(value, nameof(DeleteDate));
            }
        }

        /// <summary>
        /// Overrides the base RowVersion with its own backing field; the notification uses the name
        /// RowVersion.
        /// </summary>
        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 0,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if (value == _rowVersion)
                {
                    return;
                }

                _rowVersion = value;
                OnPropertyChanged(value, nameof(RowVersion));
            }
        }

        /// <summary>
        /// Forwards to ReactionSeverityId rather than keeping its own field, so setting
        /// UniqueNumber runs that setter and the notification names ReactionSeverityId, not
        /// UniqueNumber.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return ReactionSeverityId; }
            set { ReactionSeverityId = value; }
        }

        /// <summary>
        /// Static values are read through the type name; unlike the instance properties, a derived
        /// class can hide them but cannot override them.
        /// </summary>
        public static string FriendlyName => "Reaction Severity";

        public static string EntityName => "ReactionSeverity";
    }
}
