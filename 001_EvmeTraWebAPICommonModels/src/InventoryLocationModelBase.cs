/*
 * Wraps an inventory location business object as a web API model whose nine properties read from
 * that object only when first needed. Each property has its own backing field and init flag. The
 * first read copies the business object's value into the field and sets the flag. Any assignment
 * also sets the flag, so from then on only the field is returned. Assigned values stay in the
 * model and are never written back to the business object. Built without a business object, the
 * properties act as plain nullable fields, and UniqueNumber hands the id to the base type.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;


namespace EvmeTra.WebAPI.Common.Models
{
  public class InventoryLocationModelBase : EntityModelBase<InventoryLocationBLL>
  {
    #region Instance Variables & Constructor

    /// <summary>
    /// Backing fields start null and hold a real value only once the matching init flag is true.
    /// </summary>
    private int? _inventorylocationid;
    private string _name;
    private bool? _active;
    private string _createuser;
    private DateTime? _createdate;
    private string _updateuser;
    private DateTime? _updatedate;
    private string _deleteuser;
    private DateTime? _deletedate;

    /// <summary>
    /// Only the business-object constructor sets this; the parameterless constructor leaves it
    /// null, so every getter then skips the copy step.
    /// </summary>
    protected readonly InventoryLocationBLL bllObj = null;


    // Backup init values don't exist in BLL
    private bool initinventorylocationid = false;
    /// <summary>
    /// Each init flag in this group pairs with one backing field. A null field with a false flag
    /// means not loaded yet, while a null field with a true flag is a real null that must not be
    /// reloaded.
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
    protected InventoryLocationModelBase()
      : base()
    { }
    // Constructor that uses Business Layer model
    protected InventoryLocationModelBase(InventoryLocationBLL bllObj)
      : base(bllObj)
      {
        // Every getter reads from this reference on first access, and because it is readonly a
        // model cannot be pointed at another business object later.
        this.bllObj = bllObj;
      }

    #endregion

    #region Public Properties

    /// <summary>
    /// Descriptive metadata only; the accessors below do not check MaxLength or Required
    /// themselves.
    /// </summary>
    [PropertyDescription(MaxLength = 9,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Inventory Location Id",
                   Hint = "The unique number of the Inventory Location record.", 
                   Required = false,
                   Scale = 0)]
    public virtual int? InventoryLocationId
    {
      get
      {
        // The copy happens once, so changes made to the business object after the first read are
        // not seen here. For example, if its id is 5 when first read and later becomes 7, this
        // property still returns 5.
        if (bllObj != null && !this.initinventorylocationid)
        {
          this.initinventorylocationid = true;
          this._inventorylocationid = bllObj.InventoryLocationId;
        }

        return this._inventorylocationid;
      }
      set
      {
        this._inventorylocationid = value;
        // The value stays in this model; the business object's InventoryLocationId is not touched.
        this.initinventorylocationid = true;
      }
    }
    [PropertyDescription(MaxLength = 60,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Name",
                   Hint = "The name of the Inventory Location.", 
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
        // Setting the flag keeps an assignment in place even when it is null: if the business
        // object's Name is "A", setting Name to null and reading it again gives null, not "A".
        this.initname = true;
      }
    }
    /// <summary>
    /// MaxLength 1 sits on a nullable bool; like the other attributes here, it is metadata the
    /// accessors do not apply.
    /// </summary>
    [PropertyDescription(MaxLength = 1,
                   LogicalFieldType = LogicalFieldType.Default,
                   Label = "Active",
                   Hint = "Indicates if the Inventory Location is active.", 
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
        // The audit user and date properties each load on their own first read, not as a group, so
        // reading CreateUser does not load CreateDate.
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
    /// Reads the id through InventoryLocationId, so calling it also triggers that property's first
    /// copy; this override declares no setter, so the id changes only through InventoryLocationId.
    /// </summary>
    public override int? UniqueNumber
    {
      get { return this.InventoryLocationId; }
    }

    #endregion
  }
}
