/*
 * Holds one patient's T-Spot test record as settable properties on an EntityModelBase subclass:
 * the result, related dates, dose and product details, a note and audit columns. Each property
 * stores its value in a private field, and every setter follows one pattern. It returns early when
 * the new value equals the stored one; otherwise it writes the field and then calls the inherited
 * OnPropertyChanged with the new value. Per-property attributes supply labels, hints and length
 * limits for metadata and DataAnnotations validation. UniqueNumber is an alias for ImmTbInfoId.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Every member is virtual or an override, so a subclass can change one accessor alone. With no
/// initializers, a fresh instance has every property null.
/// </summary>
public class TSpotModelBase : EntityModelBase
{
    /// <summary>
    /// One field per property, with matching names. Assigning a field directly bypasses the
    /// equality check and the OnPropertyChanged call the setters perform.
    /// </summary>
    private DateTime? _testDate;
    private DateTime? _resultDate;
    /// <summary>
    /// A nullable enum, so an absent result is null rather than any TSpotResult member.
    /// </summary>
    private TSpotResult? _tspotResult;
    /// <summary>
    /// This field also serves UniqueNumber, which goes through the ImmTbInfoId property to reach
    /// it.
    /// </summary>
    private int? _immTbInfoId;
    private int? _patientId;
    private DateTime? _inhStartDate;
    private string? _note;
    private string? _reason;
    private string? _dose;
    private string? _units;
    private string? _route;
    private string? _site;
    private string? _manufacturer;
    private string? _lot;
    private DateTime? _expirationDate;
    private string? _createUser;
    private DateTime? _createDate;
    private string? _updateUser;
    private DateTime? _updateDate;
    private string? _deleteUser;
    private DateTime? _deleteDate;
    private string? _rowVersion;

    /// <summary>
    /// Its metadata marks LogicalFieldType.None, whereas ResultDate and InhStartDate are marked
    /// DateOnly; all three still hold a full DateTime?.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Test Date", Description = "", Hint = "The date related to the a test being entered for TB for a Patient.", ParentTable = "")]
    [DisplayName("Test Date")]
    public virtual DateTime? TestDate
    {
        get { return _testDate; }
        set
        {
            // Lifted equality makes null == null true, so setting null on an empty date is a
            // no-op, while null against a date is a change. DateTime comparison uses ticks alone,
            // so a value that differs only in Kind is ignored here.
            if (value == _testDate) return;

            _testDate = value;
            // The field is already updated when this runs, so anything this call reaches that
            // reads TestDate gets the new date. The argument passed is the new value.
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Result Date", Description = "", Hint = "The date of the result related to Tests related to TB.", ParentTable = "")]
    [DisplayName("Result Date")]
    public virtual DateTime? ResultDate
    {
        get { return _resultDate; }
        set
        {
            if (value == _resultDate) return;

            _resultDate = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "T-Spot Result", Description = "", Hint = "The result for a T-Spot test performed for a Patient.  A positive result indicates TB Exposure. ", ParentTable = "")]
    [DisplayName("T-Spot Result")]
    public virtual TSpotResult? TspotResult
    {
        get { return _tspotResult; }
        set
        {
            // Enum values compare by their underlying number. From null, assigning the same result
            // twice notifies only on the first assignment.
            if (value == _tspotResult) return;

            _tspotResult = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Imm TB Info ID", Description = "", Hint = "The unique number of the Imm TB Info record.", ParentTable = "")]
    [DisplayName("Imm TB Info ID")]
    public virtual int? ImmTbInfoId
    {
        get { return _immTbInfoId; }
        set
        {
            if (value == _immTbInfoId) return;

            _immTbInfoId = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// The requirement is stated twice. PropertyDescription sets Required = true, and the
    /// DataAnnotations RequiredAttribute below makes validation fail with its message whenever
    /// PatientId is null. Being int?, an unfilled record can exist until it is validated.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "The Patient that Tuberculose Information is associated with.", ParentTable = "")]
    [DisplayName("Patient")]
    [Required(ErrorMessage = $"Patient is required")]
    public virtual int? PatientId
    {
        get { return _patientId; }
        set
        {
            if (value == _patientId) return;

            _patientId = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Start Date", Description = "", Hint = "Start Date of INH Treatment.", ParentTable = "")]
    [DisplayName("Start Date")]
    public virtual DateTime? InhStartDate
    {
        get { return _inhStartDate; }
        set
        {
            if (value == _inhStartDate) return;

            _inhStartDate = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to information entered related to Tuberculosis Screening.", ParentTable = "")]
    [DisplayName("Note")]
    public virtual string? Note
    {
        get { return _note; }
        set
        {
            // String == compares text ordinally, so another instance with identical text is no
            // change. Null and an empty string differ and cause a store and a notification.
            if (value == _note) return;

            _note = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason", Description = "", Hint = "The Reason the PPD was received.", ParentTable = "")]
    [DisplayName("Reason")]
    [MaxLength(30, ErrorMessage = $"Reason exceeds maximum length of 30")]
    public virtual string? Reason
    {
        get { return _reason; }
        set
        {
            if (value == _reason) return;

            _reason = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dose", Description = "", Hint = "The PPD Dose.", ParentTable = "")]
    [DisplayName("Dose")]
    [MaxLength(20, ErrorMessage = $"Dose exceeds maximum length of 20")]
    public virtual string? Dose
    {
        get { return _dose; }
        set
        {
            if (value == _dose) return;

            _dose = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Units", Description = "", Hint = "The Units of the PPD being administered.", ParentTable = "")]
    [DisplayName("Units")]
    [MaxLength(30, ErrorMessage = $"Units exceeds maximum length of 30")]
    public virtual string? Units
    {
        get { return _units; }
        set
        {
            if (value == _units) return;

            _units = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Route", Description = "", Hint = "The PPD Route.", ParentTable = "")]
    [DisplayName("Route")]
    [MaxLength(30, ErrorMessage = $"Route exceeds maximum length of 30")]
    public virtual string? Route
    {
        get { return _route; }
        set
        {
            if (value == _route) return;

            _route = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site", Description = "", Hint = "The Site where the PPD was applied.", ParentTable = "")]
    [DisplayName("Site")]
    [MaxLength(30, ErrorMessage = $"Site exceeds maximum length of 30")]
    public virtual string? Site
    {
        get { return _site; }
        set
        {
            if (value == _site) return;

            _site = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Manufacturer and Lot both allow up to 40 characters.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Manufacturer", Description = "", Hint = "The Manufacturer of the PPD administered.", ParentTable = "")]
    [DisplayName("Manufacturer")]
    [MaxLength(40, ErrorMessage = $"Manufacturer exceeds maximum length of 40")]
    public virtual string? Manufacturer
    {
        get { return _manufacturer; }
        set
        {
            if (value == _manufacturer) return;

            _manufacturer = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot", Description = "", Hint = "The Lot for the PPD.", ParentTable = "")]
    [DisplayName("Lot")]
    [MaxLength(40, ErrorMessage = $"Lot exceeds maximum length of 40")]
    public virtual string? Lot
    {
        get { return _lot; }
        set
        {
            if (value == _lot) return;

            _lot = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration Date", Description = "", Hint = "The Expiration Date for the PPD administered.", ParentTable = "")]
    [DisplayName("Expiration Date")]
    public virtual DateTime? ExpirationDate
    {
        get { return _expirationDate; }
        set
        {
            if (value == _expirationDate) return;

            _expirationDate = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// The audit columns begin here. The user names are capped at 60 characters, and the dates have
    /// no length rule; this class stores these values but never assigns them itself.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Create User")]
    [MaxLength(60, ErrorMessage = $"Create User exceeds maximum length of 60")]
    public virtual string? CreateUser
    {
        get { return _createUser; }
        set
        {
            if (value == _createUser) return;

            _createUser = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Create Date")]
    public virtual DateTime? CreateDate
    {
        get { return _createDate; }
        set
        {
            if (value == _createDate) return;

            _createDate = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Update User")]
    [MaxLength(60, ErrorMessage = $"Update User exceeds maximum length of 60")]
    public virtual string? UpdateUser
    {
        get { return _updateUser; }
        set
        {
            if (value == _updateUser) return;

            _updateUser = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Update Date")]
    public virtual DateTime? UpdateDate
    {
        get { return _updateDate; }
        set
        {
            if (value == _updateDate) return;

            _updateDate = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// DeleteUser and DeleteDate are only stored here; no member of this class reads them to filter
    /// or block the record.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Delete User")]
    [MaxLength(60, ErrorMessage = $"Delete User exceeds maximum length of 60")]
    public virtual string? DeleteUser
    {
        get { return _deleteUser; }
        set
        {
            if (value == _deleteUser) return;

            _deleteUser = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Delete Date")]
    public virtual DateTime? DeleteDate
    {
        get { return _deleteDate; }
        set
        {
            if (value == _deleteDate) return;

            _deleteDate = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Overrides the base RowVersion using the same change-checked storage. The value is a string,
    /// so identical text is treated as unchanged.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("RowVersion")]
    public override string? RowVersion
    {
        get { return _rowVersion; }
        set
        {
            if (value == _rowVersion) return;

            _rowVersion = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Exposes ImmTbInfoId as the base class's key. The getter returns it, and the setter assigns
    /// through ImmTbInfoId, so equality and notification apply. For example, UniqueNumber = 7 on a
    /// new instance stores 7 and notifies once, and repeating it does nothing.
    /// </summary>
    public override int? UniqueNumber
    {
        get => ImmTbInfoId;
        set => ImmTbInfoId = value;
    }

    /// <summary>
    /// A static, fixed text readable without an instance; the $ prefix changes nothing here.
    /// </summary>
    public static string FriendlyName => $"Immunization Tuberculosis Information";

    /// <summary>
    /// A short type name distinct from the longer FriendlyName text.
    /// </summary>
    public static string EntityName => $"TSpot";
}
