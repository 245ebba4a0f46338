/*
 * Holds one lab container row as nullable properties that validate and report changes. The setters
 * all follow one routine: compare with the private field, return if equal, otherwise assign and
 * call the inherited OnPropertyChanged with the new value. The Required and MaxLength attributes
 * define what passes validation, while PropertyDescription and DisplayName add the labels and
 * hints shown with each field. UniqueNumber is a pass-through to LabContainerId, and the static
 * names identify the entity without an instance.
 */
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

// LabContainer
// This is the Model Base for LabContainer table


// ReSharper disable TooManyChainedReferences
// ReSharper disable UnusedParameter.Local
// ReSharper disable PartialMethodWithSinglePart

public class LabContainerModelBase : EntityModelBase
{
    #region Variables

    /// <summary>
    /// The ID is nullable and carries no validation attribute, so an unsaved container with a null
    /// ID still validates. The MaxLength of 9 sits only in PropertyDescription.
    /// </summary>
    private int? _labContainerId;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Container ID", Description = "", Hint = "Container Uniquen Number.", ParentTable = "")]
    [DisplayName("Lab Container ID")]
    public virtual int? LabContainerId
    {
        get { return _labContainerId; }
        set
        {
            // An equal value, including null over null, ends the setter before the field or any
            // notification is touched.
            if (value == _labContainerId)
            {
                return;
            }
            _labContainerId = value;
            OnPropertyChanged(value);
        }
    }

    private string _name;
    /// <summary>
    /// Between 1 and 40 characters of non-whitespace text. For example, 41 characters fail with the
    /// length message, and null fails with "Name is required".
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "Container Name.", ParentTable = "")]
    [DisplayName("Name")]
    [MaxLength(40, ErrorMessage = "Name exceeds maximum length of 40")]
    [Required(ErrorMessage = "Name is required")]
    public virtual string Name
    {
        get { return _name; }
        set
        {
            // Ordinal content comparison: a differently cased name counts as a change, but an
            // identical string does not.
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
    /// Nullable so that an unset state exists. Required rejects only that null state, not false.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Active Indicator.", ParentTable = "")]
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
    /// Optional but capped at 60 characters. Null passes MaxLength, and 61 characters fail it.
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
            // Compares by ticks alone, so reassigning the same instant with a different
            // DateTimeKind is skipped and the original Kind is kept.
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

    /// <summary>
    /// Same change check as CreateDate: only a different tick count, or a switch between null and a
    /// value, is stored and reported.
    /// </summary>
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

    /// <summary>
    /// DeleteDate has no validation attribute, so any date or null passes.
    /// </summary>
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
    /// Overrides RowVersion from EntityModelBase with a local backing field. Like the other strings
    /// it is compared by content before storing, and no length or Required rule applies.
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
    /// Aliases LabContainerId in both directions. There is no separate state, so the two can never
    /// disagree.
    /// </summary>
    public override int? UniqueNumber
    {
        get { return LabContainerId; }
        set { LabContainerId = value; }
    }
    /// <summary>
    /// Static members cannot be overridden per instance. Each call returns the same literal: spaced
    /// for display, or unspaced for the entity name.
    /// </summary>
    public static string FriendlyName => "Lab Container";
    public static string EntityName => "LabContainer";

    #endregion
}
