/*
 * Presents a sport surface record as a model whose eleven properties each load lazily from an
 * optional SportSurfaceBLL object. Each property copies its value from that object on the first
 * get and then returns the cached copy. A set replaces the cache and stops any later read from the
 * object for that property. Because every property has its own field and flag, they load
 * independently and in any order. Built without a BLL object, the model only holds what is set,
 * and UniqueNumber reports the surface id.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using System;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// The base of the sport surface model.
    /// </summary>
    public class SportSurfaceModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.SportSurfaceBLL>
    {
        /// <summary>
        /// Cached property values, null until read from bllObj or assigned.
        /// </summary>
        private string _fulldranelixsportsurfacecode;
        private int? _sportsurfaceid;
        private string _name;
        private SelveMex.Common.BLL.DranelixSportSurfaceCode? _dranelixcode;
        private bool? _active;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;
        /// <summary>
        /// The BLL object for lazy reads, fixed at construction by readonly; null when none was
        /// supplied.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Lookup.SportSurfaceBLL bllObj;
        /// <summary>
        /// Per-property flags; once a flag is true, its getter returns the cached field and no
        /// longer reads bllObj.
        /// </summary>
        private bool initfulldranelixsportsurfacecode;
        private bool initsportsurfaceid;
        private bool initname;
        private bool initdranelixcode;
        private bool initactive;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;

        /// <summary>
        /// Without a BLL object every getter returns only assigned values, or null.
        /// </summary>
        protected SportSurfaceModelBase() : base()
        {

        }

        protected SportSurfaceModelBase(SelveMex.Common.BLL.Lookup.SportSurfaceBLL bllObj) : base(bllObj)
        {
            // Saved in this class as well as the base so the getters can read the SportSurfaceBLL
            // members directly.
            this.bllObj = bllObj;
        }

        /// <summary>
        /// The Dranelix Code for the sport surface.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.None, Label = "Dranelix Code", Hint = "The Dranelix Code for the sport surface.", Required = false, Scale = 0)]
        public virtual string FullDranelixSportSurfaceCode
        {
            get
            {
                // Casting to object keeps this a reference null check that ignores any == operator
                // on the BLL type.
                if ((object)bllObj != null && !initfulldranelixsportsurfacecode)
                {
                    // Because the flag is set before the read, a throwing BLL member leaves null
                    // cached and is not called again.
                    initfulldranelixsportsurfacecode = true;
                    // Taken once; later changes on bllObj are not seen through this property.
                    _fulldranelixsportsurfacecode = bllObj.FullDranelixSportSurfaceCode;
                }
                return _fulldranelixsportsurfacecode;
            }
            set
            {
                // Setting, even to null, takes priority over bllObj from now on, and the BLL
                // object is not updated here.
                _fulldranelixsportsurfacecode = value;
                initfulldranelixsportsurfacecode = true;
            }
        }

        /// <summary>
        /// The unique number of the Surface record.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Sport Surface ID", Hint = "The unique number of the Surface record.", Required = false, Scale = 0)]
        public virtual int? SportSurfaceId
        {
            get
            {
                if ((object)bllObj != null && !initsportsurfaceid)
                {
                    initsportsurfaceid = true;
                    // Read through the SportSurfaceBLLBase type; the cached id is what
                    // UniqueNumber returns.
                    _sportsurfaceid = ((SelveMex.Common.BLL.SportSurfaceBLLBase)bllObj).SportSurfaceId;
                }
                return _sportsurfaceid;
            }
            set
            {
                _sportsurfaceid = value;
                initsportsurfaceid = true;
            }
        }

        /// <summary>
        /// The Name of the Sports Surface.
        /// </summary>
        [PropertyDescription(MaxLength = 80, LogicalFieldType = LogicalFieldType.None, Label = "Name", Hint = "The Name of the Sports Surface.", Required = true, Scale = 0)]
        public virtual string Name
        {
            get
            {
                if ((object)bllObj != null && !initname)
                {
                    initname = true;
                    // Example: if bllObj.Name is "Grass", the first get returns "Grass"; after
                    // Name = "Clay", gets return "Clay", and bllObj still holds whatever it had.
                    _name = ((SelveMex.Common.BLL.SportSurfaceBLLBase)bllObj).Name;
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
        /// Dranelix code for sport surface.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Dranelix Code", Hint = "Dranelix code for sport surface.", Required = false, Scale = 0)]
        public virtual SelveMex.Common.BLL.DranelixSportSurfaceCode? DranelixCode
        {
            get
            {
                if ((object)bllObj != null && !initdranelixcode)
                {
                    initdranelixcode = true;
                    // A null code from bllObj is cached too, so it is fetched only once.
                    _dranelixcode = ((SelveMex.Common.BLL.SportSurfaceBLLBase)bllObj).DranelixCode;
                }
                return _dranelixcode;
            }
            set
            {
                _dranelixcode = value;
                initdranelixcode = true;
            }
        }

        /// <summary>
        /// Indicates if the Sports Surface is active.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.None, Label = "Active", Hint = "Indicates if the Sports Surface is active.", Required = true, Scale = 0)]
        public virtual bool? Active
        {
            get
            {
                if ((object)bllObj != null && !initactive)
                {
                    initactive = true;
                    // Nullable, so when nothing is loaded or assigned the result is null, not
                    // false.
                    _active = ((SelveMex.Common.BLL.SportSurfaceBLLBase)bllObj).Active;
                }
                return _active;
            }
            set
            {
                _active = value;
                initactive = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
                if ((object)bllObj != null && !initcreateuser)
                {
                    initcreateuser = true;
                    // Audit properties from here on read through the EntityBase type with the same
                    // load-once rule.
                    _createuser = ((SelveMex.Common.BLL.ORMapping.EntityBase)bllObj).CreateUser;
                }
                return _createuser;
            }
            set
            {
                _createuser = value;
                initcreateuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                if ((object)bllObj != null && !initcreatedate)
                {
                    initcreatedate = true;
                    // The date is copied as a value, so it no longer tracks bllObj after this
                    // read.
                    _createdate = ((SelveMex.Common.BLL.ORMapping.EntityBase)bllObj).CreateDate;
                }
                return _createdate;
            }
            set
            {
                _createdate = value;
                initcreatedate = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
                if ((object)bllObj != null && !initupdateuser)
                {
                    initupdateuser = true;
                    _updateuser = ((SelveMex.Common.BLL.ORMapping.EntityBase)bllObj).UpdateUser;
                }
                return _updateuser;
            }
            set
            {
                _updateuser = value;
                initupdateuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if ((object)bllObj != null && !initupdatedate)
                {
                    initupdatedate = true;
                    _updatedate = ((SelveMex.Common.BLL.ORMapping.EntityBase)bllObj).UpdateDate;
                }
                return _updatedate;
            }
            set
            {
                _updatedate = value;
                initupdatedate = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
                if ((object)bllObj != null && !initdeleteuser)
                {
                    initdeleteuser = true;
                    // Assigned values for this audit field stay in the model only.
                    _deleteuser = ((SelveMex.Common.BLL.ORMapping.EntityBase)bllObj).DeleteUser;
                }
                return _deleteuser;
            }
            set
            {
                _deleteuser = value;
                initdeleteuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if ((object)bllObj != null && !initdeletedate)
                {
                    initdeletedate = true;
                    _deletedate = ((SelveMex.Common.BLL.ORMapping.EntityBase)bllObj).DeleteDate;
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
        /// Uses SportSurfaceId and may trigger its lazy load; null when there is no BLL object and
        /// no id has been assigned.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return SportSurfaceId;
            }
        }
    }
}
