/*
 * Holds one preferred language record as a change-notifying model derived from EntityModelBase.
 * Each property stores into a private backing field only when the new value differs under ==, then
 * calls OnPropertyChanged with the value. Name and Active are marked [Required], and the text
 * properties carry [MaxLength] limits that validators check later, not the setters. UniqueNumber
 * forwards to PreferredLanguageId and RowVersion overrides a base member, so base-typed code can
 * read both.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Represents the base Preferred Language Entity Model (class) PreferredLanguage
    /// </summary>
    public class PreferredLanguageModelBase : EntityModelBase
    {
        
        /// <summary>
        /// Backing field for the id, null until assigned. No DataAnnotations attribute applies, so
        /// validation accepts null and any int. The PropertyDescription MaxLength of 9 is metadata
        /// only.
        /// </summary>
        private int? _preferredLanguageId;
        /// <summary>
        /// The unique identifier of the selected Patient's Preferred Language.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Preferred Language ID",
            Description = "",
            Hint = "Preferred Language Id",
            ParentTable = "")]
        [DisplayName("Preferred Language ID")]
        public virtual int? PreferredLanguageId
        {
            get
            {
                return _preferredLanguageId;
            }
            set
            {
                // int? equality holds for null versus null and for equal numbers, so reassigning
                // the current id neither stores nor notifies.
                if (value == _preferredLanguageId)
                {
                    return;
                }

                _preferredLanguageId = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for Name, the required text of this record. [Required] by default rejects
        /// null, empty and whitespace-only strings. [MaxLength(200)] fails at 201 characters. The
        /// setter applies neither rule, so an invalid name is still stored and notified.
        /// </summary>
        private string _name;
        /// <summary>
        /// Name of the selected Patient's Preferred Language
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 200,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Name",
            Description = "",
            Hint = "The Preferred Language for the Patient.",
            ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(200, ErrorMessage = "Name exceeds maximum length of 200")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Ordinal, case-sensitive comparison: "english" to "English" counts as a change.
                if (value == _name)
                {
                    return;
                }

                _name = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for Active. [Required] fails only on null, so both true and false
        /// validate.
        /// </summary>
        private bool? _active;
        /// <summary>
        /// Is the Preferred Language still active.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Active",
            Description = "",
            Hint = "Indicates if the Preferred Language is active.",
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
                // bool? equality treats null and false as different, so the first assignment of
                // false to an unset flag notifies.
                if (value == _active)
                {
                    return;
                }

                _active = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for Code, which is optional here. MaxLength skips null, so null passes. A
        /// 25-character code passes and a 26-character one fails.
        /// </summary>
        private string _code;
        /// <summary>
        /// Code that represents the Name of the Selected patient's preferred language.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 25,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Code",
            Description = "",
            Hint = "Code that represents the Name of the Preferred Language.",
            ParentTable = "")]
        [DisplayName("Code")]
        [MaxLength(25, ErrorMessage = "Code exceeds maximum length of 25")]
        public virtual string Code
        {
            get
            {
                return _code;
            }
            set
            {
                // String == compares by value and case, so trailing spaces or a case change count
                // as a new value and notify.
                if (value == _code)
                {
                    return;
                }

                _code = value;
                this.OnPropertyChanged(value);
            }
        }



        
        /// <summary>
        /// Backing field for CreateUser, the first of six optional audit and concurrency
        /// properties. The four user and date properties have no logic beyond the change check. The
        /// user names are capped at 60 characters by [MaxLength].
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
        /// DateTime equality uses ticks only, so a write that differs just in Kind is treated as no
        /// change and is dropped.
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
        /// Backing field for DeleteUser. It is optional and limited to 60 characters.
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
        /// Backing field for DeleteDate. Null means none has been set, and the setter changes
        /// nothing else.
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
        /// Backing field for RowVersion. The property overrides the base member, so code holding an
        /// EntityModelBase reads and writes this field. It is a string with no length rule.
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
        /// UniqueNumber forwards to PreferredLanguageId in both directions, so a write through it
        /// raises the same change check and notification.
        /// </summary>
        public override int? UniqueNumber { get { return this.PreferredLanguageId; } set { this.PreferredLanguageId = value; } }

        // Static Constants
        public static string FriendlyName { get { return "Preferred Language"; } }
        /// <summary>
        /// EntityName drops the space that FriendlyName keeps for display. Both are static, so they
        /// are read through the type name rather than an instance.
        /// </summary>
        public static string EntityName { get { return "PreferredLanguage"; } }
    }
}
