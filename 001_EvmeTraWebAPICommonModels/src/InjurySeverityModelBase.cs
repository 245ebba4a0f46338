/*
 * Presents an injury severity record held by an InjurySeverityBLL object through nullable
 * properties that fill themselves from that object on first read. Each property keeps a backing
 * field and a bool flag. The getter copies from bllObj only while the flag is false and bllObj
 * exists. The setter stores the value and raises the flag, so an assigned value takes precedence
 * over the wrapped object's. No setter writes back to InjurySeverityBLL, and UniqueNumber reports
 * InjurySeverityId through the same lazy path.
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
    ///Model class for the InjurySeverity BLL object.
    /// </summary>
    public class InjurySeverityModelBase:EntityModelBase<InjurySeverityBLL>
    {
        /// <summary>
        /// Cached values. Each stays at its default, null, until its init flag below is raised.
        /// </summary>
        private int? _injuryseverityid;
        private string _name;
        private bool? _active;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;

        /// <summary>
        /// Source for lazy loads, set only by the constructor that takes it. It stays null after
        /// the parameterless constructor, and then properties return only assigned values.
        /// </summary>
        protected readonly InjurySeverityBLL bllObj;

        /// <summary>
        /// Raised on the first load or on any assignment and never cleared in this class. Each
        /// value is therefore copied from bllObj at most once per model, and later changes on the
        /// InjurySeverityBLL object go unseen.
        /// </summary>
        private bool initinjuryseverityid;
        private bool initname;
        private bool initactive;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;

        protected InjurySeverityModelBase()
        {
        }

        /// <summary>
        /// The object goes both to EntityModelBase and to bllObj; only bllObj is read by the
        /// getters below.
        /// </summary>
        protected InjurySeverityModelBase(InjurySeverityBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Injury Severity ID", Hint = "The unique number of the Injury Severity record.", Required = false, Scale = 0)]
        public virtual int? InjurySeverityId
        {
            get
            {
                // Skips the load when a read or assignment already filled the field, or when no
                // wrapped object exists.
                if (bllObj != null && !initinjuryseverityid)
                {
                    // Because the flag is raised ahead of the read, a read that throws is not
                    // retried on the next get; the field's current value is returned instead.
                    initinjuryseverityid = true;
                    _injuryseverityid = bllObj.InjurySeverityId;
                }
                return _injuryseverityid;
            }
            set
            {
                // Storing null still raises the flag, so an assigned null is returned rather than
                // the wrapped object's InjurySeverityId.
                _injuryseverityid = value;
                initinjuryseverityid = true;
            }
        }

        /// <summary>
        /// Example: for a model built on an InjurySeverityBLL whose Name is "Minor", the first read
        /// copies "Minor". Assigning "Major" afterwards makes the getter return "Major", while this
        /// class leaves the InjurySeverityBLL's Name as "Minor".
        /// </summary>
        [PropertyDescription(MaxLength = 80, LogicalFieldType = default(LogicalFieldType), Label = "Name", Hint = "The Name of the Injury Severity.", Required = true, Scale = 0)]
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
        /// Required in its description yet nullable. Null is returned when there was nothing to
        /// load or null was assigned, and it is not the same as false.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Active", Hint = "Indicates if the Injury Severity record is active.", Required = true, Scale = 0)]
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
        /// This and the remaining audit properties are copied once from bllObj like the others. No
        /// code here fills them in when the model changes.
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
        /// Returns the InjurySeverityId property, not its field, so reading UniqueNumber may
        /// trigger that property's first load from bllObj.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return InjurySeverityId;
            }
        }
    }
}
