/*
 * Wraps a ProcedureBLL as an API model whose properties load lazily. Each getter copies its value
 * from the wrapped object on the first read and then returns the cached copy. A setter overrides
 * the value from then on, without reading or writing the wrapped object. Every property is loaded
 * on its own through its own backing field and init flag, so related values such as
 * ClinicalCodeId, Code and Description can come from different sources if only some were set.
 * UniqueNumber maps to ProcedureId, so identifying the entity uses the same lazy read as the
 * properties.
 */
using System;
using System.Data.SqlClient;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;
using EvmeTra.WebAPI.Common.Controllers;

namespace EvmeTra.WebAPI.Common.Models
{
  public class ProcedureModelBase : EntityModelBase<ProcedureBLL>
  {
    #region Fields...

    /// <summary>
    /// There is one backing field per public property. Each field is null until its first read
    /// through bllObj or its first assignment.
    /// </summary>
    private int? _procedureid;
    private int? _encounterid;
    private int? _clinicalcodeid;
    private string _code;
    private string _inputcode;
    private string _description;
    private string _shortdescription;
    /// <summary>
    /// Nullable enum fields let null mean "no value yet". A value copied from bllObj is stored as
    /// is, without any range check.
    /// </summary>
    private BillStatus? _billstatus;
    private int? _orderuserid;
    private int? _units;
    private int? _unitsbilled;
    private string _note;
    /// <summary>
    /// These flags can hold three states. Null is distinct from false, for example on a model built
    /// without bllObj where the property was never set.
    /// </summary>
    private bool? _restricted;
    private bool? _showonstatement;
    private string _actionguid;
    private bool? _includedinlocalinventory;
    private string _ndccode;
    private WhiteboardStatus? _whiteboardstatus;
    private string _createuser;
    private DateTime? _createdate;
    private string _updateuser;
    private DateTime? _updatedate;
    private string _deleteuser;
    private DateTime? _deletedate;

    /// <summary>
    /// This is the read-only source for the lazy getters. It is assigned only in the constructor
    /// and stays null on the parameterless path.
    /// </summary>
    protected readonly ProcedureBLL bllObj;

    /// <summary>
    /// Once a flag is true, its backing field wins over bllObj. No code here clears a flag again.
    /// </summary>
    private bool initprocedureid = false;
    private bool initencounterid = false;
    private bool initclinicalcodeid = false;
    private bool initcode = false;
    private bool initinputcode = false;
    private bool initdescription = false;
    private bool initshortdescription = false;
    private bool initbillstatus = false;
    private bool initorderuserid = false;
    private bool initunits = false;
    private bool initunitsbilled = false;
    private bool initnote = false;
    private bool initrestricted = false;
    private bool initshowonstatement = false;
    private bool initactionguid = false;
    private bool initincludedinlocalinventory = false;
    private bool initndccode = false;
    private bool initwhiteboardstatus = false;
    private bool initcreateuser = false;
    private bool initcreatedate = false;
    private bool initupdateuser = false;
    private bool initupdatedate = false;
    private bool initdeleteuser = false;
    private bool initdeletedate = false;
    #endregion

    #region Constructors...

    /// <summary>
    /// All properties start as null and can be filled only through their setters, for example when
    /// binding a new procedure.
    /// </summary>
    protected ProcedureModelBase() : base() { }
    protected ProcedureModelBase(ProcedureBLL bllObj) : base(bllObj)
    {
      // The getters read this field, not the base class copy.
      this.bllObj = bllObj;
    }
    #endregion

    #region Public Properties...

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Procedure", Hint = @"The unique number of the Procedure.", Required = false, Scale = 0)]
    public virtual int? ProcedureId
    {
      get {
        // The flag is set before the read. If bllObj.ProcedureId throws, later gets return the
        // null default rather than retrying.
        if(bllObj != null && !initprocedureid)
        {
          initprocedureid = true;
          _procedureid = bllObj.ProcedureId;
        }
		return _procedureid;
      }
      set {
        // Assigning null also counts as loaded, so an explicitly cleared value is not replaced by
        // the bllObj value.
        _procedureid = value;
        initprocedureid = true;
      }
    }

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Encounter ID", Hint = @"The Encounter that the Procedure is related to.", Required = true, Scale = 0)]
    public virtual int? EncounterId
    {
      get {
        if(bllObj != null && !initencounterid)
        {
          initencounterid = true;
          // Required = true on the attribute is not enforced here; the getter can return null.
          _encounterid = bllObj.EncounterId;
        }
		return _encounterid;
      }
      set {
        _encounterid = value;
        initencounterid = true;
      }
    }

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Clinical Code ID", Hint = @"The Procedure Code.  ", Required = true, Scale = 0)]
    public virtual int? ClinicalCodeId
    {
      get {
        if(bllObj != null && !initclinicalcodeid)
        {
          initclinicalcodeid = true;
          // Setting ClinicalCodeId does not change Code, InputCode, Description or
          // ShortDescription. Those values are still read from bllObj on their own first access.
          _clinicalcodeid = bllObj.ClinicalCodeId;
        }
		return _clinicalcodeid;
      }
      set {
        _clinicalcodeid = value;
        initclinicalcodeid = true;
      }
    }

    [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Code", Hint = @"The Clinical Code at the time that the Procedure was applied.", Required = true, Scale = 0)]
    public virtual string Code
    {
      get {
        if(bllObj != null && !initcode)
        {
          initcode = true;
          // The value is cached on first read. If bllObj.Code changes later, this property does
          // not reflect it.
          _code = bllObj.Code;
        }
		return _code;
      }
      set {
        _code = value;
        initcode = true;
      }
    }

    [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Input Code", Hint = @"The Clinical Input Code at the time that the Procedure was applied.", Required = false, Scale = 0)]
    public virtual string InputCode
    {
      get {
        if(bllObj != null && !initinputcode)
        {
          initinputcode = true;
          // This property loads independently of Code; either can be set or read without affecting
          // the other.
          _inputcode = bllObj.InputCode;
        }
		return _inputcode;
      }
      set {
        _inputcode = value;
        initinputcode = true;
      }
    }

    [PropertyDescription(MaxLength = 2000, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Description", Hint = @"The Procedure Description at the time that the Procedure was applied.", Required = true, Scale = 0)]
    public virtual string Description
    {
      get {
        if(bllObj != null && !initdescription)
        {
          initdescription = true;
          _description = bllObj.Description;
        }
		return _description;
      }
      set {
        _description = value;
        initdescription = true;
      }
    }

    [PropertyDescription(MaxLength = 255, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Short Description", Hint = @"The Procedure Short Description at the time that the Procedure was applied.", Required = false, Scale = 0)]
    public virtual string ShortDescription
    {
      get {
        if(bllObj != null && !initshortdescription)
        {
          initshortdescription = true;
          _shortdescription = bllObj.ShortDescription;
        }
		return _shortdescription;
      }
      set {
        _shortdescription = value;
        initshortdescription = true;
      }
    }

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Bill Status", Hint = @"The Bill Status for the Procedure.", Required = true, Scale = 0)]
    public virtual BillStatus? BillStatus
    {
      get {
        if(bllObj != null && !initbillstatus)
        {
          initbillstatus = true;
          // The property has the same name as its enum type, which C# allows. Here the member
          // access reads the wrapped object's property.
          _billstatus = bllObj.BillStatus;
        }
		return _billstatus;
      }
      set {
        _billstatus = value;
        initbillstatus = true;
      }
    }

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Ordered By", Hint = @"The User who applied the Procedure Code.", Required = true, Scale = 0)]
    public virtual int? OrderUserId
    {
      get {
        if(bllObj != null && !initorderuserid)
        {
          initorderuserid = true;
          _orderuserid = bllObj.OrderUserId;
        }
		return _orderuserid;
      }
      set {
        _orderuserid = value;
        initorderuserid = true;
      }
    }

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Units", Hint = @"The number of units for the applied Procedure.", Required = true, Scale = 0)]
    public virtual int? Units
    {
      get {
        if(bllObj != null && !initunits)
        {
          initunits = true;
          // For example, with bllObj Units 3 and UnitsBilled 1, setting Units = 2 leaves
          // UnitsBilled reading 1 from bllObj. This class does not check how the two values
          // relate.
          _units = bllObj.Units;
        }
		return _units;
      }
      set {
        _units = value;
        initunits = true;
      }
    }

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Units Billed", Hint = @"The number of Units that have already been billed.", Required = true, Scale = 0)]
    public virtual int? UnitsBilled
    {
      get {
        if(bllObj != null && !initunitsbilled)
        {
          initunitsbilled = true;
          // This value is copied once and never derived from Units.
          _unitsbilled = bllObj.UnitsBilled;
        }
		return _unitsbilled;
      }
      set {
        _unitsbilled = value;
        initunitsbilled = true;
      }
    }

    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Note", Hint = @"A general note related to the Procedure applied to an Encounter.", Required = false, Scale = 0)]
    public virtual string Note
    {
      get {
        if(bllObj != null && !initnote)
        {
          initnote = true;
          // The full note is copied on first read and not re-read afterwards.
          _note = bllObj.Note;
        }
		return _note;
      }
      set {
        _note = value;
        initnote = true;
      }
    }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Restricted", Hint = @"Indicates if the Procedure is Restricted and is viewable/printable by Users with the assigned security level.", Required = true, Scale = 0)]
    public virtual bool? Restricted
    {
      get {
        if(bllObj != null && !initrestricted)
        {
          initrestricted = true;
          // This can be null, not only true or false, so callers must treat null as a separate
          // case.
          _restricted = bllObj.Restricted;
        }
		return _restricted;
      }
      set {
        _restricted = value;
        initrestricted = true;
      }
    }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Show on Statement", Hint = @"Indicates if the Clinical Code should be printed on the Patient Statement.", Required = true, Scale = 0)]
    public virtual bool? ShowOnStatement
    {
      get {
        if(bllObj != null && !initshowonstatement)
        {
          initshowonstatement = true;
          _showonstatement = bllObj.ShowOnStatement;
        }
		return _showonstatement;
      }
      set {
        _showonstatement = value;
        initshowonstatement = true;
      }
    }

    [PropertyDescription(MaxLength = 128, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Action GUID", Hint = @"Indicates if the Procedure was applied as a result of a Form action.", Required = false, Scale = 0)]
    public virtual string ActionGuid
    {
      get {
        if(bllObj != null && !initactionguid)
        {
          initactionguid = true;
          // The value is kept as a plain string; nothing here parses it or checks its format.
          _actionguid = bllObj.ActionGuid;
        }
		return _actionguid;
      }
      set {
        _actionguid = value;
        initactionguid = true;
      }
    }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Included In Local Inventory", Hint = @"When true this procedure was dispensed from local inventory.", Required = false, Scale = 0)]
    public virtual bool? IncludedInLocalInventory
    {
      get {
        if(bllObj != null && !initincludedinlocalinventory)
        {
          initincludedinlocalinventory = true;
          // This is a three-state value like Restricted, loaded the same way.
          _includedinlocalinventory = bllObj.IncludedInLocalInventory;
        }
		return _includedinlocalinventory;
      }
      set {
        _includedinlocalinventory = value;
        initincludedinlocalinventory = true;
      }
    }

    [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"NDC Code", Hint = @"The NDC Code.", Required = false, Scale = 0)]
    public virtual string NdcCode
    {
      get {
        if(bllObj != null && !initndccode)
        {
          initndccode = true;
          // The value is copied as is, with no format or length check beyond what the attribute
          // declares.
          _ndccode = bllObj.NdcCode;
        }
		return _ndccode;
      }
      set {
        _ndccode = value;
        initndccode = true;
      }
    }

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Whiteboard Status", Hint = @"The status of the Procedure displayed on the Whiteboard.", Required = false, Scale = 0)]
    public virtual WhiteboardStatus? WhiteboardStatus
    {
      get {
        if(bllObj != null && !initwhiteboardstatus)
        {
          initwhiteboardstatus = true;
          // The enum value is copied once from bllObj. After a set, the wrapped object's status is
          // no longer read for this property.
          _whiteboardstatus = bllObj.WhiteboardStatus;
        }
		return _whiteboardstatus;
      }
      set {
        _whiteboardstatus = value;
        initwhiteboardstatus = true;
      }
    }

    [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Create User", Hint = @"", Required = false, Scale = 0)]
    public virtual string CreateUser
    {
      get {
        if(bllObj != null && !initcreateuser)
        {
          initcreateuser = true;
          // Each audit field loads separately, so setting UpdateUser here does not touch
          // UpdateDate or the wrapped object.
          _createuser = bllObj.CreateUser;
        }
		return _createuser;
      }
      set {
        _createuser = value;
        initcreateuser = true;
      }
    }

    [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Create Date", Hint = @"", Required = false, Scale = 0)]
    public virtual DateTime? CreateDate
    {
      get {
        if(bllObj != null && !initcreatedate)
        {
          initcreatedate = true;
          _createdate = bllObj.CreateDate;
        }
		return _createdate;
      }
      set {
        _createdate = value;
        initcreatedate = true;
      }
    }

    [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Update User", Hint = @"", Required = false, Scale = 0)]
    public virtual string UpdateUser
    {
      get {
        if(bllObj != null && !initupdateuser)
        {
          initupdateuser = true;
          _updateuser = bllObj.UpdateUser;
        }
		return _updateuser;
      }
      set {
        _updateuser = value;
        initupdateuser = true;
      }
    }

    [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Update Date", Hint = @"", Required = false, Scale = 0)]
    public virtual DateTime? UpdateDate
    {
      get {
        if(bllObj != null && !initupdatedate)
        {
          initupdatedate = true;
          _updatedate = bllObj.UpdateDate;
        }
		return _updatedate;
      }
      set {
        _updatedate = value;
        initupdatedate = true;
      }
    }

    [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Delete User", Hint = @"", Required = false, Scale = 0)]
    public virtual string DeleteUser
    {
      get {
        if(bllObj != null && !initdeleteuser)
        {
          initdeleteuser = true;
          _deleteuser = bllObj.DeleteUser;
        }
		return _deleteuser;
      }
      set {
        _deleteuser = value;
        initdeleteuser = true;
      }
    }

    [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Delete Date", Hint = @"", Required = false, Scale = 0)]
    public virtual DateTime? DeleteDate
    {
      get {
        if(bllObj != null && !initdeletedate)
        {
          initdeletedate = true;
          // This is copied like the other dates; no delete logic runs in this class.
          _deletedate = bllObj.DeleteDate;
        }
		return _deletedate;
      }
      set {
        _deletedate = value;
        initdeletedate = true;
      }
    }

    /// <summary>
    /// Reading this triggers the ProcedureId lazy load and returns null when neither bllObj nor a
    /// setter has supplied an id.
    /// </summary>
    public override int? UniqueNumber => ProcedureId;
    #endregion
  }
}
