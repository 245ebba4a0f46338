/*
 * Wraps a lab container business object as a web API model whose nine properties copy from that
 * object on first read. Every property pairs a backing field with an init flag. The first read
 * loads the business object's value and sets the flag, and an assignment sets it too, so later
 * reads return the stored field alone. Assignments are kept in the model and are not written to
 * the business object. Without a business object the properties behave as plain nullable fields,
 * and UniqueNumber returns the id for the base type.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;


namespace EvmeTra.WebAPI.Common.Models
{
  public class LabContainerModelBase : EntityModelBase<LabContainerBLL>
  {
    #region Instance Variables & Constructor

    /// <summary>
    /// Each field is null until its init flag is set by a first read or an assignment.
    /// </summary>
    private int? _labcontainerid;
    private string _name;
    private bool? _active;
    private string _createuser;
    private DateTime? _createdate;
    private string _updateuser;
    private DateTime? _updatedate;
    private string _deleteuser;
    private DateTime? _deletedate;

    /// <summary>
    /// The parameterless constructor leaves this null, and every getter then skips the copy and
    /// returns its own field.
    /// </summary>
    protected readonly LabContainerBLL bllObj = null;


    // Backup init values don't exist in BLL
    private bool initlabcontainerid = false;
    /// <summary>
    /// Together with the flag above, each flag tells "not loaded" apart from "set to null". Without
    /// it, a null assigned by a caller would be overwritten from the business object on the next
    /// read.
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
    protected LabContainerModelBase()
      : base()
    { }
    // Constructor that uses Business Layer model
    protected LabContainerModelBase(LabContainerBLL bllObj)
      : base(bllObj)
      {
        // Every getter copies from this reference on first access; it is readonly, so a model
        // stays bound to one business object.
        this.bllObj = bllObj;
      }

    #endregion

    #region Public Properties

    /// <summary>
    /// Metadata only; the accessors below do not enforce MaxLength or Required.
    /// </summary>
    [PropertyDescription(MaxLength = 9,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Lab Container ID",
                   Hint = "Container Uniquen Number.", 
                   Required = false,
                   Scale = 0)]
    public virtual int? LabContainerId
    {
      get
      {
        // The copy is made once, so later changes on the business object do not appear. If its id
        // is 8 at the first read and 9 afterwards, this property still returns 8.
        if (bllObj != null && !this.initlabcontainerid)
        {
          this.initlabcontainerid = true;
          this._labcontainerid = bllObj.LabContainerId;
        }

        return this._labcontainerid;
      }
      set
      {
        this._labcontainerid = value;
        // Changes only the model's field; the business object's LabContainerId is unchanged.
        this.initlabcontainerid = true;
      }
    }
    [PropertyDescription(MaxLength = 40,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Name",
                   Hint = "Container Name.", 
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
        // Setting the flag makes even a null assignment stick: if the business object's Name is
        // "A", assigning null and reading Name again returns null, not "A".
        this.initname = true;
      }
    }
    /// <summary>
    /// MaxLength 1 on a nullable bool is metadata that the accessors do not apply.
    /// </summary>
    [PropertyDescription(MaxLength = 1,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Active",
                   Hint = "Active Indicator.", 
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
        // Each audit user and date property loads on its own first read, so reading CreateUser
        // does not load CreateDate.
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
    /// Reads via LabContainerId and so triggers that property's first copy; this override has no
    /// setter, so the id is changed only through LabContainerId.
    /// </summary>
    public override int? UniqueNumber
    {
      get { return this.LabContainerId; }
    }

    #endregion
  }
}
