/*
 * Exposes an institution business object as a web API model whose properties copy values out of it
 * one at a time on first read. Each property has a backing field and a flag. The getter fills the
 * field from the business object the first time it is read, provided the object was supplied. The
 * setter replaces the field and raises the flag, after which the business object is not read for
 * that property. The descriptive strings are cached independently of one another. UniqueNumber
 * reads InstId through its getter, so identity follows the same copy-once rule.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.Organization;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Base class that represents the model for the Inst table.
	/// </summary>
	public class InstModelBase:EntityModelBase<InstBLL>
	{

		/// <summary>
		/// Protected default no-arg constructor used for Serialization purposes.
		/// </summary>
		protected InstModelBase()
		{
		}


		/// <summary>
		/// Constructor that takes in the BLL Object.
		/// </summary>
		protected InstModelBase(InstBLL bllObj)
			: base(bllObj)
		{
			// Held in a field of the institution business type so each getter can read its
			// matching member, and also given to the base constructor.
			this.bllObj = bllObj;

		}

		/// <summary>
		/// Null for an instance made with the no-argument constructor. It cannot be assigned later,
		/// so such a model only ever holds values set through its properties.
		/// </summary>
		protected readonly SelveMex.Common.BLL.Organization.InstBLL bllObj;

        /// <summary>
        /// Gets or sets InstId. Maps to InstID in the database. The Institution ID.
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=9,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Institution ID",
			Hint="The Institution ID.",
			Required=false,
			Scale=0)]
        public virtual System.Nullable<System.Int32> InstId
        {
            get
            {
                // Copies once. A model over an institution with InstId 12 returns 12 from the
                // first read onward, even if the business object's InstId later changes.
                if (!this.initinstid && bllObj != null )
                {
                    // The flag is raised before the read, so an exception while reading InstId is
                    // not retried. Later reads return null.
                    this.initinstid = true;
                    _instid = this.bllObj.InstId;
                }
                return _instid;
            }
            set
            {
                // A value assigned before the first read, null included, stops the business
                // object's InstId from ever being copied. Setting 20 on a model over id 12 makes
                // InstId and UniqueNumber return 20.
                _instid = value;
                initinstid = true;
            }
        }
        private System.Nullable<System.Int32> _instid;

        private bool initinstid = false;

        /// <summary>
        /// Gets or sets Name. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=80,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Name",
			Hint="The name of the Institution.",
			Required=true,
			Scale=0)]
        public virtual System.String Name
        {
            get
            {
                // The two conditions are in the opposite order from the InstId getter. Both are
                // side-effect free, so the result does not change.
                if(bllObj != null && !initname)
                {
                    initname = true;
                    _name = this.bllObj.Name;
                }

                return _name;
            }
            set
            {
                // The attribute marks Name as required with a MaxLength of 80, but this setter
                // accepts and caches any string, null included.
                _name = value;
                initname = true;
            }
        }
        private System.String _name;

        private bool initname = false;

        /// <summary>
        /// Gets or sets LabelInstitution. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=80,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Institution Label",
			Hint="The Label to appear on Institution set up screens and throughout product. Alias for Institution.",
			Required=false,
			Scale=0)]
        public virtual System.String LabelInstitution
        {
            get
            {
                // Copied on its own from the business object. A null LabelInstitution is returned
                // as null; this getter does not fall back to Name.
                if(bllObj != null && !initlabelinstitution)
                {
                    initlabelinstitution = true;
                    _labelinstitution = this.bllObj.LabelInstitution;
                }

                return _labelinstitution;
            }
            set
            {
                _labelinstitution = value;
                initlabelinstitution = true;
            }
        }
        private System.String _labelinstitution;

        private bool initlabelinstitution = false;

        /// <summary>
        /// Gets or sets InsitutionCode. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=20,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Institution Code",
			Hint="Institution Code that can be used for DraviVel Customization if requested.",
			Required=false,
			Scale=0)]
        public virtual System.String InsitutionCode
        {
            get
            {
                // The value is cached under the member name InsitutionCode exactly as the business
                // object spells it. The 20-character MaxLength is not checked in this getter or
                // setter.
                if(bllObj != null && !initinsitutioncode)
                {
                    initinsitutioncode = true;
                    _insitutioncode = this.bllObj.InsitutionCode;
                }

                return _insitutioncode;
            }
            set
            {
                _insitutioncode = value;
                initinsitutioncode = true;
            }
        }
        private System.String _insitutioncode;

        private bool initinsitutioncode = false;

        /// <summary>
        /// Gets or sets WebAddress. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=200,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.LongString,
			Label="Web Address",
			Hint="Web Address for the Institution.",
			Required=false,
			Scale=0)]
        public virtual System.String WebAddress
        {
            get
            {
                // This is the only property in this class marked with LogicalFieldType.LongString.
                // Alias shares its MaxLength of 200 but keeps the Default type.
                if(bllObj != null && !initwebaddress)
                {
                    initwebaddress = true;
                    _webaddress = this.bllObj.WebAddress;
                }

                return _webaddress;
            }
            set
            {
                _webaddress = value;
                initwebaddress = true;
            }
        }
        private System.String _webaddress;

        private bool initwebaddress = false;

        /// <summary>
        /// Gets or sets Alias. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=200,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Alias",
			Hint="An Alternative Name for the Institution.",
			Required=false,
			Scale=0)]
        public virtual System.String Alias
        {
            get
            {
                // Alias is copied and cached separately from Name and LabelInstitution. Setting
                // one of these leaves the others as they were.
                if(bllObj != null && !initalias)
                {
                    initalias = true;
                    _alias = this.bllObj.Alias;
                }

                return _alias;
            }
            set
            {
                _alias = value;
                initalias = true;
            }
        }
        private System.String _alias;

        private bool initalias = false;

        /// <summary>
        /// Gets or sets TaxIdNumber. 
        /// </summary>
        [PropertyDescriptionAttribute(
			MaxLength=20,
			LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Default,
			Label="Tax Id Number",
			Hint="Tax Identification Number",
			Required=false,
			Scale=0)]
        public virtual System.String TaxIdNumber
        {
            get
            {
                // Copied as a string with no format check. A value set here replaces the business
                // object's TaxIdNumber only within this model.
                if(bllObj != null && !inittaxidnumber)
                {
                    inittaxidnumber = true;
                    _taxidnumber = this.bllObj.TaxIdNumber;
                }

                return _taxidnumber;
            }
            set
            {
                _taxidnumber = value;
                inittaxidnumber = true;
            }
        }
        private System.String _taxidnumber;

        private bool inittaxidnumber = false;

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
                // Each audit property below has its own flag. Reading CreateUser copies nothing
                // else, and each audit value is fetched only on its own first read.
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
                // An assigned CreateDate is kept in this model only. The setter does not pass it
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
                // A null DeleteDate looks the same whether nothing was copied, the business object
                // held null, or null was assigned.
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
            // Goes through the virtual InstId getter rather than the backing field. The first call
            // may copy the id, and the result is null for a model without a business object until
            // InstId is set.
            get { return this.InstId; }
        }




	}
}
