/*
 * Turns an EClaimSetupBLL record into a model whose properties are filled from the BLL object on
 * demand. Each property pairs a private field with an init flag: the first read with a BLL object
 * present raises the flag and copies the BLL value, and from then on only the field is returned.
 * Setting a property also raises its flag, so assigned values, null included, take precedence over
 * the BLL object from then on. When built with the parameterless constructor there is no BLL
 * object and every property is a plain stored value starting at null. UniqueNumber reports
 * EclaimSetupId through its lazy getter.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Subclasses create it through the two protected constructors; no public constructor is
    /// declared.
    /// </summary>
    public class EClaimSetupModelBase : EntityModelBase<EClaimSetupBLL>
    {
		#region Local Variables

              private int?			_eclaimsetupid;
              private string			_name;
              private string			_script;
              /// <summary>
              /// Nullable enum field, so ProviderGrouping can read as null when bllObj holds null
              /// or null was assigned.
              /// </summary>
              private EClaimProviderGrouping?			_providergrouping;
              private string			_createuser;
              private DateTime?		_createdate;
              private string			_updateuser;
              private DateTime?		_updatedate;
              private string			_deleteuser;
              private DateTime?		_deletedate;

       #endregion
		#region BLL & Init value setters

       /// <summary>
       /// Readonly BLL source for all lazy reads; null after the parameterless constructor, which
       /// makes every getter return only its field.
       /// </summary>
       protected readonly EClaimSetupBLL bllObj;

       #region Protected Constructor(s)

       /// <summary>
       /// No BLL object is stored, so each property stays null until set.
       /// </summary>
       protected EClaimSetupModelBase()
       {

       }

       /// <summary>
       /// Hands the BLL object to the base constructor and keeps it for the getters; passing null
       /// leaves the getters reading only their fields.
       /// </summary>
       protected EClaimSetupModelBase(EClaimSetupBLL bllObj) : base(bllObj)
       {//force serialization through the setter methods
			this.bllObj = bllObj;
       }

    #endregion

              /// <summary>
              /// Flags start false; each becomes true on its property's first read against bllObj
              /// or on any assignment, and none is cleared in this class.
              /// </summary>
              private bool initeclaimsetupid;
              private bool initname;
              private bool initscript;
              private bool initprovidergrouping;
              private bool initcreateuser;
              private bool initcreatedate;
              private bool initupdateuser;
              private bool initupdatedate;
              private bool initdeleteuser;
              private bool initdeletedate;

       #endregion
		#region Public Property/DTO Methods



              /// <summary>
              /// Gets or sets the dto/bll EclaimSetupId. The ID of the E-Claim Setup record. 
              /// </summary>
              [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "EClaim Setup ID", Hint = "The unique number of the E-Claim Setup.", Required = false, Scale = 0)]
              public virtual int? EclaimSetupId
              {
                     // Example: bllObj.EclaimSetupId is 4; the first read caches 4, and later
                     // reads return 4 without asking bllObj again.
                     get
                     {
                           // The flag goes up before the BLL read, so an exception there leaves
                           // the property flagged and later reads return null.
                           if (bllObj != null && initeclaimsetupid == false)
                           {
                                 initeclaimsetupid = true;
                                 _eclaimsetupid = bllObj.EclaimSetupId;
                           }

                           return _eclaimsetupid;
                     }

                     // After any assignment the id comes only from this field, never from bllObj.
                     set
                     {
                           _eclaimsetupid = value;
                           initeclaimsetupid = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll Name. The name of the E-Claim Setup. 
              /// </summary>
              [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.None, Label = "Name", Hint = "The name of the E-Claim Setup.", Required = true, Scale = 0)]
              public virtual string Name
              {
                     // Name is copied on first read, so later changes to bllObj.Name are not seen
                     // through this model.
                     get
                     {
                           if (bllObj != null && initname == false)
                           {
                                 initname = true;
                                 _name = bllObj.Name;
                           }

                           return _name;
                     }

                     set
                     {
                           _name = value;
                           initname = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll Script. The script that executes on EDI submission of an E-Claim. 
              /// </summary>
              [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.None, Label = "Script", Hint = "The Scipt associated with the E-Claim Setup.", Required = true, Scale = 0)]
              public virtual string Script
              {
                     // Script is read from bllObj once; a null script is cached as null and not
                     // fetched again.
                     get
                     {
                           if (bllObj != null && initscript == false)
                           {
                                 initscript = true;
                                 _script = bllObj.Script;
                           }

                           return _script;
                     }

                     // Assigning Script, before or after a read, makes every later read return the
                     // assigned text.
                     set
                     {
                           _script = value;
                           initscript = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll ProviderGrouping. The logic to use when grouping rendering and treating providers when generating an E-Claim. 
              /// </summary>
              [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Provider Grouping", Hint = "The Provider Grouping Logic.", Required = true, Scale = 0)]
              public virtual EClaimProviderGrouping? ProviderGrouping
              {
                     // The enum value is passed through unchanged; a null means either bllObj held
                     // null or null was assigned, and the flag alone decides whether bllObj is
                     // asked.
                     get
                     {
                           if (bllObj != null && initprovidergrouping == false)
                           {
                                 initprovidergrouping = true;
                                 _providergrouping = bllObj.ProviderGrouping;
                           }

                           return _providergrouping;
                     }

                     // Assigning a grouping raises the flag, so bllObj's grouping is never read
                     // afterward.
                     set
                     {
                           _providergrouping = value;
                           initprovidergrouping = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll CreateUser. The user name of the user who created the record. 
              /// </summary>
              [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Hint = "", Required = false, Scale = 0)]
              public virtual string CreateUser
              {
                     // CreateUser and the audit fields below each copy from bllObj once, on their
                     // own first read.
                     get
                     {
                           if (bllObj != null && initcreateuser == false)
                           {
                                 initcreateuser = true;
                                 _createuser = bllObj.CreateUser;
                           }

                           return _createuser;
                     }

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
                     // A null CreateDate from bllObj is cached and returned as null rather than as
                     // a default date.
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
                     // UpdateDate has its own flag, so it can be copied at a different time from
                     // UpdateUser and reflect a different state of bllObj.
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
                     // DeleteUser, like every property here, consults bllObj at most once.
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

                     // Assigning DeleteDate changes only this model's copy; this class never
                     // writes it back to bllObj.
                     set
                     {
                           _deletedate = value;
                           initdeletedate = true;
                     }
              }
       #endregion
       #region Implimented & Overriden Methods


              /// <summary>
              /// Reading UniqueNumber runs EclaimSetupId's getter, so it may trigger the first copy
              /// of the id from bllObj.
              /// </summary>
              public override int? UniqueNumber => EclaimSetupId;

      #endregion

    } // end class
} // end namespace
