/*
 * Holds one lab body site row as nullable, change-notifying properties with validation metadata
 * attached. Each setter first checks the new value against its backing field and leaves silently
 * when nothing differs. Only a differing value is stored and then handed to OnPropertyChanged from
 * EntityModelBase. Validation comes from the Required and MaxLength attributes, and
 * PropertyDescription adds labels, hints and lengths for other code to read. UniqueNumber exposes
 * LabBodySiteId under the base class's key name.
 */
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

// LabBodySite
// This is the Model Base for LabBodySite table


// ReSharper disable TooManyChainedReferences
// ReSharper disable UnusedParameter.Local
// ReSharper disable PartialMethodWithSinglePart

public class LabBodySiteModelBase : EntityModelBase
{
    #region Variables

    /// <summary>
    /// A null ID is left alone by validation, since neither Required nor MaxLength is applied to
    /// this property. The length of 9 is descriptive metadata only.
    /// </summary>
    private int? _labBodySiteId;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Body Site ID", Description = "", Hint = "Body Site Unique Number", ParentTable = "")]
    [DisplayName("Lab Body Site ID")]
    public virtual int? LabBodySiteId
    {
        get { return _labBodySiteId; }
        set
        {
            // Returning early on equal values keeps repeated assignments, such as rebinding the
            // same number, from raising change notifications.
            if (value == _labBodySiteId)
            {
                return;
            }
            _labBodySiteId = value;
            OnPropertyChanged(value);
        }
    }

    private string _name;
    /// <summary>
    /// Allows up to 40 characters. A 40-character name passes, while 41 characters produce "Name
    /// exceeds maximum length of 40". Null or whitespace-only text fails the Required check.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "Body Site Name", ParentTable = "")]
    [DisplayName("Name")]
    [MaxLength(40, ErrorMessage = "Name exceeds maximum length of 40")]
    [Required(ErrorMessage = "Name is required")]
    public virtual string Name
    {
        get { return _name; }
        set
        {
            // Comparison is by string content, so only an actual text change is stored and
            // reported.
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
    /// Only null fails Required here. Both true and false are accepted.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Active Indicator", ParentTable = "")]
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

    /// <summary>
    /// MaxLength treats null as valid, so an unset CreateUser passes, while a 61-character value
    /// fails.
    /// </summary>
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
            // Nullable DateTime equality matches null with null and otherwise compares ticks only.
            // Two values differing only in Kind count as equal, and the later one is not stored.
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

    /// <summary>
    /// Validated like the other audit user fields: optional, with at most 60 characters.
    /// </summary>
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
    /// Overrides the base class's RowVersion with its own field and the same early-return setter.
    /// No length or Required rule applies.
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
    /// Reads and writes go straight to LabBodySiteId, so code working against EntityModelBase sees
    /// the same key and triggers the same notification as setting the ID directly.
    /// </summary>
    public override int? UniqueNumber
    {
        get { return LabBodySiteId; }
        set { LabBodySiteId = value; }
    }
    /// <summary>
    /// These are static read-only strings: "Lab Body Site" for display, and "LabBodySite" without
    /// spaces.
    /// </summary>
    public static string FriendlyName => "Lab Body Site";
    public static string EntityName => "LabBodySite";

    #endregion
}
