/*
 * Presents a PatientLogTagBLL object as a Web API model with read-through properties for the tag's
 * id, name, log type, active flag, default text and audit fields. On its first call, a getter
 * copies the BLL value into a private field when bllObj is present, then flags that property so
 * later calls return only the cached field. A setter stores its value and sets the same flag.
 * Properties load independently of one another, and nothing here pushes values back into the BLL
 * object. UniqueNumber is taken from PatientLogTagId.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    using SelveMex.Common.BLL.Patient;
    using SelveMex.Common.Shared;
    using SelveMex.Common.BLL;
    using Newtonsoft.Json;
    using System;
    using SelveMex.Common.BLL.ORMapping;

    public class PatientLogTagModelBase : EntityModelBase<PatientLogTagBLL>
    {
        /// <summary>
        /// With no BLL object there is nothing for a getter to read, so each property returns null
        /// until it is assigned.
        /// </summary>
        protected PatientLogTagModelBase() { }

        protected PatientLogTagModelBase(PatientLogTagBLL bllObj)
            : base(bllObj)

        {
            // Kept in the readonly field so the property getters can load from it on demand. The
            // same object also goes to the base constructor.
            this.bllObj = bllObj;
        }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Patient Log Tag ID", Hint = "The unique number of the patient log tag.", Required = false, Scale = 0)]
        public virtual int? PatientLogTagId
        {
            get
            {
                // Example: with a BLL object whose PatientLogTagId is 7, the first get stores 7
                // and sets the flag. A later set to 9 overwrites it, and every get after that
                // returns 9, never 7.
                if (this.bllObj != null && this.initpatientlogtagid == false)
                {
                    // The flag is raised before the BLL read, so a BLL getter that throws is not
                    // retried on the next access; the field's null is returned instead.
                    this.initpatientlogtagid = true;

                    this._patientlogtagid = bllObj.PatientLogTagId;
                }

                return _patientlogtagid;
            }
            set
            {
                 this._patientlogtagid = value;

                 this.initpatientlogtagid = true;
            }
        }

        [PropertyDescription(MaxLength = 50, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Tag", Hint = "The name of the Patient Log Tag.", Required = true, Scale = 0)]
        public virtual string Tag
        {
            get
            {
                if (this.bllObj != null && this.inittag == false)
                {
                    this.inittag = true;

                    this._tag = bllObj.Tag;
                }

                return _tag;
            }
            set
            {
                 this._tag = value;

                 // Setting Tag to null still counts as initialized. The getter then returns null
                 // rather than falling back to the tag held by bllObj.
                 this.inittag = true;
            }
        }

        /// <summary>
        /// The nullable enum type lets the property report null when no BLL object supplied a
        /// LogType or when null was assigned.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Log Type", Hint = "Classifies the Log Tag.", Required = true, Scale = 0)]
        public virtual PatientLogType? LogType
        {
            get
            {
                if (this.bllObj != null && this.initlogtype == false)
                {
                    this.initlogtype = true;

                    // An enum value is copied, so once cached, later changes to LogType on the BLL
                    // object are not seen through this model.
                    this._logtype = bllObj.LogType;
                }

                return _logtype;
            }
            set
            {
                 this._logtype = value;

                 this.initlogtype = true;
            }
        }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Active", Hint = "Indicates if the Patient Log Tag is active.", Required = true, Scale = 0)]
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

        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(SelveMex.Common.Shared.Enums.LogicalFieldType), Label = "Default Log Tag Text", Hint = "The Default Log Text associated with the Log Tag.", Required = false, Scale = 0)]
        public virtual string DefaultLogTagText
        {
            get
            {
                if (this.bllObj != null && this.initdefaultlogtagtext == false)
                {
                    this.initdefaultlogtagtext = true;

                    this._defaultlogtagtext = bllObj.DefaultLogTagText;
                }

                return _defaultlogtagtext;
            }
            set
            {
                 this._defaultlogtagtext = value;

                 this.initdefaultlogtagtext = true;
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

                    // Audit values come from the EntityBase view of the BLL object and follow the
                    // same once-only caching as the tag's own fields.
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
        /// Assigned only in the BLL-taking constructor because it is readonly. When it is null,
        /// every getter becomes a plain field read.
        /// </summary>
        protected readonly PatientLogTagBLL bllObj;

        private int? _patientlogtagid;
        private string _tag;
        private PatientLogType? _logtype;
        private bool? _active;
        private string _defaultlogtagtext;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;

        /// <summary>
        /// Each flag pairs with the field above that has the same name. Once the flag is true, that
        /// property no longer reads bllObj.
        /// </summary>
        private bool initpatientlogtagid = false;
        private bool inittag = false;
        private bool initlogtype = false;
        private bool initactive = false;
        private bool initdefaultlogtagtext = false;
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
                // Reading UniqueNumber may trigger the first load of PatientLogTagId from bllObj.
                // If an id was assigned through the setter, it returns that id instead.
                return this.PatientLogTagId;
            }
        }

    }
}
