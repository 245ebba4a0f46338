/*
 * Exposes a fee schedule record as a model whose properties read lazily from a wrapped
 * FeeScheduleBLL object. When a BLL object is supplied, each getter copies its value from that
 * object on the first read, caches it in a private field and raises a matching init flag, so later
 * reads never touch the BLL object again. A setter writes the same field and raises the same flag,
 * so an assigned value, even null, hides the BLL value from then on. With the parameterless
 * constructor bllObj stays null and every property returns only what was last assigned, or null.
 * UniqueNumber reads the identifier through the same lazy path.
 */
using System;
using SelveMex.Common.BLL.Financial;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Only subclasses can create it, through the two protected constructors below, because this
    /// class declares no public constructor.
    /// </summary>
    public class FeeScheduleModelBase : EntityModelBase<FeeScheduleBLL>
    {
		#region Local Variables

              /// <summary>
              /// Backing fields, one per public property; each holds either the value copied from
              /// bllObj on first read or the value last assigned, whichever came first.
              /// </summary>
              private int?			_feescheduleid;
              private string			_name;
              private string			_description;
              private int?			_parentfeescheduleid;
              private bool?			_active;
              private string			_createuser;
              private DateTime?		_createdate;
              private string			_updateuser;
              private DateTime?		_updatedate;
              private string			_deleteuser;
              private DateTime?		_deletedate;

       #endregion
		#region BLL & Init value setters

       /// <summary>
       /// Source of the lazy reads; readonly, so it is fixed once construction ends, and left null
       /// by the parameterless constructor, which makes every getter return only its backing field.
       /// </summary>
       protected readonly FeeScheduleBLL bllObj;

       #region Protected Constructor(s)

       /// <summary>
       /// With bllObj null, every getter returns just its field, so an unset property reads as null
       /// and the model is filled only through its setters.
       /// </summary>
       protected FeeScheduleModelBase()
       {

       }

       /// <summary>
       /// Passes the same object to the base class and keeps it here for the getters; a null
       /// argument leaves these getters acting as they do after the parameterless constructor.
       /// </summary>
       protected FeeScheduleModelBase(FeeScheduleBLL bllObj) : base(bllObj)
       {//force serialization through the setter methods
			this.bllObj = bllObj;
       }

    #endregion

              /// <summary>
              /// Init flags start false; each turns true on its property's first read against a
              /// non-null bllObj or on any assignment, and nothing in this class sets one back to
              /// false.
              /// </summary>
              private bool initfeescheduleid;
              private bool initname;
              private bool initdescription;
              private bool initparentfeescheduleid;
              private bool initactive;
              private bool initcreateuser;
              private bool initcreatedate;
              private bool initupdateuser;
              private bool initupdatedate;
              private bool initdeleteuser;
              private bool initdeletedate;

       #endregion
		#region Public Property/DTO Methods



              /// <summary>
              /// Gets or sets the dto/bll FeeScheduleId. The unique agency financial identifier. 
              /// </summary>
              [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Fee Schedule", Hint = "The unique number of the Fee Schedule.", Required = false, Scale = 0)]
              public virtual int? FeeScheduleId
              {
                     // Example: with bllObj.FeeScheduleId at 12, the first read raises the flag,
                     // caches 12 and returns it; later reads return the cached 12 without touching
                     // bllObj.
                     get
                     {
                           // The flag is raised before the BLL read, so if that read throws, the
                           // property stays flagged and later reads return the field's default of
                           // null.
                           if (bllObj != null && initfeescheduleid == false)
                           {
                                 initfeescheduleid = true;
                                 _feescheduleid = bllObj.FeeScheduleId;
                           }

                           return _feescheduleid;
                     }

                     // Assigning raises the flag too, so a value set before the first read, null
                     // included, hides the BLL value from then on.
                     set
                     {
                           _feescheduleid = value;
                           initfeescheduleid = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll Name. The name of the fee schedule. 
              /// </summary>
              [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Name", Hint = "The name of the Fee Schedule.", Required = true, Scale = 0)]
              public virtual string Name
              {
                     // The first read against a BLL object copies Name into the cache; after that
                     // the cached string is returned even if the BLL object's Name changes.
                     get
                     {
                           if (bllObj != null && initname == false)
                           {
                                 initname = true;
                                 _name = bllObj.Name;
                           }

                           return _name;
                     }

                     // Example: bllObj holds "Standard"; setting Name to "Clinic", before or after
                     // a read, makes every later read return "Clinic".
                     set
                     {
                           _name = value;
                           initname = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll Description. The description of the fee schedule. 
              /// </summary>
              [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.None, Label = "Note", Hint = "A general note related to the Fee Schedule.", Required = false, Scale = 0)]
              public virtual string Description
              {
                     get
                     {
                           // Description is copied once like the other fields; a null from bllObj
                           // is cached as null and the BLL object is not asked again.
                           if (bllObj != null && initdescription == false)
                           {
                                 initdescription = true;
                                 _description = bllObj.Description;
                           }

                           return _description;
                     }

                     set
                     {
                           _description = value;
                           initdescription = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll ParentFeeScheduleId. The fee schedule that this fee schedule points to by default. 
              /// </summary>
              [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Default Fee Schedule", Hint = "The  Default Fee Schedule that the this Fee Schedule points to.", Required = false, Scale = 0)]
              public virtual int? ParentFeeScheduleId
              {
                     // A null result can mean a null parent on the BLL side or a null assigned
                     // here; only the init flag, not the value, decides whether bllObj is
                     // consulted.
                     get
                     {
                           if (bllObj != null && initparentfeescheduleid == false)
                           {
                                 initparentfeescheduleid = true;
                                 _parentfeescheduleid = bllObj.ParentFeeScheduleId;
                           }

                           return _parentfeescheduleid;
                     }

                     set
                     {
                           _parentfeescheduleid = value;
                           initparentfeescheduleid = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll Active. Determines if the fee schedule is active. 
              /// </summary>
              [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.None, Label = "Active", Hint = "Indicates if the Fee Schedule is active.", Required = true, Scale = 0)]
              public virtual bool? Active
              {
                     // Active stays a nullable bool here, so a null on the BLL side comes back as
                     // null rather than being turned into false.
                     get
                     {
                           if (bllObj != null && initactive == false)
                           {
                                 initactive = true;
                                 _active = bllObj.Active;
                           }

                           return _active;
                     }

                     set
                     {
                           _active = value;
                           initactive = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll CreateUser. The user name of the user who created the record. 
              /// </summary>
              [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Hint = "", Required = false, Scale = 0)]
              public virtual string CreateUser
              {
                     // The audit fields from here down follow the same read-once pattern, so each
                     // reflects bllObj as it was when that property was first read.
                     get
                     {
                           if (bllObj != null && initcreateuser == false)
                           {
                                 initcreateuser = true;
                                 _createuser = bllObj.CreateUser;
                           }

                           return _createuser;
                     }

                     // Assigning CreateUser replaces only the model's copy; nothing in this class
                     // writes it back to bllObj.
                     set
                     {
                           _createuser = value;
                           initcreateuser = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll CreateDate. The date and time that the record was created. 
              /// </summary>
              [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
              public virtual DateTime? CreateDate
              {
                     // Each date getter caches the nullable DateTime on first read, so a null
                     // create date stays null rather than becoming a default date.
                     get
                     {
                           if (bllObj != null && initcreatedate == false)
                           {
                                 initcreatedate = true;
                                 _createdate = bllObj.CreateDate;
                           }

                           return _createdate;
                     }

                     set
                     {
                           _createdate = value;
                           initcreatedate = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll UpdateUser. The user name of the user who updated the record. 
              /// </summary>
              [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Hint = "", Required = false, Scale = 0)]
              public virtual string UpdateUser
              {
                     get
                     {
                           if (bllObj != null && initupdateuser == false)
                           {
                                 initupdateuser = true;
                                 _updateuser = bllObj.UpdateUser;
                           }

                           return _updateuser;
                     }

                     set
                     {
                           _updateuser = value;
                           initupdateuser = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll UpdateDate. The date and time that the record was last updated. 
              /// </summary>
              [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
              public virtual DateTime? UpdateDate
              {
                     get
                     {
                           if (bllObj != null && initupdatedate == false)
                           {
                                 initupdatedate = true;
                                 _updatedate = bllObj.UpdateDate;
                           }

                           return _updatedate;
                     }

                     set
                     {
                           _updatedate = value;
                           initupdatedate = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll DeleteUser. The user name of the user who deleted the record. 
              /// </summary>
              [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
              public virtual string DeleteUser
              {
                     // DeleteUser and DeleteDate keep the same rule: the flag is raised on the
                     // first read or the first assignment, whichever happens first.
                     get
                     {
                           if (bllObj != null && initdeleteuser == false)
                           {
                                 initdeleteuser = true;
                                 _deleteuser = bllObj.DeleteUser;
                           }

                           return _deleteuser;
                     }

                     set
                     {
                           _deleteuser = value;
                           initdeleteuser = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll DeleteDate. The date and time that the record was deleted. 
              /// </summary>
              [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
              public virtual DateTime? DeleteDate
              {
                     get
                     {
                           if (bllObj != null && initdeletedate == false)
                           {
                                 initdeletedate = true;
                                 _deletedate = bllObj.DeleteDate;
                           }

                           return _deletedate;
                     }

                     // Assigning DeleteDate raises its flag, so any delete date held by bllObj is
                     // never read after this.
                     set
                     {
                           _deletedate = value;
                           initdeletedate = true;
                     }
              }
       #endregion
       #region Implimented & Overriden Methods


              /// <summary>
              /// Delegates to FeeScheduleId, so reading UniqueNumber can itself trigger the first
              /// lazy copy of the id from bllObj.
              /// </summary>
              public override int? UniqueNumber => FeeScheduleId;

      #endregion

    } // end class
} // end namespace
