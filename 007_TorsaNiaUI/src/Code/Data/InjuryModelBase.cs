/*
 * Holds one injury record as nullable, change-notifying properties on EntityModelBase, tied to a
 * body part through the required BodyPartId and optionally to a diagnostic code through
 * DiagnosticCodeId. Alongside the ids it keeps two free-standing strings,
 * DiagnosticCodeDescription and FullDranelixCode, which no setter here derives or refreshes from
 * an id or enum value. Each setter compares against its backing field and calls OnPropertyChanged
 * with the new value and property name only when they differ. Standard DataAnnotations validation
 * covers BodyPartId, Name, Active and the three user fields, while PropertyDescription and
 * DisplayName only describe labels, hints and limits. UniqueNumber maps the base record number
 * onto InjuryId.
 */
using System;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
  public class InjuryModelBase : EntityModelBase
  {
    /// <summary>
    /// Every field is nullable, so an injury built without assignments has null ids, flags and
    /// dates; nothing here supplies defaults.
    /// </summary>
    private string _diagnosticCodeDescription;
    private string _fullDranelixCode;
    private int? _injuryId;
    private int? _bodyPartId;
    private string _name;
    private DranelixInjuryCode? _dranelixCode;
    private bool? _active;
    private int? _diagnosticCodeId;
      
    /// <summary>
    /// Audit fields use the same guarded setters and hold only what callers assign; this class
    /// never stamps them itself.
    /// </summary>
    private string _createUser;
    private DateTime? _createDate;
    private string _updateUser;
    private DateTime? _updateDate;
    private string _deleteUser;
    private DateTime? _deleteDate;

    private string _rowVersion;

	    /// <summary>
	    /// Changing DiagnosticCodeId does not touch this string, so after re-pointing an injury
	    /// from one diagnostic code to another the description still holds whatever was last
	    /// assigned until a caller sets it.
	    /// </summary>
	    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnostic Code", Description = "", Hint = "", ParentTable = "" )]
    [DisplayName("Diagnostic Code")]
    public virtual string DiagnosticCodeDescription { 
      get { return _diagnosticCodeDescription; } 
      set { 
        // String == compares text, so the same description assigned again returns here; null and
        // "" differ and switching between them notifies.
        if (value == _diagnosticCodeDescription)
          return;
        _diagnosticCodeDescription = value;
        OnPropertyChanged(value, nameof(DiagnosticCodeDescription));
      }
    }
		
	    /// <summary>
	    /// The full Dranelix code string is independent of the DranelixCode enum below; setting one
	    /// does not update the other.
	    /// </summary>
	    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dranelix Code", Description = "", Hint = "", ParentTable = "" )]
    [DisplayName("Dranelix Code")]
    public virtual string FullDranelixCode { 
      get { return _fullDranelixCode; } 
      set { 
        if (value == _fullDranelixCode)
          return;
        _fullDranelixCode = value;
        OnPropertyChanged(value, nameof(FullDranelixCode));
      }
    }
		
	    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury ID", Description = "", Hint = "The unique number of the Injury record.", ParentTable = "" )]
    [DisplayName("Injury ID")]
    public virtual int? InjuryId { 
      get { return _injuryId; } 
      set { 
        if (value == _injuryId)
          return;
        _injuryId = value;
        OnPropertyChanged(value, nameof(InjuryId));
      }
    }
		
	    /// <summary>
	    /// Required sees only null on an int?, so BodyPartId = 0 passes validation and only an
	    /// unset body part fails; the id is not looked up here.
	    /// </summary>
	    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Body Part", Description = "", Hint = "The Body Part that the Injury is related to.", ParentTable = "" )]
    [DisplayName("Body Part")]
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Body Part is required")]
    public virtual int? BodyPartId { 
      get { return _bodyPartId; } 
      set { 
        // Lifted comparison: 5 to 9 or 5 to null notifies, while 5 to 5 and null to null return
        // early.
        if (value == _bodyPartId)
          return;
        _bodyPartId = value;
        OnPropertyChanged(value, nameof(BodyPartId));
      }
    }
		
	    /// <summary>
	    /// Validators check the DataAnnotations attributes below: null, "" or whitespace-only fails
	    /// Required and 81 characters fails MaxLength, yet the setter stores any value regardless.
	    /// </summary>
	    [PropertyDescription(Required = true, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Injury.", ParentTable = "" )]
    [DisplayName("Name")]
    [System.ComponentModel.DataAnnotations.MaxLength(80, ErrorMessage = "Name exceeds maximum length of 80")]
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name is required")]
    public virtual string Name { 
      get { return _name; } 
      set { 
        if (value == _name)
          return;
        _name = value;
        OnPropertyChanged(value, nameof(Name));
      }
    }
		
	    /// <summary>
	    /// Nullable Dranelix injury or illness code; leaving it null is allowed.
	    /// </summary>
	    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dranelix Code", Description = "", Hint = "The Dranelix Injury or Illness code.", ParentTable = "" )]
    [DisplayName("Dranelix Code")]
    public virtual DranelixInjuryCode? DranelixCode { 
      get { return _dranelixCode; } 
      set { 
        // Enum values compare by their underlying number, so reassigning the current code raises
        // no notification.
        if (value == _dranelixCode)
          return;
        _dranelixCode = value;
        OnPropertyChanged(value, nameof(DranelixCode));
      }
    }
		
	    /// <summary>
	    /// Required on bool? rejects only null; false passes, so an inactive injury is valid.
	    /// </summary>
	    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Injury is active.", ParentTable = "" )]
    [DisplayName("Active")]
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Active is required")]
    public virtual bool? Active { 
      get { return _active; } 
      set { 
        if (value == _active)
          return;
        _active = value;
        OnPropertyChanged(value, nameof(Active));
      }
    }
		
	    /// <summary>
	    /// Unlike BodyPartId this id carries no Required attribute, so null passes validation and
	    /// leaves the injury without a diagnostic code.
	    /// </summary>
	    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnostic Code ID", Description = "", Hint = "The Diagnosis Code ID for the Injury.", ParentTable = "" )]
    [DisplayName("Diagnostic Code ID")]
    public virtual int? DiagnosticCodeId { 
      get { return _diagnosticCodeId; } 
      set { 
        if (value == _diagnosticCodeId)
          return;
        _diagnosticCodeId = value;
        OnPropertyChanged(value, nameof(DiagnosticCodeId));
      }
    }
		
	    /// <summary>
	    /// MaxLength(60) ignores null, so an unset user passes; a 61-character value is stored by
	    /// the setter and flagged only when validated.
	    /// </summary>
	    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "" )]
    [DisplayName("Create User")]
    [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
    public virtual string CreateUser { 
      get { return _createUser; } 
      set { 
        if (value == _createUser)
          return;
        _createUser = value;
        OnPropertyChanged(value, nameof(CreateUser));
      }
    }
		
	    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "" )]
    [DisplayName("Create Date")]
    public virtual DateTime? CreateDate { 
      get { return _createDate; } 
      set { 
        // DateTime equality ignores Kind and compares ticks, so the same date and time reassigned
        // with a different Kind is treated as unchanged.
        if (value == _createDate)
          return;
        _createDate = value;
        OnPropertyChanged(value, nameof(CreateDate));
      }
    }
		
	    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "" )]
    [DisplayName("Update User")]
    [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
    public virtual string UpdateUser { 
      get { return _updateUser; } 
      set { 
        if (value == _updateUser)
          return;
        _updateUser = value;
        OnPropertyChanged(value, nameof(UpdateUser));
      }
    }
		
	    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "" )]
    [DisplayName("Update Date")]
    public virtual DateTime? UpdateDate { 
      get { return _updateDate; } 
      set { 
        if (value == _updateDate)
          return;
        _updateDate = value;
        OnPropertyChanged(value, nameof(UpdateDate));
      }
    }
		
	    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "" )]
    [DisplayName("Delete User")]
    [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
    public virtual string DeleteUser { 
      get { return _deleteUser; } 
      set { 
        if (value == _deleteUser)
          return;
        _deleteUser = value;
        OnPropertyChanged(value, nameof(DeleteUser));
      }
    }
		
	    /// <summary>
	    /// DeleteUser and DeleteDate are independent fields; setting one leaves the other as it
	    /// was.
	    /// </summary>
	    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "" )]
    [DisplayName("Delete Date")]
    public virtual DateTime? DeleteDate { 
      get { return _deleteDate; } 
      set { 
        if (value == _deleteDate)
          return;
        _deleteDate = value;
        OnPropertyChanged(value, nameof(DeleteDate));
      }
    }
		
    /// <summary>
    /// As an override, code working through an EntityModelBase reference reads and writes this
    /// field and goes through its guarded setter.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "" )]
    [DisplayName("RowVersion")]
    public override string RowVersion { 
      get { return _rowVersion; } 
      set { 
        if (value == _rowVersion)
          return;
        _rowVersion = value;
        OnPropertyChanged(value, nameof(RowVersion));
      }
    }

    /// <summary>
    /// Reads and writes InjuryId: a write runs InjuryId's guard, and the name passed to
    /// OnPropertyChanged is InjuryId, never UniqueNumber.
    /// </summary>
    public override int? UniqueNumber
    {
      get { return InjuryId; }
      set { InjuryId = value; }
    }

    /// <summary>
    /// Here FriendlyName and EntityName both return "Injury", since the name has no space to drop;
    /// both are static and can only be hidden by a derived model.
    /// </summary>
    public static string FriendlyName
    {
      get { return "Injury"; }
    }

    public static string EntityName
    {
      get { return "Injury"; }
    }
  }
}
