/*
 * Wraps a PatientAccountCodeBLL object as a Web API model whose properties read through to that
 * object lazily. The first time a getter runs, it copies its value from bllObj, sets a flag for
 * that property, and from then on returns only its private cached field. A setter writes the field
 * and sets the same flag, so the BLL value is not read after that. Apart from bllObj, the only
 * state is these cached fields and flags, and no code here writes back to the BLL object.
 * UniqueNumber exposes the record's id through the same lazy path.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    using SelveMex.Common.BLL.Lookup;
    using SelveMex.Common.Shared;
    using SelveMex.Common.BLL;
    using Newtonsoft.Json;
    using System;
    using SelveMex.Common.BLL.ORMapping;

    /// <summary>
    /// The constructors are protected, so only derived classes can create instances. The BLL-taking
    /// constructor also passes the same object to the EntityModelBase constructor.
    /// </summary>
    public class PatientAccountCodeModelBase : EntityModelBase<PatientAccountCodeBLL>
    {
        /// <summary>
        /// Leaves bllObj null, so every getter skips the BLL read and returns its field default,
        /// which is null, until a setter assigns a value.
        /// </summary>
        protected PatientAccountCodeModelBase() { }

        protected PatientAccountCodeModelBase(PatientAccountCodeBLL bllObj)
            : base(bllObj)

        {
            // bllObj is readonly, so this constructor is the only place it gets a value. Passing
            // null here makes the getters behave as they do with the parameterless constructor.
            this.bllObj = bllObj;
        }

        /// <summary>
        /// The PropertyDescription values are metadata only as far as this class goes. Neither the
        /// getter nor the setter checks the length or the Required flag.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Patient Account Code ID", Hint = "The Patient Account Code.", Required = false, Scale = 0)]
        public virtual int? PatientAccountCodeId
        {
            get
            {
                // The read from bllObj happens at most once per instance. Example: a BLL id of 42
                // is read and cached on the first get, and later gets return 42 without touching
                // bllObj, even if the BLL object changes afterwards.
                if (this.bllObj != null && this.initpatientaccountcodeid == false)
                {
                    // The flag is raised before the read. If the BLL getter throws, the flag stays
                    // true and later gets return the unset field (null) instead of retrying.
                    this.initpatientaccountcodeid = true;

                    this._patientaccountcodeid = bllObj.PatientAccountCodeId;
                }

                return _patientaccountcodeid;
            }
            set
            {
                 // Assigning any value, null included, marks the property as initialized. A later
                 // get then returns the assigned value and no longer falls back to bllObj. Setting
                 // null here also makes UniqueNumber null.
                 this._patientaccountcodeid = value;

                 this.initpatientaccountcodeid = true;
            }
        }

        [PropertyDescription(MaxLength = 5, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Code", Hint = "Patient Account Code associated with the patient.", Required = true, Scale = 0)]
        public virtual string Code
        {
            get
            {
                // Every property in this class follows the same lazy pattern with its own field
                // and flag, so reading one property never loads the others.
                if (this.bllObj != null && this.initcode == false)
                {
                    this.initcode = true;

                    this._code = bllObj.Code;
                }

                return _code;
            }
            set
            {
                 this._code = value;

                 this.initcode = true;
            }
        }

        /// <summary>
        /// MaxLength is -1 here, unlike the fixed limits on Code and CreateUser. This class does
        /// not interpret the value or enforce any length.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Statement Text", Hint = "PAC specific text that will print on Patient Statements for Patient with the associated PAC.   ", Required = false, Scale = 0)]
        public virtual string StatementText
        {
            get
            {
                if (this.bllObj != null && this.initstatementtext == false)
                {
                    this.initstatementtext = true;

                    this._statementtext = bllObj.StatementText;
                }

                return _statementtext;
            }
            set
            {
                 this._statementtext = value;

                 this.initstatementtext = true;
            }
        }

        /// <summary>
        /// The nullable bool lets the flag report null, rather than false, when no BLL object is
        /// present or null was assigned.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Bursar Charges?", Hint = "If Bursar Charges indicator for the associated PAC is false then charges for this user can not be sent to the Bursar when working with invoices or with the Auto Bursar process. ", Required = true, Scale = 0)]
        public virtual bool? BursarCharges
        {
            get
            {
                if (this.bllObj != null && this.initbursarcharges == false)
                {
                    this.initbursarcharges = true;

                    this._bursarcharges = bllObj.BursarCharges;
                }

                return _bursarcharges;
            }
            set
            {
                 this._bursarcharges = value;

                 this.initbursarcharges = true;
            }
        }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Print Statements?", Hint = "If Print Statements indicator for the associated PAC is false then Patient Statements will not be sent to any patients with this PAC (when sending statements in Batch or individually).", Required = true, Scale = 0)]
        public virtual bool? PrintStatements
        {
            get
            {
                if (this.bllObj != null && this.initprintstatements == false)
                {
                    this.initprintstatements = true;

                    this._printstatements = bllObj.PrintStatements;
                }

                return _printstatements;
            }
            set
            {
                 this._printstatements = value;

                 this.initprintstatements = true;
            }
        }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Note", Hint = "Informational note about PAC.", Required = false, Scale = 0)]
        public virtual string Note
        {
            get
            {
                if (this.bllObj != null && this.initnote == false)
                {
                    this.initnote = true;

                    this._note = bllObj.Note;
                }

                return _note;
            }
            set
            {
                 this._note = value;

                 this.initnote = true;
            }
        }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Active", Hint = "Indicates if the Patient Account Code is active.", Required = true, Scale = 0)]
        public virtual bool? Active
        {
            get
            {
                if (this.bllObj != null && this.initactive == false)
                {
                    this.initactive = true;

                    this._active = bllObj.Active;
                }

                return _active;
            }
            set
            {
                 this._active = value;

                 this.initactive = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
                if (this.bllObj != null && this.initcreateuser == false)
                {
                    this.initcreateuser = true;

                    // The audit fields are read through the BLL object viewed as EntityBase, not
                    // through members declared on PatientAccountCodeBLL.
                    this._createuser = (bllObj as EntityBase).CreateUser;
                }

                return _createuser;
            }
            set
            {
                 this._createuser = value;

                 this.initcreateuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                if (this.bllObj != null && this.initcreatedate == false)
                {
                    this.initcreatedate = true;

                    this._createdate = (bllObj as EntityBase).CreateDate;
                }

                return _createdate;
            }
            set
            {
                 this._createdate = value;

                 this.initcreatedate = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
                if (this.bllObj != null && this.initupdateuser == false)
                {
                    this.initupdateuser = true;

                    this._updateuser = (bllObj as EntityBase).UpdateUser;
                }

                return _updateuser;
            }
            set
            {
                 this._updateuser = value;

                 this.initupdateuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if (this.bllObj != null && this.initupdatedate == false)
                {
                    this.initupdatedate = true;

                    this._updatedate = (bllObj as EntityBase).UpdateDate;
                }

                return _updatedate;
            }
            set
            {
                 this._updatedate = value;

                 this.initupdatedate = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
                if (this.bllObj != null && this.initdeleteuser == false)
                {
                    this.initdeleteuser = true;

                    this._deleteuser = (bllObj as EntityBase).DeleteUser;
                }

                return _deleteuser;
            }
            set
            {
                 this._deleteuser = value;

                 this.initdeleteuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if (this.bllObj != null && this.initdeletedate == false)
                {
                    this.initdeletedate = true;

                    this._deletedate = (bllObj as EntityBase).DeleteDate;
                }

                return _deletedate;
            }
            set
            {
                 this._deletedate = value;

                 this.initdeletedate = true;
            }
        }

        /// <summary>
        /// Set only by the BLL-taking constructor. It is null when the parameterless constructor
        /// was used, and then no getter reads through.
        /// </summary>
        protected readonly PatientAccountCodeBLL bllObj;

        private int? _patientaccountcodeid;
        private string _code;
        private string _statementtext;
        private bool? _bursarcharges;
        private bool? _printstatements;
        private string _note;
        private bool? _active;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;

        /// <summary>
        /// There is one flag per cached field. False means the next get may still read from bllObj;
        /// true means the field already holds the value to return.
        /// </summary>
        private bool initpatientaccountcodeid = false;
        private bool initcode = false;
        private bool initstatementtext = false;
        private bool initbursarcharges = false;
        private bool initprintstatements = false;
        private bool initnote = false;
        private bool initactive = false;
        private bool initcreateuser = false;
        private bool initcreatedate = false;
        private bool initupdateuser = false;
        private bool initupdatedate = false;
        private bool initdeleteuser = false;
        private bool initdeletedate = false;

        public override int? UniqueNumber
        {
            get
            {
                // Goes through the lazy PatientAccountCodeId getter. It can therefore trigger the
                // first read from bllObj, and it reflects any id assigned through the setter.
                return this.PatientAccountCodeId;
            }
        }

    }
}
