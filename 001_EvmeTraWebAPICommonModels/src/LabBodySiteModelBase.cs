/*
 * Wraps a lab body site business object as a web API model whose nine properties copy from that
 * object only when first read. Each property pairs a backing field with an init flag. A first read
 * loads the business object's value and sets the flag, and an assignment sets the flag as well, so
 * later reads return only the stored field. Assignments never flow back to the business object.
 * With no business object the properties act as plain nullable fields, and UniqueNumber passes the
 * id to the base type.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;


namespace EvmeTra.WebAPI.Common.Models
{
  public class LabBodySiteModelBase : EntityModelBase<LabBodySiteBLL>
  {
    #region Instance Variables & Constructor

    /// <summary>
    /// These fields hold a value only after their init flag turns true; until then they are null.
    /// </summary>
    private int? _labbodysiteid;
    private string _name;
    private bool? _active;
    private string _createuser;
    private DateTime? _createdate;
    private string _updateuser;
    private DateTime? _updatedate;
    private string _deleteuser;
    private DateTime? _deletedate;

    /// <summary>
    /// Left null by the parameterless constructor, in which case every getter skips loading and
    /// returns its field as is.
    /// </summary>
    protected readonly LabBodySiteBLL bllObj = null;


    // Backup init values don't exist in BLL
    private bool initlabbodysiteid = false;
    /// <summary>
    /// With the flag above, each init flag tells apart "not loaded yet" from "loaded or assigned as
    /// null". That distinction is what stops an assigned null from being replaced on the next read.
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
    protected LabBodySiteModelBase()
      : base()
    { }
    // Constructor that uses Business Layer model
    protected LabBodySiteModelBase(LabBodySiteBLL bllObj)
      : base(bllObj)
      {
        // Kept as the source for every getter's first read; being readonly, it cannot be swapped
        // for another business object after construction.
        this.bllObj = bllObj;
      }

    #endregion

    #region Public Properties

    /// <summary>
    /// Metadata only; MaxLength and Required are not checked by these accessors.
    /// </summary>
    [PropertyDescription(MaxLength = 9,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Lab Body Site ID",
                   Hint = "Body Site Unique Number", 
                   Required = false,
                   Scale = 0)]
    public virtual int? LabBodySiteId
    {
      get
      {
        // Loads once, so later changes on the business object stay hidden. For example, if its id
        // is 3 at the first read and becomes 4 afterwards, this property still returns 3.
        if (bllObj != null && !this.initlabbodysiteid)
        {
          this.initlabbodysiteid = true;
          this._labbodysiteid = bllObj.LabBodySiteId;
        }

        return this._labbodysiteid;
      }
      set
      {
        this._labbodysiteid = value;
        // Only the model's copy changes; LabBodySiteId on the business object is left as it was.
        this.initlabbodysiteid = true;
      }
    }
    [PropertyDescription(MaxLength = 40,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Name",
                   Hint = "Body Site Name", 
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
        // Raising the flag here keeps even a null assignment: if the business object's Name is
        // "A", setting Name to null and reading again returns null, not "A".
        this.initname = true;
      }
    }
    /// <summary>
    /// A length of 1 on a nullable bool is descriptive metadata that the accessors ignore.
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
        // Each audit user and date property loads separately on its own first read, so reading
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
    /// Goes through LabBodySiteId, so it triggers that property's first load; with no setter in
    /// this override, the id is changed only through LabBodySiteId.
    /// </summary>
    public override int? UniqueNumber
    {
      get { return this.LabBodySiteId; }
    }

    #endregion
  }
}
