/*
 * Holds one body area record as nullable, change-notifying properties built on EntityModelBase.
 * Each setter compares the incoming value with its backing field and returns early on a match, so
 * OnPropertyChanged receives the new value and property name only when the stored value actually
 * differs. DisplayName and PropertyDescription attributes carry labels, hints and limits for every
 * field. Standard DataAnnotations validators read only the Required and MaxLength attributes,
 * which cover Name, Active and the three user fields. UniqueNumber and RowVersion override base
 * members, with UniqueNumber mapping the base class's record number onto BodyAreaId, and the
 * static FriendlyName and EntityName give a spaced and a compact name for the type.
 */
using System;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
  public class BodyAreaModelBase : EntityModelBase
  {
    /// <summary>
    /// All backing fields are nullable, so a new instance starts with every property null and stays
    /// that way until assigned; the setters never substitute defaults, which leaves missing values
    /// to be caught by the Required attributes.
    /// </summary>
    private string _fullDranelixCode;
    private int? _bodyAreaId;
    private string _name;
    private DranelixInjuryGateCode? _dranelixCode;
    private bool? _active;
      
    /// <summary>
    /// The audit user and date fields are plain storage with the same guarded setters as the rest;
    /// nothing in this class fills them in, so they hold only what callers assign.
    /// </summary>
    private string _createUser;
    private DateTime? _createDate;
    private string _updateUser;
    private DateTime? _updateDate;
    private string _deleteUser;
    private DateTime? _deleteDate;

    private string _rowVersion;

	    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dranelix Code", Description = "", Hint = "", ParentTable = "" )]
    [DisplayName("Dranelix Code")]
    public virtual string FullDranelixCode { 
      get { return _fullDranelixCode; } 
      set { 
        // String == compares contents, so assigning an equal string built elsewhere counts as no
        // change and raises nothing; null to null also returns here, while null to "" differs and
        // notifies.
        if (value == _fullDranelixCode)
          return;
        _fullDranelixCode = value;
        OnPropertyChanged(value, nameof(FullDranelixCode));
      }
    }
		
	    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Body Area ID", Description = "", Hint = "The unique number of the Body Area record.", ParentTable = "" )]
    [DisplayName("Body Area ID")]
    public virtual int? BodyAreaId { 
      get { return _bodyAreaId; } 
      set { 
        // Lifted == on int?: changing from 12 to null or from null to 12 notifies, but null to
        // null and 12 to 12 return early.
        if (value == _bodyAreaId)
          return;
        _bodyAreaId = value;
        OnPropertyChanged(value, nameof(BodyAreaId));
      }
    }
		
	    /// <summary>
	    /// Validators read the DataAnnotations pair below, not PropertyDescription: with default
	    /// settings Required rejects null, "" and whitespace such as "  ", and MaxLength rejects an
	    /// 81-character name while letting null through; the setter itself stores any of these
	    /// unchecked.
	    /// </summary>
	    [PropertyDescription(Required = true, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Body Area.", ParentTable = "" )]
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
	    /// Stored as a nullable enum, so a body area may have no Dranelix gate code at all;
	    /// FullDranelixCode is a separate string and is not derived from this value here.
	    /// </summary>
	    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dranelix Code", Description = "", Hint = "Dranelix gate code for an Injury.", ParentTable = "" )]
    [DisplayName("Dranelix Code")]
    public virtual DranelixInjuryGateCode? DranelixCode { 
      get { return _dranelixCode; } 
      set { 
        // Enum equality compares underlying values, so re-selecting the current code raises
        // nothing.
        if (value == _dranelixCode)
          return;
        _dranelixCode = value;
        OnPropertyChanged(value, nameof(DranelixCode));
      }
    }
		
	    /// <summary>
	    /// Required on a bool? fails only for null; false passes, so an inactive area is valid and
	    /// only an unanswered flag is rejected.
	    /// </summary>
	    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Body Area is active.", ParentTable = "" )]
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
        // DateTime equality compares ticks and ignores Kind, so assigning the same date and time
        // with a different Kind counts as no change and raises nothing.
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
    /// As an override, any use of RowVersion through an EntityModelBase reference reaches this
    /// field and its guarded setter.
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
    /// No field of its own: get and set go through BodyAreaId, so a write runs BodyAreaId's guard
    /// and the name passed to OnPropertyChanged is BodyAreaId, not UniqueNumber; setting 12 when
    /// the id is already 12 raises nothing.
    /// </summary>
    public override int? UniqueNumber
    {
      get { return BodyAreaId; }
      set { BodyAreaId = value; }
    }

    /// <summary>
    /// Static members are not virtual, so a derived model with its own FriendlyName only hides this
    /// one; code that names BodyAreaModelBase still gets "Body Area".
    /// </summary>
    public static string FriendlyName
    {
      get { return "Body Area"; }
    }

    /// <summary>
    /// EntityName is the spaceless counterpart of FriendlyName and is likewise static, so it is
    /// read through the type name.
    /// </summary>
    public static string EntityName
    {
      get { return "BodyArea"; }
    }
  }
}
