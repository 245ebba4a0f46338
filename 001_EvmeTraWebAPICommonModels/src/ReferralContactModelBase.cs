/*
 * Holds a referral contact record for the web API layer, reading each nullable property from the
 * wrapped ReferralContactBLL on first access and caching it in a backing field. A private init
 * flag per property records whether that field is loaded. The getter loads only while the flag is
 * false and a BLL object is present, and the setter stores its value and sets the flag so that
 * value takes precedence over the BLL. The BLL object is fixed at construction and never written
 * to here, and UniqueNumber forwards to ReferralContactId.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json.Linq;

namespace EvmeTra.WebAPI.Common.Models
{
    public class ReferralContactModelBase : EntityModelBase<ReferralContactBLL>
	{
		#region Fields
		
		/// <summary>
		/// Cached separately from _createdate, with its own flag, so loading or setting one leaves
		/// the other untouched.
		/// </summary>
		private DateTime? _createdatewithtime;

		private int? _referralcontactid;
		
				private string _note;
				
				private int? _referraloutboundid;
				
				private int? _referralcontacttypeid;
				
				private string _createuser;
				
				private DateTime? _createdate;
				
				private string _updateuser;
				
				private DateTime? _updatedate;
				
				private string _deleteuser;
				
				private DateTime? _deletedate;
				
		#endregion
		
		#region Constructors

		/// <summary>
		/// With no BLL object, each getter returns only what its setter stored, or null.
		/// </summary>
		protected ReferralContactModelBase() {} 

		/// <summary>
		/// Stores the BLL object in bllObj for the lazy getters. A null argument makes those
		/// getters behave as with the parameterless constructor.
		/// </summary>
		protected ReferralContactModelBase(ReferralContactBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
		}
		#endregion
		
	    #region Properties

	    /// <summary>
	    /// Readonly, so every property loads from the same BLL object for the life of this model.
	    /// </summary>
	    protected readonly ReferralContactBLL bllObj;

        /// <summary>
        /// This attribute's Label is Create Date, the same as CreateDate's, but its
        /// LogicalFieldType is DateTimeWithoutTimezone while CreateDate's is the default. Code that
        /// reads only the Label cannot tell the two apart.
        /// </summary>
        [PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = LogicalFieldType.DateTimeWithoutTimezone, Label = "Create Date", Hint = "Create Date.", Required = false, Scale = 0)]
        public virtual DateTime? CreateDateWithTime
        {
            get
            {
                // Reads bllObj.CreateDateWithTime once. For example, the first get returns the BLL
                // value; if null is then set, later gets return null while bllObj keeps its own
                // value.
                if (bllObj != null && !initcreatedatewithtime)
                {
                    // The flag is set before the BLL read, so if that read throws, later gets
                    // return the unloaded null instead of retrying.
                    initcreatedatewithtime = true;
                    _createdatewithtime = bllObj.CreateDateWithTime;
                }

                return _createdatewithtime;
            }
            set
            {
                // Setting also blocks any later load from the BLL for this property, even when the
                // value set is null.
                _createdatewithtime = value;
                initcreatedatewithtime = true;
            }
        }

	    [PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Referral Contact ID", Hint = "The unique number of the Referral Contact record.", Required = false, Scale = 0)]	    
		public virtual int? ReferralContactId
		{
			get
			{
				// Also read by UniqueNumber, so either property can perform the one-time load of
				// the id.
				if (bllObj != null && !initreferralcontactid) 
				{
					initreferralcontactid = true; 
					_referralcontactid = bllObj.ReferralContactId; 
				}
			
				return _referralcontactid;
			}
			set
			{
				_referralcontactid = value;
				initreferralcontactid = true;
			}
		}
			    
	    /// <summary>
	    /// Stored without any length check or trimming, so an empty string and null remain
	    /// different values.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Note", Hint = "A note regarding the Referral.", Required = false, Scale = 0)]	    
		public virtual string Note
		{
			get
			{
				if (bllObj != null && !initnote) 
				{
					initnote = true; 
					_note = bllObj.Note; 
				}
			
				return _note;
			}
			set
			{
				_note = value;
				initnote = true;
			}
		}
			    
	    /// <summary>
	    /// The attribute marks this property Required, but neither accessor enforces it, so null
	    /// can be stored and returned.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Referral Outbound", Hint = "The Referral that the Contact is related to.", Required = true, Scale = 0)]	    
		public virtual int? ReferralOutboundId
		{
			get
			{
				if (bllObj != null && !initreferraloutboundid) 
				{
					initreferraloutboundid = true; 
					_referraloutboundid = bllObj.ReferralOutboundId; 
				}
			
				return _referraloutboundid;
			}
			set
			{
				_referraloutboundid = value;
				initreferraloutboundid = true;
			}
		}
			    
	    /// <summary>
	    /// Only the numeric id of the contact type is kept here; setting it does not load or check
	    /// any related record.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Referral Contact Type", Hint = "The Contact Type related to the Referral.", Required = true, Scale = 0)]	    
		public virtual int? ReferralContactTypeId
		{
			get
			{
				if (bllObj != null && !initreferralcontacttypeid) 
				{
					initreferralcontacttypeid = true; 
					_referralcontacttypeid = bllObj.ReferralContactTypeId; 
				}
			
				return _referralcontacttypeid;
			}
			set
			{
				_referralcontacttypeid = value;
				initreferralcontacttypeid = true;
			}
		}
			    
	    /// <summary>
	    /// CreateUser and the audit properties after it load once from the BLL. Setting them
	    /// changes only this model's copy.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Create User", Hint = "", Required = false, Scale = 0)]	    
		public virtual string CreateUser
		{
			get
			{
				if (bllObj != null && !initcreateuser) 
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
	    /// Unlike CreateDateWithTime, this attribute uses the default LogicalFieldType, although
	    /// both values load from the same BLL object.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Create Date", Hint = "", Required = false, Scale = 0)]	    
		public virtual DateTime? CreateDate
		{
			get
			{
				if (bllObj != null && !initcreatedate) 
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
			    
	    [PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Update User", Hint = "", Required = false, Scale = 0)]	    
		public virtual string UpdateUser
		{
			get
			{
				if (bllObj != null && !initupdateuser) 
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
			    
	    [PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Update Date", Hint = "", Required = false, Scale = 0)]	    
		public virtual DateTime? UpdateDate
		{
			get
			{
				if (bllObj != null && !initupdatedate) 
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
			    
	    [PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Delete User", Hint = "", Required = false, Scale = 0)]	    
		public virtual string DeleteUser
		{
			get
			{
				// As with the other getters, a flag set by either the load or the setter stops any
				// further read of bllObj.DeleteUser.
				if (bllObj != null && !initdeleteuser) 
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
			    
	    [PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Delete Date", Hint = "", Required = false, Scale = 0)]	    
		public virtual DateTime? DeleteDate
		{
			get
			{
				if (bllObj != null && !initdeletedate) 
				{
					initdeletedate = true; 
					_deletedate = bllObj.DeleteDate; 
				}
			
				return _deletedate;
			}
			set
			{
				_deletedate = value;
				initdeletedate = true;
			}
		}
			
		#endregion
		
		#region Virtual Properties

		/// <summary>
		/// Has no setter and returns ReferralContactId through its getter, so it follows the same
		/// load-once rule and reflects any id set on the model. With no BLL object and no id set,
		/// it returns null.
		/// </summary>
		public override int? UniqueNumber
        {
            get { return ReferralContactId; }
        }
		#endregion
		
		#region Private Properties

        /// <summary>
        /// Starts false, like the flags below, so the first get with a BLL object loads
        /// CreateDateWithTime; after that it stays true.
        /// </summary>
        private bool initcreatedatewithtime;

        #region ReferralContactId (Property)
        /// <summary>
        /// Indicates whether or not the _referralcontactid member variable has been initialized.
        /// </summary>
        private bool initreferralcontactid;
		#endregion
				
		#region Note (Property)
		/// <summary>
		/// Indicates whether or not the _note member variable has been initialized.
		/// </summary>
		private bool initnote;
		#endregion
				
		#region ReferralOutboundId (Property)
		/// <summary>
		/// Indicates whether or not the _referraloutboundid member variable has been initialized.
		/// </summary>
		private bool initreferraloutboundid;
		#endregion
				
		#region ReferralContactTypeId (Property)
		/// <summary>
		/// Indicates whether or not the _referralcontacttypeid member variable has been initialized.
		/// </summary>
		private bool initreferralcontacttypeid;
		#endregion
				
		#region CreateUser (Property)
		/// <summary>
		/// Indicates whether or not the _createuser member variable has been initialized.
		/// </summary>
		private bool initcreateuser;
		#endregion
				
		#region CreateDate (Property)
		/// <summary>
		/// Indicates whether or not the _createdate member variable has been initialized.
		/// </summary>
		private bool initcreatedate;
		#endregion
				
		#region UpdateUser (Property)
		/// <summary>
		/// Indicates whether or not the _updateuser member variable has been initialized.
		/// </summary>
		private bool initupdateuser;
		#endregion
				
		#region UpdateDate (Property)
		/// <summary>
		/// Indicates whether or not the _updatedate member variable has been initialized.
		/// </summary>
		private bool initupdatedate;
		#endregion
				
		#region DeleteUser (Property)
		/// <summary>
		/// Indicates whether or not the _deleteuser member variable has been initialized.
		/// </summary>
		private bool initdeleteuser;
		#endregion
				
		#region DeleteDate (Property)
		/// <summary>
		/// Indicates whether or not the _deletedate member variable has been initialized.
		/// </summary>
		private bool initdeletedate;
		#endregion
				
		#endregion
	}
}
