/*
 * Holds one lab specimen type row as nullable properties with validation and change notification.
 * A setter does nothing when the new value equals the stored one. Otherwise it saves the value and
 * then calls OnPropertyChanged, inherited from EntityModelBase, with that value. Required and
 * MaxLength attributes decide validity, and PropertyDescription adds labels, hints and sizes
 * alongside DisplayName. UniqueNumber routes the base class's key through LabSpecimenTypeId, and
 * static names label the entity.
 */
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

// LabSpecimenType
// This is the Model Base for LabSpecimenType table


// ReSharper disable TooManyChainedReferences
// ReSharper disable UnusedParameter.Local
// ReSharper disable PartialMethodWithSinglePart

public class LabSpecimenTypeModelBase : EntityModelBase
{
    #region Variables

    /// <summary>
    /// Null until an ID is assigned. Validation never checks it, because the 9 in
    /// PropertyDescription has no matching MaxLength attribute.
    /// </summary>
    private int? _labSpecimenTypeId;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Specimen Type ID", Description = "", Hint = "Specimen Type ID", ParentTable = "")]
    [DisplayName("Lab Specimen Type ID")]
    public virtual int? LabSpecimenTypeId
    {
        get { return _labSpecimenTypeId; }
        set
        {
            // Setting 7 when 7 is stored returns here. Setting 7 over null, or null over 7, goes
            // on to store and notify.
            if (value == _labSpecimenTypeId)
            {
                return;
            }
            _labSpecimenTypeId = value;
            OnPropertyChanged(value);
        }
    }

    private string _name;
    /// <summary>
    /// A name must have non-whitespace text of at most 40 characters. For example, a 45-character
    /// name fails with the length message.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "Specimen Type Name", ParentTable = "")]
    [DisplayName("Name")]
    [MaxLength(40, ErrorMessage = "Name exceeds maximum length of 40")]
    [Required(ErrorMessage = "Name is required")]
    public virtual string Name
    {
        get { return _name; }
        set
        {
            // Strings are compared by content, so reassigning equal text from another source
            // causes no notification.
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
    /// Required fails only for null, so a specimen type marked false is still valid.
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
    /// At most 60 characters. Null is accepted because MaxLength skips null values.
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
            // DateTime == ignores Kind and compares ticks, so a Kind-only difference is treated as
            // no change and is not saved.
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
    /// DeleteUser keeps the 60-character cap of the other audit user fields and may be left null.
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
    /// Backs the RowVersion member inherited from EntityModelBase. It has no validation attribute
    /// and uses the same equality guard before storing.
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
    /// Forwards both reads and writes to LabSpecimenTypeId, so assigning through the base class's
    /// key goes through the ID's equality check and notification.
    /// </summary>
    public override int? UniqueNumber
    {
        get { return LabSpecimenTypeId; }
        set { LabSpecimenTypeId = value; }
    }
    /// <summary>
    /// Readable from the type itself: "Lab Specimen Type" for display, and "LabSpecimenType"
    /// without spaces.
    /// </summary>
    public static string FriendlyName => "Lab Specimen Type";
    public static string EntityName => "LabSpecimenType";

    #endregion
}
