/*
 * Wraps an injury action business object as a web API model whose properties take their values
 * from it lazily, one property at a time. Each property pairs a private backing field with a
 * private flag. The getter copies the business object's value into the field the first time it
 * runs while the flag is false. The setter stores the given value and raises the flag, so the
 * business object is not read again for that property. The business object is fixed by the
 * protected constructor, and UniqueNumber reads through InjuryActionId, so it follows the same
 * copy-once rule.
 */
using System;
using System.Linq;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.Lookup;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Base class that represents the model for the InjuryAction table.
	/// </summary>
	public class InjuryActionModelBase:EntityModelBase<InjuryActionBLL>
	{

		/// <summary>
		/// Protected default no-arg constructor used for Serialization purposes.
		/// </summary>
		protected InjuryActionModelBase()
		{
		}


		/// <summary>
		/// Constructor that takes in the BLL Object.
		/// </summary>
		protected InjuryActionModelBase(InjuryActionBLL bllObj)
			: base(bllObj)
		{
			// Kept in a field of the exact business type so the getters can read typed members
			// such as InjuryActionId directly. The same object is also handed to the base
			// constructor.
			this.bllObj = bllObj;

		}

		/// <summary>
		/// Null when the no-argument constructor was used. Because the field is readonly it stays
		/// null for that instance, every getter skips the copy, and each property returns its
		/// backing field, which keeps its default until a setter assigns it.
		/// </summary>
		protected readonly SelveMex.Common.BLL.Lookup.InjuryActionBLL bllObj;

        /// <summary>
        /// Gets or sets InjuryActionId. Maps to InjuryActionID in the database. The unique number of the Injury Action record.
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=9,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Injury Action ID",
			Hint="The unique number of the Injury Action record.",
			Required=false,
			Scale=0)]
        public virtual System.Nullable<System.Int32> InjuryActionId
        {
            get
            {
                // The copy happens at most once. For a model built over an object whose id is 42,
                // the first read copies 42 and raises the flag. If the object's InjuryActionId
                // later becomes 43, this getter still returns 42.
                if (!this.initinjuryactionid && bllObj != null )
                {
                    // The flag is raised before the business object is read. If that read throws,
                    // later calls skip the copy and return the unassigned null instead of trying
                    // again.
                    this.initinjuryactionid = true;
                    _injuryactionid = this.bllObj.InjuryActionId;
                }
                return _injuryactionid;
            }
            set
            {
                // Assigning any value, including null, marks the id as initialized. Setting 7
                // before the first read on a model over id 42 means 42 is never copied, and the
                // getter returns 7.
                _injuryactionid = value;
                initinjuryactionid = true;
            }
        }
        private System.Nullable<System.Int32> _injuryactionid;

        private bool initinjuryactionid = false;

        /// <summary>
        /// Gets or sets Name. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=80,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Name",
			Hint="The name of the Injury Action.",
			Required=true,
			Scale=0)]
        public virtual System.String Name
        {
            get
            {
                // This is the same copy-once check as InjuryActionId with the two conditions in
                // the other order. Both are plain reads, so the order does not change the result.
                if(bllObj != null && !initname)
                {
                    initname = true;
                    _name = this.bllObj.Name;
                }

                return _name;
            }
            set
            {
                // Neither the MaxLength of 80 nor Required=true from the attribute is checked
                // here. A null or over-long string is stored as given and marks Name as
                // initialized.
                _name = value;
                initname = true;
            }
        }
        private System.String _name;

        private bool initname = false;

        /// <summary>
        /// Gets or sets Active. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=1,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Active",
			Hint="Indicates if the Injury Action is active.",
			Required=true,
			Scale=0)]
        public virtual System.Nullable<System.Boolean> Active
        {
            get
            {
                // The type is a nullable bool, so a null result can mean there is no business
                // object, the copied value was null, or null was assigned. Only the private flag
                // records whether a copy or set happened.
                if (!this.initactive && bllObj != null )
                {
                    this.initactive = true;
                    _active = this.bllObj.Active;
                }
                return _active;
            }
            set
            {
                _active = value;
                initactive = true;
            }
        }
        private System.Nullable<System.Boolean> _active;

        private bool initactive = false;

        /// <summary>
        /// Gets or sets CreateUser. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=60,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Create User",
			Hint="",
			Required=false,
			Scale=0)]
        public virtual System.String CreateUser
        {
            get
            {
                // Each audit property below has its own flag. Reading CreateUser copies only
                // CreateUser, and the other audit values stay unread until they are requested.
                if (!this.initcreateuser && bllObj != null )
                {
                    this.initcreateuser = true;
                    _createuser = this.bllObj.CreateUser;
                }
                return _createuser;
            }
            set
            {
                _createuser = value;
                initcreateuser = true;
            }
        }
        private System.String _createuser;

        private bool initcreateuser = false;

        /// <summary>
        /// Gets or sets CreateDate. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=0,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Create Date",
			Hint="",
			Required=false,
			Scale=0)]
        public virtual System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                if (!this.initcreatedate && bllObj != null )
                {
                    this.initcreatedate = true;
                    _createdate = this.bllObj.CreateDate;
                }
                return _createdate;
            }
            set
            {
                // The new date is kept only in this model. This setter does not pass it to the
                // business object.
                _createdate = value;
                initcreatedate = true;
            }
        }
        private System.Nullable<System.DateTime> _createdate;

        private bool initcreatedate = false;

        /// <summary>
        /// Gets or sets UpdateUser. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=60,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Update User",
			Hint="",
			Required=false,
			Scale=0)]
        public virtual System.String UpdateUser
        {
            get
            {
                if(bllObj != null && !initupdateuser)
                {
                    initupdateuser = true;
                    _updateuser = this.bllObj.UpdateUser;
                }

                return _updateuser;
            }
            set
            {
                _updateuser = value;
                initupdateuser = true;
            }
        }
        private System.String _updateuser;

        private bool initupdateuser = false;

        /// <summary>
        /// Gets or sets UpdateDate. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=0,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Update Date",
			Hint="",
			Required=false,
			Scale=0)]
        public virtual System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                if (!this.initupdatedate && bllObj != null )
                {
                    this.initupdatedate = true;
                    _updatedate = this.bllObj.UpdateDate;
                }
                return _updatedate;
            }
            set
            {
                _updatedate = value;
                initupdatedate = true;
            }
        }
        private System.Nullable<System.DateTime> _updatedate;

        private bool initupdatedate = false;

        /// <summary>
        /// Gets or sets DeleteUser. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=60,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Delete User",
			Hint="",
			Required=false,
			Scale=0)]
        public virtual System.String DeleteUser
        {
            get
            {
                if(bllObj != null && !initdeleteuser)
                {
                    initdeleteuser = true;
                    _deleteuser = this.bllObj.DeleteUser;
                }

                return _deleteuser;
            }
            set
            {
                _deleteuser = value;
                initdeleteuser = true;
            }
        }
        private System.String _deleteuser;

        private bool initdeleteuser = false;

        /// <summary>
        /// Gets or sets DeleteDate. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=0,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Delete Date",
			Hint="",
			Required=false,
			Scale=0)]
        public virtual System.Nullable<System.DateTime> DeleteDate
        {
            get
            {
                // A null DeleteDate looks the same to a caller whether nothing was copied or the
                // business object's own DeleteDate was null.
                if (!this.initdeletedate && bllObj != null )
                {
                    this.initdeletedate = true;
                    _deletedate = this.bllObj.DeleteDate;
                }
                return _deletedate;
            }
            set
            {
                _deletedate = value;
                initdeletedate = true;
            }
        }
        private System.Nullable<System.DateTime> _deletedate;

        private bool initdeletedate = false;

        public override System.Nullable<int> UniqueNumber
        {
            // Goes through the virtual InjuryActionId property rather than its backing field.
            // Reading UniqueNumber can therefore trigger the one-time copy, and an override of
            // InjuryActionId in a subclass changes what it returns.
            get { return this.InjuryActionId; }
        }




	}
}
