/*
 * Turns an injury side business object into a web API model whose properties copy one value at a
 * time from it on first read and cache it afterwards. Each property keeps a backing field and a
 * flag. A getter copies from the business object only while its flag is false and the object is
 * present, and a setter stores the value and raises the flag. Two properties carry side codes, a
 * string and a nullable enum, and each is cached on its own. UniqueNumber reads InjurySideId
 * through its getter.
 */
using System;
using System.Linq;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.Lookup;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Base class that represents the model for the InjurySide table.
	/// </summary>
	public class InjurySideModelBase:EntityModelBase<InjurySideBLL>
	{

		/// <summary>
		/// Protected default no-arg constructor used for Serialization purposes.
		/// </summary>
		protected InjurySideModelBase()
		{
		}


		/// <summary>
		/// Constructor that takes in the BLL Object.
		/// </summary>
		protected InjurySideModelBase(InjurySideBLL bllObj)
			: base(bllObj)
		{
			// Typed as the side business class so the getters, including the two code properties,
			// can read its members directly. The same instance also goes to the base constructor.
			this.bllObj = bllObj;

		}

		/// <summary>
		/// Null after the no-argument constructor and, being readonly, null for the life of that
		/// instance. No getter here copies anything then.
		/// </summary>
		protected readonly SelveMex.Common.BLL.Lookup.InjurySideBLL bllObj;

        /// <summary>
        /// Gets or sets FullDranelixInjurySideCode. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=-1,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Dranelix Code",
			Hint="The Dranelix Code for the injury side of the body.",
			Required=false,
			Scale=0)]
        public virtual System.String FullDranelixInjurySideCode
        {
            get
            {
                // The string code is copied from the business object on its own. It is not built
                // from DranelixCode in this class, so the two can disagree once either one is set.
                if(bllObj != null && !initfulldranelixinjurysidecode)
                {
                    // The flag goes up before the read, so an exception from the business object
                    // leaves this property returning null on later calls rather than retrying.
                    initfulldranelixinjurysidecode = true;
                    _fulldranelixinjurysidecode = this.bllObj.FullDranelixInjurySideCode;
                }

                return _fulldranelixinjurysidecode;
            }
            set
            {
                // Setting the string code does not touch DranelixCode. Both properties also carry
                // the same Label, so the label alone does not tell them apart.
                _fulldranelixinjurysidecode = value;
                initfulldranelixinjurysidecode = true;
            }
        }
        private System.String _fulldranelixinjurysidecode;

        private bool initfulldranelixinjurysidecode = false;

        /// <summary>
        /// Gets or sets InjurySideId. Maps to InjurySideID in the database. The unique number of the Injury Side record.
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=9,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Injury Side ID",
			Hint="The unique number of the Injury Side record.",
			Required=false,
			Scale=0)]
        public virtual System.Nullable<System.Int32> InjurySideId
        {
            get
            {
                // For a model over a record whose InjurySideId is 3, the first read caches 3 and
                // the flag stops any further reads, so later changes on the business object are
                // not seen.
                if (!this.initinjurysideid && bllObj != null )
                {
                    this.initinjurysideid = true;
                    _injurysideid = this.bllObj.InjurySideId;
                }
                return _injurysideid;
            }
            set
            {
                // Any assignment, null included, wins over the business object's id. Setting 9
                // before the first read makes the getter return 9 and never read the object's id.
                _injurysideid = value;
                initinjurysideid = true;
            }
        }
        private System.Nullable<System.Int32> _injurysideid;

        private bool initinjurysideid = false;

        /// <summary>
        /// Gets or sets Name. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=80,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Name",
			Hint="The Name of the Injury Side.",
			Required=true,
			Scale=0)]
        public virtual System.String Name
        {
            get
            {
                // The null check and the flag test appear in the opposite order from the id
                // getter. Both are plain field reads, so the result is the same.
                if(bllObj != null && !initname)
                {
                    initname = true;
                    _name = this.bllObj.Name;
                }

                return _name;
            }
            set
            {
                // Required=true and the MaxLength of 80 from the attribute are not checked here.
                // The string is cached as given.
                _name = value;
                initname = true;
            }
        }
        private System.String _name;

        private bool initname = false;

        /// <summary>
        /// Gets or sets DranelixCode. Maps to DranelixSideCode in the database. The Dranelix side code for an injury.
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=9,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Dranelix Code",
			Hint="The Dranelix side code for an injury.",
			Required=false,
			Scale=0)]
        public virtual System.Nullable<SelveMex.Common.BLL.DranelixInjurySideCode> DranelixCode
        {
            get
            {
                // The enum value is copied once, as with the other fields. A later change to the
                // business object's DranelixCode is not reflected here.
                if (!this.initdranelixcode && bllObj != null )
                {
                    this.initdranelixcode = true;
                    _dranelixcode = this.bllObj.DranelixCode;
                }
                return _dranelixcode;
            }
            set
            {
                // Assigning the enum code leaves FullDranelixInjurySideCode as it was. A caller
                // changing the side code must update both properties if they are to match.
                _dranelixcode = value;
                initdranelixcode = true;
            }
        }
        /// <summary>
        /// Null means no code was copied, the business object held no code, or null was assigned.
        /// The flag below records which of these apply.
        /// </summary>
        private System.Nullable<SelveMex.Common.BLL.DranelixInjurySideCode> _dranelixcode;

        private bool initdranelixcode = false;

        /// <summary>
        /// Gets or sets Active. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=1,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Active",
			Hint="Indicates if the Injury Side record is active.",
			Required=true,
			Scale=0)]
        public virtual System.Nullable<System.Boolean> Active
        {
            get
            {
                // Nullable bool. A null result covers both a missing business object and a null
                // copied or assigned value.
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
                // Every audit property has its own flag, so reading CreateUser does not copy the
                // dates or the other user fields.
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
                // The assigned date lives only in this model. The setter does not write it to the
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
                // DeleteDate reads null both before anything is copied and when the business
                // object's own value is null. Callers cannot tell these apart from the result.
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
            // Reads the virtual InjurySideId getter, so calling it may trigger the one-time copy,
            // and a subclass override of InjurySideId changes the number returned.
            get { return this.InjurySideId; }
        }




	}
}
