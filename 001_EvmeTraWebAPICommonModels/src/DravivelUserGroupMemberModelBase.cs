/*
 * Wraps a user group member record from a DravivelUserGroupMemberBLL object as a model with nine
 * lazily loaded properties. Each getter copies its value from the BLL object on first access and
 * raises a matching init flag, so the BLL object is read at most once per property. A setter
 * stores the value and raises the same flag, after which the BLL value is no longer read. With the
 * parameterless constructor bllObj stays null, and every getter just returns its backing field,
 * which starts as null. UniqueNumber returns the member ID property, so reading it can trigger
 * that property's first load.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;
using EvmeTra.WebAPI.Common.Models;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// A base Model Class used for managing DravivelUserGroupMember entities.
	/// </summary><remarks>
	/// Do not use this Class if others exist that derive from it.
	/// </remarks>
	public class DravivelUserGroupMemberModelBase : EntityModelBase<DravivelUserGroupMemberBLL>
	{        
        /// <summary>
        /// A base Model Class used for managing DravivelUserGroupMember entities.
        /// </summary>
        /// <remarks>
        /// This is the default constructor, only use if your sub-class
        /// does not need a constructor.
        /// </remarks>
		protected DravivelUserGroupMemberModelBase(){}
        /// <summary>
        /// A base Model Class used for managing DravivelUserGroupMember entities.
        /// </summary>
        /// <param name="bllObj"></param>
        protected DravivelUserGroupMemberModelBase(DravivelUserGroupMemberBLL bllObj) : base(bllObj)
        {
            // Keeps the BLL object in this class's own readonly field, which every getter uses as
            // its source. Because the field is readonly it can only be assigned here, so a model
            // built with the parameterless constructor never gets a source.
            this.bllObj = bllObj;
        }

        #region --Attributes--

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Dravivel User Group Member ID", Hint = "Unique identifier.",
			Required = false, Scale = 0)]
        public virtual System.Nullable<int> DravivelUserGroupMemberId 
		{ 
			get
			{
				// Lazy load: the BLL value is copied only when a source exists and neither an
				// earlier get nor a set has filled the field. Changes made to bllObj after this
				// first read are not picked up by later gets.
				if(bllObj != null && !initdravivelusergroupmemberid) 
				{
					// Raising the flag here makes every later get return the cached field without
					// reading bllObj again.
					initdravivelusergroupmemberid = true;
					_dravivelusergroupmemberid = bllObj.DravivelUserGroupMemberId;
				}
				return this._dravivelusergroupmemberid; 
			} 
			set	
			{ 
                // The setter changes only this model's field; bllObj is not written to here.
                // Setting 5 while bllObj holds 3 makes every later get return 5, and assigning
                // null also counts as set, so later gets return null rather than the BLL value.
                this._dravivelusergroupmemberid = value;
                initdravivelusergroupmemberid = true;
			} 
		}

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Group", Hint = "Group this member belongs to.",
			Required = true, Scale = 0)]
        public virtual System.Nullable<int> DravivelUserGroupId 
		{ 
			get
			{
				// Same lazy pattern as the member ID: the group ID is read from bllObj once,
				// unless a setter has already supplied a value.
				if(bllObj != null && !initdravivelusergroupid) 
				{
					initdravivelusergroupid = true;
					_dravivelusergroupid = bllObj.DravivelUserGroupId;
				}
				return this._dravivelusergroupid; 
			} 
			set	
			{ 
                this._dravivelusergroupid = value;
                initdravivelusergroupid = true;
			} 
		}

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Member", Hint = "User who is a member of this group.",
			Required = true, Scale = 0)]
        public virtual System.Nullable<int> MemberDravivelUserId 
		{ 
			get
			{
				// The member's user ID also loads once from bllObj and then stays cached.
				if(bllObj != null && !initmemberdraviveluserid) 
				{
					initmemberdraviveluserid = true;
					_memberdraviveluserid = bllObj.MemberDravivelUserId;
				}
				return this._memberdraviveluserid; 
			} 
			set	
			{ 
                this._memberdraviveluserid = value;
                initmemberdraviveluserid = true;
			} 
		}

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Create User", Hint = "",
			Required = false, Scale = 0)]
        public virtual string CreateUser 
		{ 
			get
			{
				// The audit fields below follow the same rule: read once from bllObj, or taken
				// from the setter if it ran first.
				if(bllObj != null && !initcreateuser) 
				{
					initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}
				return this._createuser; 
			} 
			set	
			{ 
                this._createuser = value;
                initcreateuser = true;
			} 
		}

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Create Date", Hint = "",
			Required = false, Scale = 0)]
        public virtual System.Nullable<DateTime> CreateDate 
		{ 
			get
			{
				if(bllObj != null && !initcreatedate) 
				{
					initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}
				return this._createdate; 
			} 
			set	
			{ 
                this._createdate = value;
                initcreatedate = true;
			} 
		}

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Update User", Hint = "",
			Required = false, Scale = 0)]
        public virtual string UpdateUser 
		{ 
			get
			{
				if(bllObj != null && !initupdateuser) 
				{
					initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}
				return this._updateuser; 
			} 
			set	
			{ 
                this._updateuser = value;
                initupdateuser = true;
			} 
		}

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Update Date", Hint = "",
			Required = false, Scale = 0)]
        public virtual System.Nullable<DateTime> UpdateDate 
		{ 
			get
			{
				if(bllObj != null && !initupdatedate) 
				{
					initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}
				return this._updatedate; 
			} 
			set	
			{ 
                this._updatedate = value;
                initupdatedate = true;
			} 
		}

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Delete User", Hint = "",
			Required = false, Scale = 0)]
        public virtual string DeleteUser 
		{ 
			get
			{
				if(bllObj != null && !initdeleteuser) 
				{
					initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}
				return this._deleteuser; 
			} 
			set	
			{ 
                this._deleteuser = value;
                initdeleteuser = true;
			} 
		}

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Other, 
			Label = "Delete Date", Hint = "",
			Required = false, Scale = 0)]
        public virtual System.Nullable<DateTime> DeleteDate 
		{ 
			get
			{
				// Last of the lazy getters; like the others, it returns null when there is no BLL
				// source and nothing has been set.
				if(bllObj != null && !initdeletedate) 
				{
					initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}
				return this._deletedate; 
			} 
			set	
			{ 
                this._deletedate = value;
                initdeletedate = true;
			} 
		}
        
        #endregion

        #region --Private Attribute--

		/// <summary>
		/// Backing fields hold either the value copied from bllObj or the value assigned through a
		/// setter. They start as null, which is what getters return without a source.
		/// </summary>
		private System.Nullable<int> _dravivelusergroupmemberid;
		private System.Nullable<int> _dravivelusergroupid;
		private System.Nullable<int> _memberdraviveluserid;
		private string _createuser;
		private System.Nullable<DateTime> _createdate;
		private string _updateuser;
		private System.Nullable<DateTime> _updatedate;
		private string _deleteuser;
		private System.Nullable<DateTime> _deletedate;

        #endregion

        
		/// <summary>
		/// Source object for the lazy getters; null when the parameterless constructor was used.
		/// </summary>
		protected readonly DravivelUserGroupMemberBLL bllObj;

        #region --Attribute Flags--
		
		/// <summary>
		/// Each flag belongs to one property and becomes true after that property's first get with
		/// a source, or after any set. No code in this class sets a flag back to false, so a value
		/// loaded or set once stays fixed.
		/// </summary>
		private bool initdravivelusergroupmemberid = false;

		private bool initdravivelusergroupid = false;

		private bool initmemberdraviveluserid = false;

		private bool initcreateuser = false;

		private bool initcreatedate = false;

		private bool initupdateuser = false;

		private bool initupdatedate = false;

		private bool initdeleteuser = false;

		private bool initdeletedate = false;
		
        #endregion

		public override int? UniqueNumber
		{
			// Goes through the property rather than the field, so a first read here loads the ID
			// from bllObj when one is present.
			get { return this.DravivelUserGroupMemberId; }
		}      

    }

}
