/*
 * Wraps a preferred-language lookup record in a model whose ten properties each mirror one
 * property of a PreferredLanguageBLL object. A derived class passes a BLL object to the protected
 * constructor. Each getter copies its value from that object on first read and keeps the copy. A
 * setter stores its own value, after which the BLL value is never read for that property. Without
 * a BLL object the properties behave as plain nullable fields, and UniqueNumber reports the
 * record's ID through the same lazy path.
 */
using System;
using SelveMex.Common.BLL.Lookup;
using Newtonsoft.Json;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Both constructors are protected, so only a derived class can create an instance. Because
    /// every property is virtual, that class can also replace any of them.
    /// </summary>
    public class PreferredLanguageModelBase : EntityModelBase<PreferredLanguageBLL>
    {

    #region Initialization
    #region Constructor

        /// <summary>
        /// Leaves bllObj null, so every getter skips the copy step and returns its backing field.
        /// That field stays null until the matching setter runs.
        /// </summary>
        protected PreferredLanguageModelBase()
            : base()
        {
        }

        /// <summary>
        /// Passes the BLL object to the base constructor and also keeps it here. A null argument
        /// behaves the same as the parameterless constructor.
        /// </summary>
        protected PreferredLanguageModelBase(PreferredLanguageBLL bllObj)
            : base(bllObj)
        {
            // This runs only after base(bllObj) has returned. A property read during the base
            // constructor would see bllObj as null and return the unset field without marking it
            // loaded, so a later read still copies from the BLL object.
            this.bllObj = bllObj;
        }
    #endregion

    #endregion

    #region Class Properties
    #region Fields

        /// <summary>
        /// Each backing field holds either the copied BLL value or a value assigned through the
        /// setter. Null here can mean a loaded null or nothing loaded yet, which is why the
        /// separate init flags exist.
        /// </summary>
        private int? _preferredlanguageid;
        private string _name;
        private bool? _active;
        private string _code;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;
        /// <summary>
        /// Source of the lazily copied values. Being readonly, the model stays bound to the object
        /// given at construction.
        /// </summary>
        protected readonly PreferredLanguageBLL bllObj;
        /// <summary>
        /// One flag per property records that its backing field is authoritative, whether it was
        /// filled from bllObj or by the setter. Nothing in this class ever sets a flag back to
        /// false.
        /// </summary>
        private bool initpreferredlanguageid = false;
        private bool initname = false;
        private bool initactive = false;
        private bool initcode = false;
        private bool initcreateuser = false;
        private bool initcreatedate = false;
        private bool initupdateuser = false;
        private bool initupdatedate = false;
        private bool initdeleteuser = false;
        private bool initdeletedate = false;

        #endregion

        #region PreferredLanguageId
        /// <summary>
        /// The attribute only carries metadata such as length, label, hint and Required. Nothing in
        /// this class checks it, and the setter accepts any value, including null.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NullableNumber, Label = "Preferred Language ID", Hint = "Preferred Language Id", Required = false, Scale = 0)]
        public virtual int? PreferredLanguageId
        {
            get
            {
                // Copies from bllObj only on the first read. For example, if
                // bllObj.PreferredLanguageId is 3, the first get sets the flag and caches 3. If
                // the BLL value later changes to 4, this getter still returns 3.
                if(this.bllObj!=null && !initpreferredlanguageid)
                {
                    // The flag is set before the BLL property is read. If that read throws, the
                    // flag stays true and later reads return the unset field instead of trying
                    // again.
                    this.initpreferredlanguageid = true;
                    this._preferredlanguageid = this.bllObj.PreferredLanguageId;
                }
                return _preferredlanguageid;
            }
            set
            {
                // Assigning marks the field as loaded, so the BLL value is never consulted
                // afterwards, even when the assigned value is null.
                this._preferredlanguageid = value;
                this.initpreferredlanguageid = true;
            }
        }

        #endregion

        #region Name
        [PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.String, Label = "Name", Hint = "The Preferred Language for the Patient.", Required = true, Scale = 0)]
        public virtual string Name
        {
            get
            {
                // Same copy-once rule as the ID. A null Name from the BLL object is cached as null
                // and is not re-read on later calls.
                if(this.bllObj!=null && !initname)
                {
                    this.initname = true;
                    this._name = this.bllObj.Name;
                }
                return _name;
            }
            set
            {
                this._name = value;
                this.initname = true;
            }
        }

        #endregion

        #region Active
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.NullableBoolean, Label = "Active", Hint = "Indicates if the Preferred Language is active.", Required = true, Scale = 0)]
        public virtual bool? Active
        {
            get
            {
                // Results can be null, true or false. Null means either the BLL value was null or,
                // with no BLL object, nothing has been assigned.
                if(this.bllObj!=null && !initactive)
                {
                    this.initactive = true;
                    this._active = this.bllObj.Active;
                }
                return _active;
            }
            set
            {
                this._active = value;
                this.initactive = true;
            }
        }

        #endregion

        #region Code
        [PropertyDescription(MaxLength = 25, LogicalFieldType = LogicalFieldType.String, Label = "Code", Hint = "Code that represents the Name of the Preferred Language.", Required = false, Scale = 0)]
        public virtual string Code
        {
            get
            {
                // Code is copied independently of Name. Reading one never loads the other, so each
                // property's flag tracks only its own field.
                if(this.bllObj!=null && !initcode)
                {
                    this.initcode = true;
                    this._code = this.bllObj.Code;
                }
                return _code;
            }
            set
            {
                this._code = value;
                this.initcode = true;
            }
        }

        #endregion

        #region CreateUser
        /// <summary>
        /// The audit properties from CreateUser through DeleteDate follow the same copy-once rule.
        /// Audit values written to the BLL object after the first read therefore do not appear in
        /// this model.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
                if(this.bllObj!=null && !initcreateuser)
                {
                    this.initcreateuser = true;
                    this._createuser = this.bllObj.CreateUser;
                }
                return _createuser;
            }
            set
            {
                this._createuser = value;
                this.initcreateuser = true;
            }
        }

        #endregion

        #region CreateDate
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.NullableDateTime, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                if(this.bllObj!=null && !initcreatedate)
                {
                    this.initcreatedate = true;
                    this._createdate = this.bllObj.CreateDate;
                }
                return _createdate;
            }
            set
            {
                this._createdate = value;
                this.initcreatedate = true;
            }
        }

        #endregion

        #region UpdateUser
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
                if(this.bllObj!=null && !initupdateuser)
                {
                    this.initupdateuser = true;
                    this._updateuser = this.bllObj.UpdateUser;
                }
                return _updateuser;
            }
            set
            {
                this._updateuser = value;
                this.initupdateuser = true;
            }
        }

        #endregion

        #region UpdateDate
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.NullableDateTime, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if(this.bllObj!=null && !initupdatedate)
                {
                    this.initupdatedate = true;
                    this._updatedate = this.bllObj.UpdateDate;
                }
                return _updatedate;
            }
            set
            {
                this._updatedate = value;
                this.initupdatedate = true;
            }
        }

        #endregion

        #region DeleteUser
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
                if(this.bllObj!=null && !initdeleteuser)
                {
                    this.initdeleteuser = true;
                    this._deleteuser = this.bllObj.DeleteUser;
                }
                return _deleteuser;
            }
            set
            {
                this._deleteuser = value;
                this.initdeleteuser = true;
            }
        }

        #endregion

        #region DeleteDate
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.NullableDateTime, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                // DeleteDate is loaded only when read, like every other property. A model whose
                // DeleteDate is never read never touches bllObj.DeleteDate.
                if(this.bllObj!=null && !initdeletedate)
                {
                    this.initdeletedate = true;
                    this._deletedate = this.bllObj.DeleteDate;
                }
                return _deletedate;
            }
            set
            {
                this._deletedate = value;
                this.initdeletedate = true;
            }
        }

        #endregion

        /// <summary>
        /// Overrides the base member by returning PreferredLanguageId, so reading it triggers the
        /// one-time copy of the ID. With no BLL object and no assigned ID, it returns null.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.PreferredLanguageId;
            }
        }
    #endregion
    }
}
