/*
 * Wraps a TaskTagBLL business object as a model whose fourteen attribute-described properties read
 * their values from that object lazily and then keep their own copy. Each property pairs a
 * nullable backing field with a private init flag. The getter copies from bllObj only while bllObj
 * is non-null and the flag is false. Both the getter and the setter set the flag, so whichever
 * runs first decides whether the wrapped value is ever read. UniqueNumber exposes TaskTagId as the
 * entity's key.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
namespace EvmeTra.WebAPI.Common.Models
{
    public class TaskTagModelBase : EntityModelBase<TaskTagBLL>
    {
        /// <summary>
        /// Backing fields stay at null until the matching getter copies from bllObj or a setter
        /// assigns them; nullable types let the flag, enum and date columns hold "no value" as
        /// well.
        /// </summary>
        private bool? _requiressignoff;
        private TaskType? _tasktype;
        private int? _tasktagid;
        private string _tag;
        private bool? _active;
        private TaskCriticality? _defaultcriticality;
        private string _defaultdescription;
        private SignOffType? _signofftype;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;
        /// <summary>
        /// Assigned only by the second constructor and readonly afterwards. A model built with the
        /// parameterless constructor never reads from a BLL object, and its getters just return the
        /// backing fields.
        /// </summary>
        protected readonly TaskTagBLL bllObj;
        /// <summary>
        /// Once a flag is true, its getter never consults bllObj again, so later changes on the BLL
        /// object are not seen. Example: bllObj.Tag is "A", so the first read of Tag returns and
        /// caches "A"; if bllObj.Tag then becomes "B", Tag still returns "A".
        /// </summary>
        private bool initrequiressignoff;
        private bool inittasktype;
        private bool inittasktagid;
        private bool inittag;
        private bool initactive;
        private bool initdefaultcriticality;
        private bool initdefaultdescription;
        private bool initsignofftype;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;
        /// <summary>
        /// Leaves bllObj null, so the model only holds values assigned through its setters, and any
        /// read before an assignment returns null.
        /// </summary>
        protected TaskTagModelBase(){
        }
        /// <summary>
        /// Stores the BLL object without copying anything, so nothing is read until a getter runs;
        /// a null argument behaves like the parameterless constructor for the properties here.
        /// </summary>
        protected TaskTagModelBase(TaskTagBLL bllObj)
            : base(bllObj){
            this.bllObj = bllObj;
        }
        /// <summary>
        /// PropertyDescription only carries metadata; neither this getter nor the setter checks
        /// Required or MaxLength, so null or any value is accepted.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Other, Label = "Requires Sign Off", Hint = "Indicates whether a Task with this Task Tag requires sign off.", Required = true, Scale = 0)]
        public virtual bool? RequiresSignOff{
            get {
                // The flag is set before bllObj is read, so if that read throws, later reads
                // return the unchanged backing field without retrying.
                if ((bllObj != null && !initrequiressignoff)) {
                    initrequiressignoff = true;
                    _requiressignoff = bllObj.RequiresSignOff;
                }
                return _requiressignoff;
            }
            // Assigning, even null, marks the property settled; e.g. setting RequiresSignOff to
            // null on a model whose bllObj holds true makes every later read return null.
            set {
                _requiressignoff = value;
                initrequiressignoff = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = "Task Type", Hint = "Task Type.", Required = true, Scale = 0)]
        public virtual TaskType? TaskType{
            get {
                if ((bllObj != null && !inittasktype)) {
                    inittasktype = true;
                    _tasktype = bllObj.TaskType;
                }
                return _tasktype;
            }
            set {
                _tasktype = value;
                inittasktype = true;
            }
        }
        /// <summary>
        /// Not marked Required; for a tag whose BLL object has no id yet this reads null, and
        /// UniqueNumber then reports null too.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = "Task Tag ID", Hint = "Task Tag unique number.", Required = false, Scale = 0)]
        public virtual int? TaskTagId{
            get {
                if ((bllObj != null && !inittasktagid)) {
                    inittasktagid = true;
                    _tasktagid = bllObj.TaskTagId;
                }
                return _tasktagid;
            }
            set {
                _tasktagid = value;
                inittasktagid = true;
            }
        }
        /// <summary>
        /// For this reference-type property, a value not yet loaded and a loaded null both read as
        /// null; only the private flag tells them apart.
        /// </summary>
        [PropertyDescription(MaxLength = 100, LogicalFieldType = LogicalFieldType.Other, Label = "Tag", Hint = "Tag Name.", Required = true, Scale = 0)]
        public virtual string Tag{
            get {
                if ((bllObj != null && !inittag)) {
                    inittag = true;
                    _tag = bllObj.Tag;
                }
                return _tag;
            }
            set {
                _tag = value;
                inittag = true;
            }
        }
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Other, Label = "Active", Hint = "Indicates if Tag is active.", Required = true, Scale = 0)]
        public virtual bool? Active{
            get {
                if ((bllObj != null && !initactive)) {
                    initactive = true;
                    _active = bllObj.Active;
                }
                return _active;
            }
            set {
                _active = value;
                initactive = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = "Default Criticality", Hint = "Default criticality for a Task Tag.", Required = false, Scale = 0)]
        public virtual TaskCriticality? DefaultCriticality{
            get {
                if ((bllObj != null && !initdefaultcriticality)) {
                    initdefaultcriticality = true;
                    _defaultcriticality = bllObj.DefaultCriticality;
                }
                return _defaultcriticality;
            }
            set {
                _defaultcriticality = value;
                initdefaultcriticality = true;
            }
        }
        /// <summary>
        /// MaxLength is negative here, unlike the other strings; this class applies no length check
        /// either way.
        /// </summary>
        [PropertyDescription(MaxLength = - 1, LogicalFieldType = LogicalFieldType.Other, Label = "Default Description", Hint = "Default description for a Task Tag.", Required = false, Scale = 0)]
        public virtual string DefaultDescription{
            get {
                if ((bllObj != null && !initdefaultdescription)) {
                    initdefaultdescription = true;
                    _defaultdescription = bllObj.DefaultDescription;
                }
                return _defaultdescription;
            }
            set {
                _defaultdescription = value;
                initdefaultdescription = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = "Sign Off Type", Hint = "Indicator of what type of Sign Off for a particular task is required. ", Required = false, Scale = 0)]
        public virtual SignOffType? SignOffType{
            get {
                if ((bllObj != null && !initsignofftype)) {
                    initsignofftype = true;
                    _signofftype = bllObj.SignOffType;
                }
                return _signofftype;
            }
            set {
                _signofftype = value;
                initsignofftype = true;
            }
        }
        /// <summary>
        /// Audit fields load lazily like the rest; assigning one changes only the model's copy,
        /// never the wrapped BLL object.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Other, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser{
            get {
                if ((bllObj != null && !initcreateuser)) {
                    initcreateuser = true;
                    _createuser = bllObj.CreateUser;
                }
                return _createuser;
            }
            set {
                _createuser = value;
                initcreateuser = true;
            }
        }
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Other, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? CreateDate{
            get {
                if ((bllObj != null && !initcreatedate)) {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return _createdate;
            }
            set {
                _createdate = value;
                initcreatedate = true;
            }
        }
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Other, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser{
            get {
                if ((bllObj != null && !initupdateuser)) {
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
                }
                return _updateuser;
            }
            set {
                _updateuser = value;
                initupdateuser = true;
            }
        }
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Other, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate{
            get {
                if ((bllObj != null && !initupdatedate)) {
                    initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }
                return _updatedate;
            }
            set {
                _updatedate = value;
                initupdatedate = true;
            }
        }
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Other, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser{
            get {
                if ((bllObj != null && !initdeleteuser)) {
                    initdeleteuser = true;
                    _deleteuser = bllObj.DeleteUser;
                }
                return _deleteuser;
            }
            set {
                _deleteuser = value;
                initdeleteuser = true;
            }
        }
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Other, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate{
            get {
                if ((bllObj != null && !initdeletedate)) {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
                }
                return _deletedate;
            }
            set {
                _deletedate = value;
                initdeletedate = true;
            }
        }
        /// <summary>
        /// Reads through the TaskTagId getter, so it triggers that lazy load and honours an earlier
        /// assignment. Example: bllObj.TaskTagId is 42 but TaskTagId was set to 7, so this returns
        /// 7; without the assignment it returns 42. There is no setter, so the key is changed
        /// through TaskTagId.
        /// </summary>
        public override Int32? UniqueNumber{
            get {
                return TaskTagId;
            }
        }
    }
}
