using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net.Http.Headers;
using System.Dynamic;
using System.Text.Json;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
  /// <summary>
  /// Client-side model of one data-exchange interface, with editor metadata and validation
  /// attributes on each property. Every setter raises a change notification only when the new value
  /// differs from the stored one, so assigning the same value twice never notifies listeners.
  /// </summary>
  public class InterfaceModelBase : EntityModelBase
  {        
    #region Declarations

    /// <summary>
    /// The unique number of the interface.
    /// </summary>
    private int? _interfaceId;
    /// <summary>
    /// The name of the Interface.
    /// </summary>
    private string _name;
    /// <summary>
    /// Indicates whether the Interface is Inbound or Outbound
    /// </summary>
    private InterfaceDirection? _direction;
    /// <summary>
    /// Which code editor this interface should be display in.  Only needed if the interface needs mapped to clinical codes for the purpose of entering code identifiers
    /// </summary>
    private InterfaceCodeDisplay? _codeEditorDisplayType;
    /// <summary>
    /// Only needed if the interface needs to be mapped to providers for the purpose of adding provider identifiers.
    /// </summary>
    private bool? _displayInUserEditor;
    /// <summary>
    /// For an ADT Interface (Transform Patient) indicates if an ADT record should be sent when the Patient checks in for an Appointment. 
    /// </summary>
    private bool? _sendOnApptCheckIn;
    /// <summary>
    /// Maximum length of Sig. allowed when ordering a Medication associated with the Interface.
    /// </summary>
    private int? _maxSigLength;
    /// <summary>
    /// Specifies the type of medication that this interface uses.
    /// </summary>
    private MedicationType? _medicationType;
    /// <summary>
    /// Only needed if the interface needs to be mapped to Plans.
    /// </summary>
    private bool? _displayInPlanEditor;
    /// <summary>
    /// When true Controlled Substances must be electronically signed.
    /// </summary>
    private bool? _signControlledMeds;
    /// <summary>
    /// When true Electronic Prescribing Summary screen will show for Non-Controlled Substances.
    /// </summary>
    private bool? _nonCsSummary;
    /// <summary>
    /// A token that assigns the interface to a specific I-Link service.  If you only have one instance of I-Link then leave this empty.
    /// </summary>
    private string _serviceToken;
    /// <summary>
    /// The type of Payload for Medication Interfaces.  Only needed if displaying the Medication Summary or Signing Medications.
    /// </summary>
    private MedPayloadType? _medPayloadType;
    private string _createUser;
    private DateTime? _createDate;
    private string _updateUser;
    private DateTime? _updateDate;
    private string _deleteUser;
    private DateTime? _deleteDate;
    private string _rowVersion;
    #endregion

    #region Properties

    /// <summary>
    /// The unique number of the interface.
    /// </summary>
    [PropertyDescription(Required = false, 
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Interface ID",
                         Description = "",
                         Hint = "The unique number of the interface.",
                         ParentTable = "")]
    [DisplayName("Interface ID")]
    public virtual int? InterfaceId 
    {
       get { return _interfaceId;} 
       
       set 
       {
           // For nullable value types, != compares with lifted semantics. Null compared with null
           // counts as equal, and null compared with any value counts as different, so clearing a
           // set value still notifies.
           if (value != _interfaceId) 
           {
               _interfaceId = value;
               // The new value is passed as the argument. The property name comes from whatever
               // OnPropertyChanged in the base class does with it.
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// The name of the Interface.
    /// </summary>
    [PropertyDescription(Required = true, 
                         MaxLength = 100,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Name",
                         Description = "",
                         Hint = "The name of the Interface.",
                         ParentTable = "")]
    [DisplayName("Name")]
    [MaxLength(100, ErrorMessage="Name exceeds maximum length of 100")]
    [Required(ErrorMessage="Name is required")]
    public virtual string Name 
    {
       get { return _name;} 
       
       set 
       {
           // For strings, != compares content, not reference. A string with the same text
           // therefore raises no notification. An empty string and null count as different, so
           // switching between them does notify.
           if (value != _name) 
           {
               _name = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// Indicates whether the Interface is Inbound or Outbound
    /// </summary>
    [PropertyDescription(Required = true, 
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Direction",
                         Description = "",
                         Hint = "Indicates whether the Interface is Inbound or Outbound",
                         ParentTable = "")]
    [DisplayName("Direction")]
    [Required(ErrorMessage="Direction is required")]
    public virtual InterfaceDirection? Direction 
    {
       get { return _direction;} 
       
       set 
       {
           if (value != _direction) 
           {
               _direction = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// Which code editor this interface should be display in.  Only needed if the interface needs mapped to clinical codes for the purpose of entering code identifiers
    /// </summary>
    [PropertyDescription(Required = true, 
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Code Editor Display",
                         Description = "",
                         Hint = "Which code editor this interface should be display in.  Only needed if the interface needs mapped to clinical codes for the purpose of entering code identifiers",
                         ParentTable = "")]
    [DisplayName("Code Editor Display")]
    [Required(ErrorMessage="Code Editor Display is required")]
    public virtual InterfaceCodeDisplay? CodeEditorDisplayType 
    {
       get { return _codeEditorDisplayType;} 
       
       set 
       {
           if (value != _codeEditorDisplayType) 
           {
               _codeEditorDisplayType = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// Only needed if the interface needs to be mapped to providers for the purpose of adding provider identifiers.
    /// </summary>
    [PropertyDescription(Required = true, 
                         MaxLength = 1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Display In User Editor",
                         Description = "",
                         Hint = "Only needed if the interface needs to be mapped to providers for the purpose of adding provider identifiers.",
                         ParentTable = "")]
    [DisplayName("Display In User Editor")]
    [Required(ErrorMessage="Display In User Editor is required")]
    public virtual bool? DisplayInUserEditor 
    {
       get { return _displayInUserEditor;} 
       
       set 
       {
           if (value != _displayInUserEditor) 
           {
               _displayInUserEditor = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// For an ADT Interface (Transform Patient) indicates if an ADT record should be sent when the Patient checks in for an Appointment. 
    /// </summary>
    [PropertyDescription(Required = false, 
                         MaxLength = 1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Send on Appt Check-In",
                         Description = "",
                         Hint = "For an ADT Interface (Transform Patient) indicates if an ADT record should be sent when the Patient checks in for an Appointment. ",
                         ParentTable = "")]
    [DisplayName("Send on Appt Check-In")]
    public virtual bool? SendOnApptCheckIn 
    {
       get { return _sendOnApptCheckIn;} 
       
       set 
       {
           if (value != _sendOnApptCheckIn) 
           {
               _sendOnApptCheckIn = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// Maximum length of Sig. allowed when ordering a Medication associated with the Interface.
    /// </summary>
    [PropertyDescription(Required = false, 
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Max. Sig. Length",
                         Description = "",
                         Hint = "Maximum length of Sig. allowed when ordering a Medication associated with the Interface.",
                         ParentTable = "")]
    [DisplayName("Max. Sig. Length")]
    public virtual int? MaxSigLength 
    {
       get { return _maxSigLength;} 
       
       set 
       {
           if (value != _maxSigLength) 
           {
               _maxSigLength = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// Specifies the type of medication that this interface uses.
    /// </summary>
    [PropertyDescription(Required = false, 
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Medication Type",
                         Description = "",
                         Hint = "Specifies the type of medication that this interface uses.",
                         ParentTable = "")]
    [DisplayName("Medication Type")]
    public virtual MedicationType? MedicationType 
    {
       get { return _medicationType;} 
       
       set 
       {
           if (value != _medicationType) 
           {
               _medicationType = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// Only needed if the interface needs to be mapped to Plans.
    /// </summary>
    [PropertyDescription(Required = true, 
                         MaxLength = 1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Display In Plan Editor",
                         Description = "",
                         Hint = "Only needed if the interface needs to be mapped to Plans.",
                         ParentTable = "")]
    [DisplayName("Display In Plan Editor")]
    [Required(ErrorMessage="Display In Plan Editor is required")]
    public virtual bool? DisplayInPlanEditor 
    {
       get { return _displayInPlanEditor;} 
       
       set 
       {
           if (value != _displayInPlanEditor) 
           {
               _displayInPlanEditor = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// When true Controlled Substances must be electronically signed.
    /// </summary>
    [PropertyDescription(Required = false, 
                         MaxLength = 1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Sign Controlled Substances",
                         Description = "",
                         Hint = "When true Controlled Substances must be electronically signed.",
                         ParentTable = "")]
    [DisplayName("Sign Controlled Substances")]
    public virtual bool? SignControlledMeds 
    {
       get { return _signControlledMeds;} 
       
       set 
       {
           if (value != _signControlledMeds) 
           {
               _signControlledMeds = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// When true Electronic Prescribing Summary screen will show for Non-Controlled Substances.
    /// </summary>
    [PropertyDescription(Required = false, 
                         MaxLength = 1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Show Electronic Prescribing Summary for Non-Controlled Substances.",
                         Description = "",
                         Hint = "When true Electronic Prescribing Summary screen will show for Non-Controlled Substances.",
                         ParentTable = "")]
    [DisplayName("Show Electronic Prescribing Summary for Non-Controlled Substances.")]
    public virtual bool? NonCsSummary 
    {
       get { return _nonCsSummary;} 
       
       set 
       {
           if (value != _nonCsSummary) 
           {
               _nonCsSummary = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// A token that assigns the interface to a specific I-Link service.  If you only have one instance of I-Link then leave this empty.
    /// </summary>
    [PropertyDescription(Required = false, 
                         MaxLength = 30,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Service Token",
                         Description = "",
                         Hint = "A token that assigns the interface to a specific I-Link service.  If you only have one instance of I-Link then leave this empty.",
                         ParentTable = "")]
    [DisplayName("Service Token")]
    [MaxLength(30, ErrorMessage="Service Token exceeds maximum length of 30")]
    public virtual string ServiceToken 
    {
       get { return _serviceToken;} 
       
       set 
       {
           if (value != _serviceToken) 
           {
               _serviceToken = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// The type of Payload for Medication Interfaces.  Only needed if displaying the Medication Summary or Signing Medications.
    /// </summary>
    [PropertyDescription(Required = false, 
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Med Payload Type",
                         Description = "",
                         Hint = "The type of Payload for Medication Interfaces.  Only needed if displaying the Medication Summary or Signing Medications.",
                         ParentTable = "")]
    [DisplayName("Med Payload Type")]
    public virtual MedPayloadType? MedPayloadType 
    {
       get { return _medPayloadType;} 
       
       set 
       {
           if (value != _medPayloadType) 
           {
               _medPayloadType = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// The audit fields below carry no Required attribute, so a new unsaved record passes
    /// validation with all of them null.
    /// </summary>
    [PropertyDescription(Required = false, 
                         MaxLength = 60,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Create User",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [DisplayName("Create User")]
    [MaxLength(60, ErrorMessage="Create User exceeds maximum length of 60")]
    public virtual string CreateUser 
    {
       get { return _createUser;} 
       
       set 
       {
           if (value != _createUser) 
           {
               _createUser = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// For the date audit fields, MaxLength = 0 in PropertyDescription appears on every non-string
    /// field in this file and goes with the absence of any [MaxLength] attribute. It should not be
    /// read as a zero-length limit.
    /// </summary>
    [PropertyDescription(Required = false, 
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
       get { return _createDate;} 
       
       set 
       {
           if (value != _createDate) 
           {
               _createDate = value;
               OnPropertyChanged(value);
           }
       }
    }

    [PropertyDescription(Required = false, 
                         MaxLength = 60,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Update User",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [DisplayName("Update User")]
    [MaxLength(60, ErrorMessage="Update User exceeds maximum length of 60")]
    public virtual string UpdateUser 
    {
       get { return _updateUser;} 
       
       set 
       {
           if (value != _updateUser) 
           {
               _updateUser = value;
               OnPropertyChanged(value);
           }
       }
    }

    [PropertyDescription(Required = false, 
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
       get { return _updateDate;} 
       
       set 
       {
           if (value != _updateDate) 
           {
               _updateDate = value;
               OnPropertyChanged(value);
           }
       }
    }

    [PropertyDescription(Required = false, 
                         MaxLength = 60,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Delete User",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [DisplayName("Delete User")]
    [MaxLength(60, ErrorMessage="Delete User exceeds maximum length of 60")]
    public virtual string DeleteUser 
    {
       get { return _deleteUser;} 
       
       set 
       {
           if (value != _deleteUser) 
           {
               _deleteUser = value;
               OnPropertyChanged(value);
           }
       }
    }

    [PropertyDescription(Required = false, 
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
       get { return _deleteDate;} 
       
       set 
       {
           if (value != _deleteDate) 
           {
               _deleteDate = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// RowVersion overrides a base member and is kept as a string. It has no length or required
    /// rule here, so any value is passed through unchanged.
    /// </summary>
    [PropertyDescription(Required = false, 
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
       get { return _rowVersion;} 
       
       set 
       {
           if (value != _rowVersion) 
           {
               _rowVersion = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// Maps the base class's generic key onto InterfaceId, so reading or writing UniqueNumber is
    /// the same as reading or writing InterfaceId. A write through either name raises one
    /// notification, from the InterfaceId setter, and raises it only when the value changes.
    /// </summary>
    public override int? UniqueNumber 
    {
        get { return InterfaceId; }
        set { InterfaceId = value; }
    }

    #endregion

    /// <summary>
    /// FriendlyName and EntityName are static and fixed, so they are identical across all
    /// instances.
    /// </summary>
    public static string FriendlyName 
    {
       get { return "Interface"; } 
    } 

    public static string EntityName
    {
       get { return "Interface"; } 
    } 
  }
}
