/*
 * Wraps a CMSClaimSetupBLL record as a model whose properties read lazily from it. With a BLL
 * object supplied, the first get of each property copies the BLL value into a private field and
 * raises that property's init flag, after which the field alone answers reads. Any set writes the
 * field and raises the flag as well, so an assigned value, even null, replaces the BLL value for
 * all later reads. With the parameterless constructor bllObj is null and the properties act as
 * plain stored values. UniqueNumber returns CmsClaimSetupId through the same lazy getter.
 */
using System;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Only subclasses can construct it, through the protected constructors that follow.
    /// </summary>
    public class CMSClaimSetupModelBase : EntityModelBase<CMSClaimSetupBLL>
    {
		#region Local Variables

              private int?			_cmsclaimsetupid;
              private string			_name;
              /// <summary>
              /// Holds the claim contents array reference, whether taken from bllObj or assigned;
              /// this class makes no copy of the array.
              /// </summary>
              private byte[]			_claimcontents;
              private string			_createuser;
              private DateTime?		_createdate;
              private string			_updateuser;
              private DateTime?		_updatedate;
              private string			_deleteuser;
              private DateTime?		_deletedate;

       #endregion
		#region BLL & Init value setters

       /// <summary>
       /// Readonly source for the lazy reads, fixed at construction; null after the parameterless
       /// constructor, which turns off every BLL read below.
       /// </summary>
       protected readonly CMSClaimSetupBLL bllObj;

       #region Protected Constructor(s)

       /// <summary>
       /// No BLL object is kept, so each property reads as null until it is assigned.
       /// </summary>
       protected CMSClaimSetupModelBase()
       {

       }

       /// <summary>
       /// Keeps the BLL object for the getters after passing it to the base constructor; a null
       /// argument makes these getters behave as after the parameterless constructor.
       /// </summary>
       protected CMSClaimSetupModelBase(CMSClaimSetupBLL bllObj) : base(bllObj)
       {//force serialization through the setter methods
			this.bllObj = bllObj;
       }

    #endregion

              /// <summary>
              /// One flag per property, false until the first read against bllObj or the first
              /// assignment; none is ever cleared in this class.
              /// </summary>
              private bool initcmsclaimsetupid;
              private bool initname;
              private bool initclaimcontents;
              private bool initcreateuser;
              private bool initcreatedate;
              private bool initupdateuser;
              private bool initupdatedate;
              private bool initdeleteuser;
              private bool initdeletedate;

       #endregion
		#region Public Property/DTO Methods



              /// <summary>
              /// Gets or sets the dto/bll CmsClaimSetupId. The ID of the CMS Claim Setup record. 
              /// </summary>
              [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "CMS Claim Setup ID", Hint = "The unique number of the CMS Claim Setup record.", Required = false, Scale = 0)]
              public virtual int? CmsClaimSetupId
              {
                     // Example: bllObj.CmsClaimSetupId is 7; the first read caches and returns 7,
                     // and a later assignment of 9 makes reads return 9 without asking bllObj.
                     get
                     {
                           // Raising the flag before the BLL read means a throwing read leaves the
                           // property flagged with its field still null.
                           if (bllObj != null && initcmsclaimsetupid == false)
                           {
                                 initcmsclaimsetupid = true;
                                 _cmsclaimsetupid = bllObj.CmsClaimSetupId;
                           }

                           return _cmsclaimsetupid;
                     }

                     // Assignment raises the flag, so bllObj is never consulted for the id
                     // afterward.
                     set
                     {
                           _cmsclaimsetupid = value;
                           initcmsclaimsetupid = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll Name. The name of the CMS Claim Setup. 
              /// </summary>
              [PropertyDescription(MaxLength = 80, LogicalFieldType = LogicalFieldType.None, Label = "Name", Hint = "The name of the CMS Claim Setup.", Required = true, Scale = 0)]
              public virtual string Name
              {
                     get
                     {
                           // Name is cached on first read; a later change to bllObj.Name is not
                           // seen through this model.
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
              /// Gets or sets the dto/bll ClaimContents. The Contents of the CMS Claim/UB04 print image. Utilized by DRSUpdate to generact the claim for printing. 
              /// </summary>
              [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.None, Label = "Contents", Hint = "The contents of the CMS Claim Setup.", Required = true, Scale = 0)]
              public virtual byte[] ClaimContents
              {
                     // The getter hands out the stored array itself, so a caller that edits its
                     // bytes changes what later reads of this model return.
                     get
                     {
                           if (bllObj != null && initclaimcontents == false)
                           {
                                 initclaimcontents = true;
                                 _claimcontents = bllObj.ClaimContents;
                           }

                           return _claimcontents;
                     }

                     // Assigning stores the given array reference and raises the flag; assigning
                     // null makes reads return null from then on.
                     set
                     {
                           _claimcontents = value;
                           initclaimcontents = true;
                     }
              }




              /// <summary>
              /// Gets or sets the dto/bll CreateUser. The user name of the user who created the record. 
              /// </summary>
              [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Hint = "", Required = false, Scale = 0)]
              public virtual string CreateUser
              {
                     // The audit fields below repeat the read-once pattern, each fixed at the
                     // value bllObj held on its first read unless assigned.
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
                           // Assignment changes only the model's field; this class never writes it
                           // back to bllObj.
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
                     // A null create date on the BLL side is cached and returned as null, not as a
                     // default DateTime.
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
                     // UpdateUser is copied on first read only; assigning it first skips the BLL
                     // read entirely.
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
                     // UpdateDate is cached separately from UpdateUser, so the two can reflect
                     // bllObj at different moments if they are first read at different times.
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
                     get
                     {
                           // DeleteUser, like every property here, asks bllObj at most once.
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

                     // Assigning DeleteDate raises its flag, hiding any BLL delete date from later
                     // reads.
                     set
                     {
                           _deletedate = value;
                           initdeletedate = true;
                     }
              }
       #endregion
       #region Implimented & Overriden Methods


              /// <summary>
              /// Reading UniqueNumber goes through CmsClaimSetupId's getter and may be what first
              /// copies the id from bllObj.
              /// </summary>
              public override int? UniqueNumber => CmsClaimSetupId;

      #endregion

    } // end class
} // end namespace
