/*
 * Presents an injury site record held by an InjurySiteBLL object, including the InjuryId of the
 * related injury, through nullable properties that load from that object on first read. A private
 * backing field and bool flag per property drive this. The getter copies from bllObj while the
 * flag is false and bllObj is not null. The setter stores the value and raises the flag, so the
 * wrapped object is not read for that property afterwards. Changes made through setters stay in
 * the model, and UniqueNumber returns InjurySiteId by way of its lazy getter.
 */
using System;

using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Exceptions;

using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    ///Model class for the InjurySite BLL object.
    /// </summary>
    public class InjurySiteModelBase:EntityModelBase<InjurySiteBLL>
    {
        /// <summary>
        /// Cached copies of each value, left at null until their flags below are raised.
        /// </summary>
        private int? _injurysiteid;
        private int? _injuryid;
        private string _name;
        private bool? _active;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;

        /// <summary>
        /// Readonly source for every lazy load, assigned only in the constructor that takes an
        /// InjurySiteBLL. It remains null otherwise, and getters then just return assigned values.
        /// </summary>
        protected readonly InjurySiteBLL bllObj;

        /// <summary>
        /// Each flag turns true on the property's first load or first assignment and is never reset
        /// here. This makes the model a snapshot: values are read from bllObj at most once per
        /// instance.
        /// </summary>
        private bool initinjurysiteid;
        private bool initinjuryid;
        private bool initname;
        private bool initactive;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;

        /// <summary>
        /// With no wrapped object, each property starts and stays null until assigned.
        /// </summary>
        protected InjurySiteModelBase()
        {
        }

        /// <summary>
        /// Keeps the object in bllObj for the getters, in addition to passing it to
        /// EntityModelBase.
        /// </summary>
        protected InjurySiteModelBase(InjurySiteBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Injury Site ID", Hint = "The unique number of the Injury Site record.", Required = false, Scale = 0)]
        public virtual int? InjurySiteId
        {
            get
            {
                // Nothing is loaded if a read or assignment already filled the field, or if there
                // is no wrapped object to read.
                if (bllObj != null && !initinjurysiteid)
                {
                    // Because the flag is set first, an exception from the read leaves the flag
                    // raised, and the next get returns the field without retrying.
                    initinjurysiteid = true;
                    _injurysiteid = bllObj.InjurySiteId;
                }
                return _injurysiteid;
            }
            set
            {
                // Assigning a value, null included, overrides the wrapped object's InjurySiteId
                // for every later read of this model.
                _injurysiteid = value;
                initinjurysiteid = true;
            }
        }

        /// <summary>
        /// Id of the related injury, per its hint. Although it is marked Required, this class
        /// accepts and returns null, for example when there is no wrapped object.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Injury ID", Hint = "The Injury type that the Injury Site is related to.", Required = true, Scale = 0)]
        public virtual int? InjuryId
        {
            get
            {
                if (bllObj != null && !initinjuryid)
                {
                    initinjuryid = true;
                    _injuryid = bllObj.InjuryId;
                }
                return _injuryid;
            }
            set
            {
                _injuryid = value;
                initinjuryid = true;
            }
        }

        /// <summary>
        /// Example: on an InjurySiteBLL whose Name is "Left knee", the first read caches "Left
        /// knee". Assigning "Right knee" then makes every later read return "Right knee" without
        /// touching the InjurySiteBLL.
        /// </summary>
        [PropertyDescription(MaxLength = 80, LogicalFieldType = default(LogicalFieldType), Label = "Name", Hint = "The name of the Injury Site.", Required = true, Scale = 0)]
        public virtual string Name
        {
            get
            {
                if (bllObj != null && !initname)
                {
                    initname = true;
                    _name = bllObj.Name;
                }
                return _name;
            }
            set
            {
                _name = value;
                initname = true;
            }
        }

        /// <summary>
        /// Null here is distinct from false and means nothing was loaded or null was assigned.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Active", Hint = "Indicates if the Injury Site is active.", Required = true, Scale = 0)]
        public virtual bool? Active
        {
            get
            {
                if (bllObj != null && !initactive)
                {
                    initactive = true;
                    _active = bllObj.Active;
                }
                return _active;
            }
            set
            {
                _active = value;
                initactive = true;
            }
        }

        /// <summary>
        /// The audit user and date properties from here on are plain load-once copies from bllObj.
        /// This class does not set them when values change.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
                if (bllObj != null && !initcreateuser)
                {
                    initcreateuser = true;
                    _createuser = bllObj.CreateUser;
                }
                return _createuser;
            }
            set
            {
                _createuser = value;
                initcreateuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                if (bllObj != null && !initcreatedate)
                {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return _createdate;
            }
            set
            {
                _createdate = value;
                initcreatedate = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
                if (bllObj != null && !initupdateuser)
                {
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
                }
                return _updateuser;
            }
            set
            {
                _updateuser = value;
                initupdateuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if (bllObj != null && !initupdatedate)
                {
                    initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }
                return _updatedate;
            }
            set
            {
                _updatedate = value;
                initupdatedate = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
                if (bllObj != null && !initdeleteuser)
                {
                    initdeleteuser = true;
                    _deleteuser = bllObj.DeleteUser;
                }
                return _deleteuser;
            }
            set
            {
                _deleteuser = value;
                initdeleteuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if (bllObj != null && !initdeletedate)
                {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
                }
                return _deletedate;
            }
            set
            {
                _deletedate = value;
                initdeletedate = true;
            }
        }

        /// <summary>
        /// Reads the InjurySiteId property, not the field, so the first UniqueNumber request can
        /// load the id from bllObj. UniqueNumber changes only when InjurySiteId is assigned.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return InjurySiteId;
            }
        }
    }
}
