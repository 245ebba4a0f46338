/*
 * Holds one procedure modifier record (its IDs, code, description, and audit users and dates) as a
 * model over a ProcedureModifierBLL object. Each property is read lazily. The first get copies the
 * value from the wrapped BLL object into a private field and sets a per-property flag, and later
 * gets return that field. A set writes the field and sets the same flag, so from then on the BLL
 * value for that property is never consulted. When the model is built without a BLL object, every
 * property acts as a plain nullable field, and UniqueNumber reads through the ProcedureModifierId
 * getter.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Models;
using System;

/***************************************
 * 
 * Entity Model that surfaces the information stored within the ProcedureModifier table from the database as defined in the Data Model.
 * 
 * 
 * This component serves as the structural container for a Procedure Modifier per the data model for the system. 
 * 
 ****************************************/
namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// The base type is closed over ProcedureModifierBLL, and both constructors are protected, so
    /// instances can only be created through derived classes.
    /// </summary>
    public class ProcedureModifierModelBase : EntityModelBase<ProcedureModifierBLL>
    {
        /// <summary>
        /// Each backing field starts null and holds a meaningful value only once its matching init
        /// flag is true, either after the first read from the BLL object or after a set.
        /// </summary>
        private int? _proceduremodifierid;
        private int? _procedureid;
        private string _code;
        private string _description;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;

        /// <summary>
        /// With no BLL object, bllObj stays null, so every getter skips its copy step and returns
        /// only what a caller has assigned, or null if nothing was assigned.
        /// </summary>
        protected ProcedureModifierModelBase() : base()
        {
        }

        /// <summary>
        /// This is the single source read by every lazy getter below. It is readonly, so it cannot
        /// be swapped after construction, and protected, so derived models can reach the BLL object
        /// directly.
        /// </summary>
        protected readonly ProcedureModifierBLL bllObj;

        /// <summary>
        /// The BLL reference is kept here as well as being passed to the base constructor, because
        /// the property getters read only this field.
        /// </summary>
        protected ProcedureModifierModelBase(ProcedureModifierBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        /// <summary>
        /// This flag is set on the first read or on any write. While it is false and bllObj is
        /// non-null, the next read copies the value from the BLL object.
        /// </summary>
        private bool initproceduremodifierid;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "Procedure Modifier ID", Hint = "The unique number of the Procedure Modifier record.", Required = false, Scale = 0)]
        public virtual int? ProcedureModifierId
        {
            get
            {
                // For example, a model over a BLL object whose ProcedureModifierId is 42 returns
                // 42 on the first read. If the BLL value later becomes 43, this getter still
                // returns 42, because the flag is already true and the value is a one-time
                // snapshot.
                if (this.bllObj != null && !initproceduremodifierid)
                {
                    // The flag is set before the BLL property is read. If that read throws, the
                    // flag stays true and later reads return the backing field without trying the
                    // BLL again.
                    this.initproceduremodifierid = true;
                    _proceduremodifierid = this.bllObj.ProcedureModifierId;
                }

                return _proceduremodifierid;
            }

            set
            {
                // Assigning null counts as a value too: after ProcedureModifierId = null, reads
                // return null and never fall back to the BLL number.
                _proceduremodifierid = value;
                this.initproceduremodifierid = true;
            }
        }

        private bool initprocedureid;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "Procedure ID", Hint = "The unique number of the Procedure Modifier record.", Required = true, Scale = 0)]
        public virtual int? ProcedureId
        {
            get
            {
                if (this.bllObj != null && !initprocedureid)
                {
                    this.initprocedureid = true;
                    _procedureid = this.bllObj.ProcedureId;
                }

                return _procedureid;
            }

            set
            {
                _procedureid = value;
                this.initprocedureid = true;
            }
        }

        private bool initcode;
        [PropertyDescription(MaxLength = 2, LogicalFieldType = LogicalFieldType.Default, Label = "Code", Hint = "The Modifier Code applied to a Procedure on a Patient Encounter.", Required = true, Scale = 0)]
        public virtual string Code
        {
            get
            {
                if (this.bllObj != null && !initcode)
                {
                    this.initcode = true;
                    // The string returned by the BLL object is cached as it is. Nothing here trims
                    // it or checks it against the MaxLength of 2 declared in the attribute.
                    _code = this.bllObj.Code;
                }

                return _code;
            }

            set
            {
                _code = value;
                this.initcode = true;
            }
        }

        private bool initdescription;
        [PropertyDescription(MaxLength = 2000, LogicalFieldType = LogicalFieldType.Default, Label = "Description", Hint = "The Description of the Modifier Code applied to a Procedure on a Patient Encounter.", Required = true, Scale = 0)]
        public virtual string Description
        {
            get
            {
                if (this.bllObj != null && !initdescription)
                {
                    this.initdescription = true;
                    _description = this.bllObj.Description;
                }

                return _description;
            }

            set
            {
                _description = value;
                this.initdescription = true;
            }
        }

        private bool initcreateuser;
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
                if (this.bllObj != null && !initcreateuser)
                {
                    this.initcreateuser = true;
                    _createuser = this.bllObj.CreateUser;
                }

                return _createuser;
            }

            set
            {
                _createuser = value;
                this.initcreateuser = true;
            }
        }

        private bool initcreatedate;
        /// <summary>
        /// The audit user and date properties follow the same read-once-or-set pattern. Nothing in
        /// this class stamps them, so they hold only what the BLL object had at first read or what
        /// a caller assigned.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                if (this.bllObj != null && !initcreatedate)
                {
                    this.initcreatedate = true;
                    _createdate = this.bllObj.CreateDate;
                }

                return _createdate;
            }

            set
            {
                _createdate = value;
                this.initcreatedate = true;
            }
        }

        private bool initupdateuser;
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
                if (this.bllObj != null && !initupdateuser)
                {
                    this.initupdateuser = true;
                    _updateuser = this.bllObj.UpdateUser;
                }

                return _updateuser;
            }

            set
            {
                _updateuser = value;
                this.initupdateuser = true;
            }
        }

        private bool initupdatedate;
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if (this.bllObj != null && !initupdatedate)
                {
                    this.initupdatedate = true;
                    _updatedate = this.bllObj.UpdateDate;
                }

                return _updatedate;
            }

            set
            {
                _updatedate = value;
                this.initupdatedate = true;
            }
        }

        private bool initdeleteuser;
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
                if (this.bllObj != null && !initdeleteuser)
                {
                    this.initdeleteuser = true;
                    _deleteuser = this.bllObj.DeleteUser;
                }

                return _deleteuser;
            }

            set
            {
                _deleteuser = value;
                this.initdeleteuser = true;
            }
        }

        private bool initdeletedate;
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if (this.bllObj != null && !initdeletedate)
                {
                    this.initdeletedate = true;
                    _deletedate = this.bllObj.DeleteDate;
                }

                return _deletedate;
            }

            set
            {
                _deletedate = value;
                this.initdeletedate = true;
            }
        }



        /// <summary>
        /// UniqueNumber goes through the ProcedureModifierId getter, so reading it triggers that
        /// property's first-read copy, and assigning ProcedureModifierId changes what UniqueNumber
        /// returns.
        /// </summary>
        public override int? UniqueNumber => ProcedureModifierId;
    }
}
