/*
 * Wraps a lab specimen type business object as a web API model whose nine properties copy from
 * that object when first read. Each property has a backing field and an init flag. A first read
 * loads the business object's value and sets the flag, and an assignment sets the flag too, so
 * afterwards only the stored field is returned. Assigned values are never pushed back to the
 * business object. With no business object the properties act as plain nullable fields, and
 * UniqueNumber supplies the id to the base type.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;


namespace EvmeTra.WebAPI.Common.Models
{
  public class LabSpecimenTypeModelBase : EntityModelBase<LabSpecimenTypeBLL>
  {
    #region Instance Variables & Constructor

    /// <summary>
    /// Null until the matching init flag is set by a first read or an assignment.
    /// </summary>
    private int? _labspecimentypeid;
    private string _name;
    private bool? _active;
    private string _createuser;
    private DateTime? _createdate;
    private string _updateuser;
    private DateTime? _updatedate;
    private string _deleteuser;
    private DateTime? _deletedate;

    /// <summary>
    /// Stays null after the parameterless constructor, and every getter then skips loading and
    /// returns its field.
    /// </summary>
    protected readonly LabSpecimenTypeBLL bllObj = null;


    // Backup init values don't exist in BLL
    private bool initlabspecimentypeid = false;
    /// <summary>
    /// With the flag above, each flag separates "not loaded yet" from "loaded or set as null", so
    /// an assigned null is not reloaded from the business object on the next read.
    /// </summary>
    private bool initname = false;
    private bool initactive = false;
    private bool initcreateuser = false;
    private bool initcreatedate = false;
    private bool initupdateuser = false;
    private bool initupdatedate = false;
    private bool initdeleteuser = false;
    private bool initdeletedate = false;

    // Default constructor  
    protected LabSpecimenTypeModelBase()
      : base()
    { }
    // Constructor that uses Business Layer model
    protected LabSpecimenTypeModelBase(LabSpecimenTypeBLL bllObj)
      : base(bllObj)
      {
        // Source for every getter's first read; readonly, so the model keeps this one business
        // object for its lifetime.
        this.bllObj = bllObj;
      }

    #endregion

    #region Public Properties

    /// <summary>
    /// Descriptive metadata; these accessors do not check MaxLength or Required.
    /// </summary>
    [PropertyDescription(MaxLength = 9,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Lab Specimen Type ID",
                   Hint = "Specimen Type ID", 
                   Required = false,
                   Scale = 0)]
    public virtual int? LabSpecimenTypeId
    {
      get
      {
        // The load is done once, so later business object changes are not reflected. If its id is
        // 12 when first read and 13 afterwards, this property still returns 12.
        if (bllObj != null && !this.initlabspecimentypeid)
        {
          this.initlabspecimentypeid = true;
          this._labspecimentypeid = bllObj.LabSpecimenTypeId;
        }

        return this._labspecimentypeid;
      }
      set
      {
        this._labspecimentypeid = value;
        // Only the model's copy is updated; LabSpecimenTypeId on the business object is not
        // changed.
        this.initlabspecimentypeid = true;
      }
    }
    [PropertyDescription(MaxLength = 40,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Name",
                   Hint = "Specimen Type Name", 
                   Required = true,
                   Scale = 0)]
    public virtual string Name
    {
      get
      {
        if (bllObj != null && !this.initname)
        {
          this.initname = true;
          this._name = bllObj.Name;
        }

        return this._name;
      }
      set
      {
        this._name = value;
        // The flag keeps a null assignment from being undone: if the business object's Name is
        // "A", setting Name to null and reading it again yields null, not "A".
        this.initname = true;
      }
    }
    /// <summary>
    /// MaxLength 1 on a nullable bool is metadata only, not applied by the accessors.
    /// </summary>
    [PropertyDescription(MaxLength = 1,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Active",
                   Hint = "Active Indicator", 
                   Required = true,
                   Scale = 0)]
    public virtual bool? Active
    {
      get
      {
        if (bllObj != null && !this.initactive)
        {
          this.initactive = true;
          this._active = bllObj.Active;
        }

        return this._active;
      }
      set
      {
        this._active = value;
        this.initactive = true;
      }
    }
    [PropertyDescription(MaxLength = 60,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Create User",
                   Hint = "", 
                   Required = false,
                   Scale = 0)]
    public virtual string CreateUser
    {
      get
      {
        if (bllObj != null && !this.initcreateuser)
        {
          this.initcreateuser = true;
          this._createuser = bllObj.CreateUser;
        }

        return this._createuser;
      }
      set
      {
        this._createuser = value;
        this.initcreateuser = true;
      }
    }
    [PropertyDescription(MaxLength = 0,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Create Date",
                   Hint = "", 
                   Required = false,
                   Scale = 0)]
    public virtual DateTime? CreateDate
    {
      get
      {
        // Audit user and date properties load one by one on their own first read; reading
        // CreateUser leaves CreateDate unloaded.
        if (bllObj != null && !this.initcreatedate)
        {
          this.initcreatedate = true;
          this._createdate = bllObj.CreateDate;
        }

        return this._createdate;
      }
      set
      {
        this._createdate = value;
        this.initcreatedate = true;
      }
    }
    [PropertyDescription(MaxLength = 60,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Update User",
                   Hint = "", 
                   Required = false,
                   Scale = 0)]
    public virtual string UpdateUser
    {
      get
      {
        if (bllObj != null && !this.initupdateuser)
        {
          this.initupdateuser = true;
          this._updateuser = bllObj.UpdateUser;
        }

        return this._updateuser;
      }
      set
      {
        this._updateuser = value;
        this.initupdateuser = true;
      }
    }
    [PropertyDescription(MaxLength = 0,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Update Date",
                   Hint = "", 
                   Required = false,
                   Scale = 0)]
    public virtual DateTime? UpdateDate
    {
      get
      {
        if (bllObj != null && !this.initupdatedate)
        {
          this.initupdatedate = true;
          this._updatedate = bllObj.UpdateDate;
        }

        return this._updatedate;
      }
      set
      {
        this._updatedate = value;
        this.initupdatedate = true;
      }
    }
    [PropertyDescription(MaxLength = 60,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Delete User",
                   Hint = "", 
                   Required = false,
                   Scale = 0)]
    public virtual string DeleteUser
    {
      get
      {
        if (bllObj != null && !this.initdeleteuser)
        {
          this.initdeleteuser = true;
          this._deleteuser = bllObj.DeleteUser;
        }

        return this._deleteuser;
      }
      set
      {
        this._deleteuser = value;
        this.initdeleteuser = true;
      }
    }
    [PropertyDescription(MaxLength = 0,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Delete Date",
                   Hint = "", 
                   Required = false,
                   Scale = 0)]
    public virtual DateTime? DeleteDate
    {
      get
      {
        if (bllObj != null && !this.initdeletedate)
        {
          this.initdeletedate = true;
          this._deletedate = bllObj.DeleteDate;
        }

        return this._deletedate;
      }
      set
      {
        this._deletedate = value;
        this.initdeletedate = true;
      }
    }

    /// <summary>
    /// Uses LabSpecimenTypeId and so triggers its first load; this override declares no setter, so
    /// the id changes only through LabSpecimenTypeId.
    /// </summary>
    public override int? UniqueNumber
    {
      get { return this.LabSpecimenTypeId; }
    }

    #endregion
  }
}
