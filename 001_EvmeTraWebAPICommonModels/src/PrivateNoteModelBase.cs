/*
 * Wraps a PrivateNoteBLL as an API model whose properties load lazily: each getter copies its
 * value from the wrapped object the first time it is read, then keeps returning that cached copy.
 * A setter replaces the cached value, and the wrapped object is not read for that property
 * afterwards. Each property has a backing field and an init flag, and bllObj is shared state that
 * is read but never written here. UniqueNumber exposes PrivateNoteId through the same lazy path,
 * so the base class gets the note's id without a separate load step.
 */
using System;
using System.Data.SqlClient;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient.PrivateNote;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;
using EvmeTra.WebAPI.Common.Controllers;

namespace EvmeTra.WebAPI.Common.Models
{
  public class PrivateNoteModelBase : EntityModelBase<PrivateNoteBLL>
  {
    #region Fields...

    /// <summary>
    /// Each backing field holds either the value copied from bllObj or the value last assigned
    /// through the setter, and stays null until one of those happens.
    /// </summary>
    private int? _privatenoteid;
    private int? _patientid;
    private int? _encounterid;
    private int? _divisionid;
    private int? _privatenotetypeid;
    private string _note;
    private string _createuser;
    private DateTime? _createdate;
    private string _updateuser;
    private DateTime? _updatedate;
    private string _deleteuser;
    private DateTime? _deletedate;

    /// <summary>
    /// This is the source for every lazy read below. It is null when the parameterless constructor
    /// is used, so each getter then just returns its backing field.
    /// </summary>
    protected readonly PrivateNoteBLL bllObj;

    /// <summary>
    /// Each flag turns true once its backing field is authoritative. Nothing here resets a flag, so
    /// a value is read from bllObj at most once per property.
    /// </summary>
    private bool initprivatenoteid = false;
    private bool initpatientid = false;
    private bool initencounterid = false;
    private bool initdivisionid = false;
    private bool initprivatenotetypeid = false;
    private bool initnote = false;
    private bool initcreateuser = false;
    private bool initcreatedate = false;
    private bool initupdateuser = false;
    private bool initupdatedate = false;
    private bool initdeleteuser = false;
    private bool initdeletedate = false;
    #endregion

    #region Constructors...

    /// <summary>
    /// With no wrapped object, every property starts as null and only changes through its setter.
    /// </summary>
    protected PrivateNoteModelBase() : base() { }
    protected PrivateNoteModelBase(PrivateNoteBLL bllObj) : base(bllObj)
    {
      // The object is kept here as well as being passed to the base constructor, because the
      // getters below read this field.
      this.bllObj = bllObj;
    }
    #endregion

    #region Public Properties...

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Private Note Id", Hint = @"Unique identifier for the Private Note Table", Required = false, Scale = 0)]
    public virtual int? PrivateNoteId
    {
      get {
        // The flag is set before bllObj is read. If that read throws, the flag is already true and
        // the field keeps its null default, so later reads return null instead of trying again.
        if(bllObj != null && !initprivatenoteid)
        {
          initprivatenoteid = true;
          _privatenoteid = bllObj.PrivateNoteId;
        }
		return _privatenoteid;
      }
      set {
        // Assigning a value, null included, marks the property as loaded, so the getter never
        // falls back to bllObj afterwards. The setter does not write the value into bllObj.
        _privatenoteid = value;
        initprivatenoteid = true;
      }
    }

    /// <summary>
    /// Required = true sits only on the attribute; this class does not enforce it, and the getter
    /// can still return null.
    /// </summary>
    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Patient Id", Hint = @"Unique identifier of the patient", Required = true, Scale = 0)]
    public virtual int? PatientId
    {
      get {
        // For example, if bllObj.PatientId is 42, the first get caches 42. If the wrapped object
        // later changes to 43, this property still returns 42.
        if(bllObj != null && !initpatientid)
        {
          initpatientid = true;
          _patientid = bllObj.PatientId;
        }
		return _patientid;
      }
      set {
        _patientid = value;
        initpatientid = true;
      }
    }

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Encounter Id", Hint = @"Optional, unique identifier of the encounter", Required = false, Scale = 0)]
    public virtual int? EncounterId
    {
      get {
        if(bllObj != null && !initencounterid)
        {
          initencounterid = true;
          _encounterid = bllObj.EncounterId;
        }
		return _encounterid;
      }
      set {
        _encounterid = value;
        initencounterid = true;
      }
    }

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Division Id", Hint = @"Optional, unique identifier of the division", Required = false, Scale = 0)]
    public virtual int? DivisionId
    {
      get {
        if(bllObj != null && !initdivisionid)
        {
          initdivisionid = true;
          _divisionid = bllObj.DivisionId;
        }
		return _divisionid;
      }
      set {
        _divisionid = value;
        initdivisionid = true;
      }
    }

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Private Note Type Id", Hint = @"Unique identifier of the Private Note Type", Required = true, Scale = 0)]
    public virtual int? PrivateNoteTypeId
    {
      get {
        if(bllObj != null && !initprivatenotetypeid)
        {
          initprivatenotetypeid = true;
          _privatenotetypeid = bllObj.PrivateNoteTypeId;
        }
		return _privatenotetypeid;
      }
      set {
        _privatenotetypeid = value;
        initprivatenotetypeid = true;
      }
    }

    /// <summary>
    /// The whole note text is copied once on first read. Later changes to bllObj.Note are not seen.
    /// </summary>
    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Note", Hint = @"Provider private note", Required = false, Scale = 0)]
    public virtual string Note
    {
      get {
        if(bllObj != null && !initnote)
        {
          initnote = true;
          _note = bllObj.Note;
        }
		return _note;
      }
      set {
        _note = value;
        initnote = true;
      }
    }

    [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.NonSensitiveData, Label = @"Create User", Hint = @"", Required = false, Scale = 0)]
    public virtual string CreateUser
    {
      get {
        if(bllObj != null && !initcreateuser)
        {
          initcreateuser = true;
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
          // This is read the same way as the other properties; no delete handling happens in this
          // class.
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
    /// Reading this triggers the PrivateNoteId lazy load. On a model built without bllObj whose id
    /// was never set, it returns null.
    /// </summary>
    public override int? UniqueNumber => PrivateNoteId;
    #endregion
  }
}
