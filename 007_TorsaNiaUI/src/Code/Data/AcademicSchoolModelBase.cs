/*
 * Holds one academic school row as nullable properties that screens can bind to and validate.
 * Every setter compares the incoming value with its private field and returns early when they are
 * equal. Otherwise it stores the value and passes it to the inherited OnPropertyChanged, so
 * notifications follow only real changes. DataAnnotations attributes drive validation and display
 * names, and PropertyDescription carries a parallel set of labels, hints and lengths. UniqueNumber
 * maps the base class's generic key onto AcademicSchoolId, and two static strings name the entity.
 */
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

// AcademicSchool
// This is the Model Base for AcademicSchool table


// ReSharper disable TooManyChainedReferences
// ReSharper disable UnusedParameter.Local
// ReSharper disable PartialMethodWithSinglePart

public class AcademicSchoolModelBase : EntityModelBase
{
    #region Variables

    /// <summary>
    /// Starts as null. No DataAnnotations attribute checks the ID, so the MaxLength of 9 below
    /// exists only in the PropertyDescription metadata.
    /// </summary>
    private int? _academicSchoolId;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Academic School ID", Description = "", Hint = "The unique number of the Academic School.", ParentTable = "")]
    [DisplayName("Academic School ID")]
    public virtual int? AcademicSchoolId
    {
        get { return _academicSchoolId; }
        set
        {
            // Nullable int equality treats null as equal to null, and 5 as equal to 5. Reassigning
            // the current value therefore ends here with no notification, while 5 over null counts
            // as a change.
            if (value == _academicSchoolId)
            {
                return;
            }
            // The field is written before OnPropertyChanged runs, so anything that call triggers
            // already reads the new ID.
            _academicSchoolId = value;
            OnPropertyChanged(value);
        }
    }

    private string _name;
    /// <summary>
    /// Required rejects null and whitespace-only text, because empty strings are not allowed by
    /// default. MaxLength then rejects a 21-character name with the message shown, while 20
    /// characters pass.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Academic School.", ParentTable = "")]
    [DisplayName("Name")]
    [MaxLength(20, ErrorMessage = "Name exceeds maximum length of 20")]
    [Required(ErrorMessage = "Name is required")]
    public virtual string Name
    {
        get { return _name; }
        set
        {
            // String == compares contents ordinally. An equal string from another instance is
            // ignored, but "Arts" to "ARTS" counts as a change.
            if (value == _name)
            {
                return;
            }
            _name = value;
            OnPropertyChanged(value);
        }
    }

    private bool? _active;
    /// <summary>
    /// Required fails only when the value is null, so false is valid and an inactive school still
    /// passes validation.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Academic School is active.", ParentTable = "")]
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
            OnPropertyChanged(value);
        }
    }

    private string _createUser;
    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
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
            OnPropertyChanged(value);
        }
    }

    private DateTime? _createDate;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Create Date")]
    public virtual DateTime? CreateDate
    {
        get { return _createDate; }
        set
        {
            // DateTime equality compares ticks and ignores Kind. The same moment marked Utc
            // assigned over one marked Local is treated as equal, and the stored Kind stays
            // unchanged.
            if (value == _createDate)
            {
                return;
            }
            _createDate = value;
            OnPropertyChanged(value);
        }
    }

    private string _updateUser;
    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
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
            OnPropertyChanged(value);
        }
    }

    private DateTime? _updateDate;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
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
            OnPropertyChanged(value);
        }
    }

    private string _deleteUser;
    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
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
            OnPropertyChanged(value);
        }
    }

    private DateTime? _deleteDate;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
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
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Backs the RowVersion member declared on EntityModelBase. It uses the same compare, store and
    /// notify steps as the other properties and has no length check.
    /// </summary>
    private string _rowVersion;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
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
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Has no field of its own: both accessors go through AcademicSchoolId. The two values
    /// therefore always agree, and setting either one makes a single OnPropertyChanged call.
    /// </summary>
    public override int? UniqueNumber
    {
        get { return AcademicSchoolId; }
        set { AcademicSchoolId = value; }
    }
    /// <summary>
    /// Static, so callers can read both names from the type without an instance. FriendlyName is
    /// spaced for display, and EntityName has no spaces.
    /// </summary>
    public static string FriendlyName => "Academic School";
    public static string EntityName => "AcademicSchool";

    #endregion
}
