/*
 * Holds one body part record as nullable, change-notifying properties on top of EntityModelBase,
 * linked to its parent body area through the required BodyAreaId. Every setter checks the new
 * value against its backing field and returns early when they match, so OnPropertyChanged receives
 * the value and property name only on a real change. PropertyDescription and DisplayName
 * attributes carry labels, hints and limits for each field. Standard DataAnnotations validation
 * rests on the Required and MaxLength attributes alone, which cover BodyAreaId, Name, Preventive,
 * Active and the user fields. UniqueNumber maps the base class's record number onto BodyPartId,
 * and the static FriendlyName and EntityName name the type.
 */
using System;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
  public class BodyPartModelBase : EntityModelBase
  {
    /// <summary>
    /// Backing fields are all nullable, so an unassigned BodyAreaId, Preventive or Active reads as
    /// null rather than 0 or false; that null is what their Required attributes detect.
    /// </summary>
    private string _fullDranelixCode;
    private int? _bodyPartId;
    private int? _bodyAreaId;
    private string _name;
    private DranelixInjuryBodyPartCode? _dranelixCode;
    private bool? _preventive;
    private bool? _active;
      
    /// <summary>
    /// Audit fields follow the same guarded pattern and hold only what callers assign; this class
    /// fills none of them in.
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
        // Equal string contents count as no change, so reassigning the same code text raises
        // nothing; null and "" are different values here and switching between them notifies.
        if (value == _fullDranelixCode)
          return;
        _fullDranelixCode = value;
        OnPropertyChanged(value, nameof(FullDranelixCode));
      }
    }
		
	    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Body Part ID", Description = "", Hint = "The unique number of the Body Part record.", ParentTable = "" )]
    [DisplayName("Body Part ID")]
    public virtual int? BodyPartId { 
      get { return _bodyPartId; } 
      set { 
        if (value == _bodyPartId)
          return;
        _bodyPartId = value;
        OnPropertyChanged(value, nameof(BodyPartId));
      }
    }
		
	    /// <summary>
	    /// Required checks only for null on a non-string value, so BodyAreaId = 0 or -3 passes
	    /// validation and only an unset parent id fails; whether the id refers to an existing area
	    /// is not checked here.
	    /// </summary>
	    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Body Area ID", Description = "", Hint = "The Body Area that the Body Part is related to.", ParentTable = "" )]
    [DisplayName("Body Area ID")]
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Body Area ID is required")]
    public virtual int? BodyAreaId { 
      get { return _bodyAreaId; } 
      set { 
        // The int? comparison is lifted: moving a part from area 4 to area 7 notifies, setting 4
        // again does not, and null to null returns early.
        if (value == _bodyAreaId)
          return;
        _bodyAreaId = value;
        OnPropertyChanged(value, nameof(BodyAreaId));
      }
    }
		
	    /// <summary>
	    /// Validators read the DataAnnotations attributes below rather than PropertyDescription:
	    /// null, "" or all-whitespace fails Required, an 81-character name fails MaxLength, and the
	    /// setter itself accepts any of them.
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
	    /// Nullable enum of Dranelix body-part codes, so a part may carry no code; it is stored
	    /// apart from the FullDranelixCode string.
	    /// </summary>
	    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dranelix Code", Description = "", Hint = "The Dranelix Bodypart or System code.", ParentTable = "" )]
    [DisplayName("Dranelix Code")]
    public virtual DranelixInjuryBodyPartCode? DranelixCode { 
      get { return _dranelixCode; } 
      set { 
        // Re-selecting the current enum value compares equal and raises nothing.
        if (value == _dranelixCode)
          return;
        _dranelixCode = value;
        OnPropertyChanged(value, nameof(DranelixCode));
      }
    }
		
	    /// <summary>
	    /// For bool? Required fails only on null, so Preventive = false is valid; the flag must be
	    /// answered, not set to true.
	    /// </summary>
	    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Preventive", Description = "", Hint = "Indicates if the Injury is Preventive.", ParentTable = "" )]
    [DisplayName("Preventive")]
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Preventive is required")]
    public virtual bool? Preventive { 
      get { return _preventive; } 
      set { 
        if (value == _preventive)
          return;
        _preventive = value;
        OnPropertyChanged(value, nameof(Preventive));
      }
    }
		
	    /// <summary>
	    /// As with Preventive, false passes validation and only null is rejected.
	    /// </summary>
	    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Body Area is active", ParentTable = "" )]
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
	    /// MaxLength(60) counts characters and ignores null, so an unset create user passes; the
	    /// setter stores a 61-character name and only validation flags it.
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
        // DateTime comparison looks at ticks only, so the same date and time reassigned with
        // another Kind is treated as unchanged.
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
    /// Overriding lets base-class code that handles RowVersion through an EntityModelBase reference
    /// use this field and its notification.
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
    /// Delegates to BodyPartId in both directions: a write passes BodyPartId's guard and the change
    /// is reported to OnPropertyChanged under the name BodyPartId.
    /// </summary>
    public override int? UniqueNumber
    {
      get { return BodyPartId; }
      set { BodyPartId = value; }
    }

    /// <summary>
    /// FriendlyName and EntityName are static, so they are read through the type name and a derived
    /// model can only hide them, not override them; EntityName is the spaceless form.
    /// </summary>
    public static string FriendlyName
    {
      get { return "Body Part"; }
    }

    public static string EntityName
    {
      get { return "BodyPart"; }
    }
  }
}
