/*
 * Wraps an ImmunizationModifierBLL as a model whose properties copy each value from the business
 * object lazily, on first read, and cache it in a private field. Each property pairs its backing
 * field with a boolean flag: a read fills the field from bllObj only while the flag is false and
 * bllObj is set, and a write stores the value and raises the flag, so the business object is not
 * consulted for that property again. Writes change only the model's fields, and the shown code
 * copies nothing back to bllObj. UniqueNumber reports the modifier ID through the same lazy path.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using System;


namespace EvmeTra.WebAPI.Common.Models
{
    public class ImmunizationModifierModelBase : EntityModelBase<ImmunizationModifierBLL>
    {
        /// <summary>
        /// Each backing field holds either a value copied from bllObj or one assigned through a
        /// setter; the matching init flag below records whether it has been filled yet.
        /// </summary>
        private int? _immunizationmodifierid;
        private int? _immunizationid;
        private string _code;
        private string _description;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;


        /// <summary>
        /// Kept separately from the reference passed to the base constructor so the getters can
        /// read it. It stays null when the parameterless constructor is used, and then every getter
        /// returns only what was set, or the type's default.
        /// </summary>
        protected readonly ImmunizationModifierBLL bllObj;

        /// <summary>
        /// One flag per property: false means the field has not been filled yet, and true means its
        /// value is fixed for this instance until the setter runs again.
        /// </summary>
        private bool initimmunizationmodifierid;
        private bool initimmunizationid;
        private bool initcode;
        private bool initdescription;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;

        /// <summary>
        /// Leaves bllObj null, so the model acts as a plain property bag; for example, reading Code
        /// before any assignment returns null.
        /// </summary>
        protected ImmunizationModifierModelBase()
        {
        }


        protected ImmunizationModifierModelBase(ImmunizationModifierBLL bllObj)
            : base(bllObj)
        {
            this.bllObj = bllObj;
        }


        [PropertyDescription(Label = "Immunization Modifier ID", Hint = "The unique number of the Immunization Modifier record.", MaxLength = 9)]
        public virtual int? ImmunizationModifierId
        {
            get
            {
                // The flag is raised before copying, and once it is raised the business object is
                // not read again. A later change on bllObj is therefore not reflected here after
                // the first read.
                if (this.bllObj != null && !this.initimmunizationmodifierid)
                {
                    this.initimmunizationmodifierid = true;
                    this._immunizationmodifierid = this.bllObj.ImmunizationModifierId;
                }

                return this._immunizationmodifierid;
            }
            set 
            { 
                // Raising the flag even when value is null matters: assigning null to
                // ImmunizationModifierId makes the getter return null rather than fall back to
                // bllObj.ImmunizationModifierId.
                _immunizationmodifierid = value;
                this.initimmunizationmodifierid = true;
            }
        }

        [PropertyDescription(Label = "Immunization ID", Hint = "The unique number of the Immunization related to the Modifier.", Required = true, MaxLength = 9)]
        public virtual int? ImmunizationId
        {
            get
            {
                if (this.bllObj != null && !this.initimmunizationid)
                {
                    this.initimmunizationid = true;
                    this._immunizationid = this.bllObj.ImmunizationId;
                }

                return this._immunizationid;
            }
            set 
            { 
                _immunizationid = value;
                this.initimmunizationid = true;
            }
        }

        /// <summary>
        /// Nothing in this class enforces the attribute's Required and MaxLength; the setter
        /// accepts any string, including null or one longer than 2 characters.
        /// </summary>
        [PropertyDescription(Label = "Code", Hint = "The Modifier Code related to the Immunization.", Required = true, MaxLength = 2)]
        public virtual string Code
        {
            get
            {
                if (this.bllObj != null && !this.initcode)
                {
                    this.initcode = true;
                    this._code = this.bllObj.Code;
                }

                return this._code;
            }
            set 
            { 
                _code = value;
                this.initcode = true;
            }
        }

        [PropertyDescription(Label = "Description", Hint = "The Description of the Modifier related to the Immunization.", Required = true, MaxLength = 2000)]
        public virtual string Description
        {
            get
            {
                if (this.bllObj != null && !this.initdescription)
                {
                    this.initdescription = true;
                    this._description = this.bllObj.Description;
                }

                return this._description;
            }
            set 
            { 
                _description = value;
                this.initdescription = true;
            }
        }

        [PropertyDescription(Label = "Create User", Hint = "", MaxLength = 60)]
        public virtual string CreateUser
        {
            get
            {
                if (this.bllObj != null && !this.initcreateuser)
                {
                    this.initcreateuser = true;
                    this._createuser = this.bllObj.CreateUser;
                }

                return this._createuser;
            }
            set 
            { 
                _createuser = value;
                this.initcreateuser = true;
            }
        }

        [PropertyDescription(Label = "Create Date", Hint = "", MaxLength = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                if (this.bllObj != null && !this.initcreatedate)
                {
                    this.initcreatedate = true;
                    this._createdate = this.bllObj.CreateDate;
                }

                return this._createdate;
            }
            set 
            { 
                _createdate = value;
                this.initcreatedate = true;
            }
        }

        [PropertyDescription(Label = "Update User", Hint = "", MaxLength = 60)]
        public virtual string UpdateUser
        {
            get
            {
                if (this.bllObj != null && !this.initupdateuser)
                {
                    this.initupdateuser = true;
                    this._updateuser = this.bllObj.UpdateUser;
                }

                return this._updateuser;
            }
            set 
            { 
                _updateuser = value;
                this.initupdateuser = true;
            }
        }

        [PropertyDescription(Label = "Update Date", Hint = "", MaxLength = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if (this.bllObj != null && !this.initupdatedate)
                {
                    this.initupdatedate = true;
                    this._updatedate = this.bllObj.UpdateDate;
                }

                return this._updatedate;
            }
            set 
            { 
                _updatedate = value;
                this.initupdatedate = true;
            }
        }

        [PropertyDescription(Label = "Delete User", Hint = "", MaxLength = 60)]
        public virtual string DeleteUser
        {
            get
            {
                if (this.bllObj != null && !this.initdeleteuser)
                {
                    this.initdeleteuser = true;
                    this._deleteuser = this.bllObj.DeleteUser;
                }

                return this._deleteuser;
            }
            set 
            { 
                _deleteuser = value;
                this.initdeleteuser = true;
            }
        }
        [PropertyDescription(Label = "Delete Date", Hint = "", MaxLength = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if (this.bllObj != null && !this.initdeletedate)
                {
                    this.initdeletedate = true;
                    this._deletedate = this.bllObj.DeleteDate;
                }

                return this._deletedate;
            }
            set 
            { 
                _deletedate = value;
                this.initdeletedate = true;
            }
        }
        /// <summary>
        /// Returns the modifier ID, so reading UniqueNumber on a fresh model also triggers the lazy
        /// copy of ImmunizationModifierId from bllObj. It has no setter, so changing it means
        /// assigning ImmunizationModifierId.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.ImmunizationModifierId;
            }
        }
    }
}
