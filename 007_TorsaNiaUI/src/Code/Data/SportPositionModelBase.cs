/*
 * Represents a sport position record that belongs to a sport through SportId and may carry a
 * Dranelix code in two forms: a nullable enum and a separate string. Each property keeps its value
 * in its own nullable field. Its setter stores a differing value, then calls the inherited
 * OnPropertyChanged with that value and the property name, and does nothing for an equal value. No
 * setter touches another property, so SportId, DranelixCode and the full code string agree only if
 * callers set them together. UniqueNumber reads and writes through SportPositionId, and the static
 * names label the entity.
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
    /// SportId and Name are the only required members besides Active; the key, both code forms and
    /// all audit values may be null on a valid record.
    /// </summary>
    public class SportPositionModelBase : EntityModelBase
    {
        #region Attributes

        /// <summary>
        /// Stored separately from DranelixCode, and neither setter touches the other, so changing
        /// the enum value does not refresh this string.
        /// </summary>
        private string _fullDranelixSportPositionCode;
        private int? _sportPositionId;
        private int? _sportId;
        private string _name;
        /// <summary>
        /// Nullable so a position can have no code at all; the hint restricts it to sports whose
        /// Dranelix flag is true, but no check for that is made here.
        /// </summary>
        private DranelixSportPositionCode? _dranelixCode;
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
        /// The description's MaxLength of -1 is passed as given, and no DataAnnotations MaxLength
        /// applies here, so a full code string of any length passes validation.
        /// </summary>
        [PropertyDescription(
        	Required = false,
            MaxLength = -1, // R E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Dranelix Code",
            Description = "",
            Hint = "",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Dranelix Code")]
        public virtual string FullDranelixSportPositionCode
        {
            get { return _fullDranelixSportPositionCode; }
            set
            {
                // String != compares content ordinally, so a new instance holding the same code
                // text raises no change, while a case difference does.
                if (value != _fullDranelixSportPositionCode)
                {
                    // Set value ...
                    _fullDranelixSportPositionCode = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(FullDranelixSportPositionCode));
                }
            }
        }



        /// <summary>
        /// The key is optional for validation, so a position that has not been saved yet can hold a
        /// null id.
        /// </summary>
        [PropertyDescription(
        	Required = false,
            MaxLength = 9, // I N E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Sport Position ID",
            Description = "",
            Hint = "The unique number of the Position record.",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Sport Position ID")]
        public virtual int? SportPositionId
        {
            get { return _sportPositionId; }
            set
            {
                // The field is written before OnPropertyChanged runs, so a handler that reads
                // SportPositionId during the notification already sees the new id.
                if (value != _sportPositionId)
                {
                    // Set value ...
                    _sportPositionId = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(SportPositionId));
                }
            }
        }



        /// <summary>
        /// Required on int? rejects only null, so 0 passes validation. Nothing here checks that the
        /// id refers to an existing sport or whether that sport allows a Dranelix code.
        /// </summary>
        [PropertyDescription(
        	Required = true,
            MaxLength = 9, // I N E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Sport ID",
            Description = "",
            Hint = "The Sport that the Position is related to.",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Sport ID")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Sport ID is required")]
        public virtual int? SportId
        {
            get { return _sportId; }
            set
            {
                // Moving a position to another sport raises a change for SportId alone;
                // DranelixCode and the full code string keep their earlier values.
                if (value != _sportId)
                {
                    // Set value ...
                    _sportId = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(SportId));
                }
            }
        }



        /// <summary>
        /// The 80-character limit appears in both the description and the DataAnnotations
        /// MaxLength. An 81-character name fails the length check, and an empty or whitespace-only
        /// one fails Required.
        /// </summary>
        [PropertyDescription(
        	Required = true,
            MaxLength = 80, // I A E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Name",
            Description = "",
            Hint = "The name of the Sports Position.",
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
                // Only a differing name is stored and raised, so re-binding a form with an
                // unchanged name stays silent.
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
        /// Shares the "Dranelix Code" label and display name with FullDranelixSportPositionCode, so
        /// generated forms and grids show two columns with the same caption.
        /// </summary>
        [PropertyDescription(
        	Required = false,
            MaxLength = 9, // I T E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Dranelix Code",
            Description = "",
            Hint = "Dranelix code for sport position.  This value can only be set if the Dranelix Flag for the sport is true.",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Dranelix Code")]
        public virtual DranelixSportPositionCode? DranelixCode
        {
            // The description's MaxLength of 9 is metadata only, since no DataAnnotations rule is
            // applied to this enum property.
            get { return _dranelixCode; }
            set
            {
                // Lifted != on the nullable enum compares underlying values. Clearing the code to
                // null raises a change, and an integer cast to the enum that matches no named
                // member is stored like any other value.
                if (value != _dranelixCode)
                {
                    // Set value ...
                    _dranelixCode = value;

                    // Do editable code ...
                    OnPropertyChanged(value, nameof(DranelixCode));
                }
            }
        }



        /// <summary>
        /// Required on bool? fails only for null, so a position marked inactive with false is
        /// valid. The MaxLength of 1 has no DataAnnotations check behind it.
        /// </summary>
        [PropertyDescription(
        	Required = true,
            MaxLength = 1, // L R E#Signed
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            // Pattern Info ...
            Label = "Active",
            Description = "",
            Hint = "Indicates if the Position is active.",
            ParentTable = ""
        )]
        [System.ComponentModel.DisplayName("Active")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Active is required")]
        public virtual bool? Active
        {
            get { return _active; }
            set
            {
                // Each move between true, false and null raises a change; assigning the flag
                // already held does not.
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
        /// Audit user names are optional, and DataAnnotations caps them at 60 characters. A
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
        /// DateTime? equality compares ticks and ignores Kind. The same instant assigned with
        /// another Kind keeps the stored value and raises nothing.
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
        /// This property only holds the value it is given; nothing in this class fills it or keeps
        /// it in step with UpdateDate.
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
        /// No required or range rule applies, so any date or null is accepted by validation.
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
        /// Delete user and delete date are independent optional values, and nothing here ties them
        /// to Active.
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
        /// Uses the same tick comparison as the other dates, so re-assigning an equal instant is
        /// silent.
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
        /// RowVersion overrides the base member, keeps its text in _rowVersion, and raises changes
        /// under the name RowVersion.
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
                // Content comparison means assigning an identical version string again raises no
                // change.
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
        /// UniqueNumber has no field of its own. Assigning it runs the SportPositionId setter, so
        /// the change event carries the name SportPositionId and fires only when the id actually
        /// differs.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return SportPositionId; }
            set { SportPositionId = value; }
        }


        #endregion Public Properties

        #region Public Static Properties

        /// <summary>
        /// These names are static members of this type, so code holding only an EntityModelBase
        /// reference cannot read them through that reference.
        /// </summary>
        public static string FriendlyName { get { return "Sport Position"; } }

        public static string EntityName { get { return "SportPosition"; } }

        #endregion Public Static Properties

		
    }
}
