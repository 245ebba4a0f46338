/*
 * Presents an injury onset business object as a web API model that copies each value out of it on
 * first read and then serves that copy. Every property owns a backing field and a flag. The getter
 * fills the field from the business object once, if one was supplied, and the setter overwrites
 * the field and sets the flag so that the business object's value is no longer consulted.
 * UniqueNumber returns InjuryOnsetId through its getter, so identity follows the same rules as the
 * other properties.
 */
using System;
using System.Linq;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.Lookup;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Base class that represents the model for the InjuryOnset table.
	/// </summary>
	public class InjuryOnsetModelBase:EntityModelBase<InjuryOnsetBLL>
	{

		/// <summary>
		/// Protected default no-arg constructor used for Serialization purposes.
		/// </summary>
		protected InjuryOnsetModelBase()
		{
		}


		/// <summary>
		/// Constructor that takes in the BLL Object.
		/// </summary>
		protected InjuryOnsetModelBase(InjuryOnsetBLL bllObj)
			: base(bllObj)
		{
			// Stored in a field typed as the onset business class so the getters can reach its
			// members, and also passed on to the base constructor.
			this.bllObj = bllObj;

		}

		/// <summary>
		/// Stays null for an instance made with the no-argument constructor. In that case no getter
		/// in this class reads anything, and values come only from the setters.
		/// </summary>
		protected readonly SelveMex.Common.BLL.Lookup.InjuryOnsetBLL bllObj;

        /// <summary>
        /// Gets or sets InjuryOnsetId. Maps to InjuryOnsetID in the database. The unique number of the Injury Onset record.
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=9,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Injury Onset ID",
			Hint="The unique number of the Injury Onset record.",
			Required=false,
			Scale=0)]
        public virtual System.Nullable<System.Int32> InjuryOnsetId
        {
            get
            {
                // Both the flag and the business object are checked. For a model over an object
                // with InjuryOnsetId 5, the first read stores 5 and raises the flag, and any later
                // read returns that 5 without touching the object.
                if (!this.initinjuryonsetid && bllObj != null )
                {
                    // Raising the flag first means a read from the business object that throws is
                    // not retried. Later calls return null.
                    this.initinjuryonsetid = true;
                    _injuryonsetid = this.bllObj.InjuryOnsetId;
                }
                return _injuryonsetid;
            }
            set
            {
                // A value set before the first read, even null, hides the business object's id for
                // good, because the flag is already raised when the getter runs.
                _injuryonsetid = value;
                initinjuryonsetid = true;
            }
        }
        private System.Nullable<System.Int32> _injuryonsetid;

        private bool initinjuryonsetid = false;

        /// <summary>
        /// Gets or sets Name. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=80,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Name",
			Hint="The Name of the Injury Onset value.",
			Required=true,
			Scale=0)]
        public virtual System.String Name
        {
            get
            {
                // The null check comes first here and second in the id getter. Both conditions are
                // side-effect free, so either order gives the same value.
                if(bllObj != null && !initname)
                {
                    initname = true;
                    _name = this.bllObj.Name;
                }

                return _name;
            }
            set
            {
                // The attribute's Required=true and MaxLength of 80 are not applied in this
                // setter. Any string, null included, is accepted and cached.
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
			Hint="Indicates if the Injury Onset record is active.",
			Required=true,
			Scale=0)]
        public virtual System.Nullable<System.Boolean> Active
        {
            get
            {
                // Returns a nullable bool. Null does not distinguish a missing business object
                // from a null copied from it or a null set by a caller.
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
                // The audit properties each cache independently. Setting CreateUser leaves
                // CreateDate, UpdateUser and the rest to be copied from the business object on
                // their own first reads.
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
                // An assigned CreateDate stays inside this model. Nothing in the setter writes it
                // to the business object.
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
                // The delete audit values are copied once like the rest. A business object that
                // gains a DeleteUser after the first read will not show it here.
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
            // Delegates to the virtual InjuryOnsetId getter, so the first call may copy the id. It
            // returns null for a model with no business object until InjuryOnsetId is assigned.
            get { return this.InjuryOnsetId; }
        }




	}
}
