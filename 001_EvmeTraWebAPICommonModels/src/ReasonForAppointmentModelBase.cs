/*
 * Presents a reason-for-appointment business object as a model with ten properties, including a
 * free-text portal note alongside the usual id, description, active flag and audit fields. A
 * property's first read pulls its value from the wrapped object and stores it in a private field.
 * After that, or after any assignment, the property works on the stored value alone and never
 * writes back. A per-property flag decides whether the wrapped object is consulted, so an assigned
 * null is not overwritten by the source. UniqueNumber reads through the id property and shares its
 * one-time copy.
 */
using System;
using System.Linq;
using System.Web.Http.ModelBinding;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;

namespace EvmeTra.WebAPI.Common.Models
{
    public class ReasonForAppointmentModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.ReasonForAppointmentBLL>
    {
    
        /// <summary>
        /// Local copies returned by the getters. Until a read or an assignment they hold null.
        /// </summary>
        private System.Nullable<System.Int32> _reasonforappointmentid;
        private System.String _description;
        private System.Nullable<System.Boolean> _active;
        private System.String _additonalportalinfo;
        private System.String _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private System.String _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private System.String _deleteuser;
        private System.Nullable<System.DateTime> _deletedate;
        /// <summary>
        /// Source object for the lazy reads, also handed to the base class. It is null after the
        /// parameterless constructor, and then no property ever reads from it.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Lookup.ReasonForAppointmentBLL bllObj;
        /// <summary>
        /// True once the matching property has been copied from bllObj or assigned. While false,
        /// and while bllObj is non-null, the next get copies from bllObj.
        /// </summary>
        private bool initreasonforappointmentid;
        private bool initdescription;
        private bool initactive;
        private bool initadditonalportalinfo;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;
        

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Reason for Appointment ID", Hint = "Primary Key for the Reason for Appointment Table.", Required = false, Scale = 0)]
        public virtual System.Nullable<System.Int32> ReasonForAppointmentId
        {
            get
            {
                // The flag is set before the copy, so exactly one read pulls from bllObj. For
                // example, if the source id is 3 on the first read and becomes 4 later, this still
                // returns 3.
                if ((bllObj != null) && (!initreasonforappointmentid)) { initreasonforappointmentid = true; _reasonforappointmentid = bllObj.ReasonForAppointmentId; }
                return _reasonforappointmentid;
            }
            set
            {
                // Assigning marks the property as established, so bllObj is never read for it
                // afterwards. Setting 7 before any read makes the getter return 7 whatever bllObj
                // holds.
                _reasonforappointmentid = value;
                initreasonforappointmentid = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 100, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Name", Hint = "Reason for Patient Appointment description.  ", Required = true, Scale = 0)]
        public virtual System.String Description
        {
            get
            {
                // The attribute labels this value "Name" with MaxLength 100 and Required. Neither
                // limit is enforced here, and whatever string is assigned or copied is returned
                // unchanged.
                if ((bllObj != null) && (!initdescription)) { initdescription = true; _description = bllObj.Description; }
                return _description;
            }
            set
            {
                _description = value;
                initdescription = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Active", Hint = "Indicates if the Reason for the Appointment is still active and determines if the Reason should be visible when scheduling the appointment. ", Required = true, Scale = 0)]
        public virtual System.Nullable<System.Boolean> Active
        {
            get
            {
                // The copy is taken once, so toggling Active on bllObj after the first read is not
                // seen through this model.
                if ((bllObj != null) && (!initactive)) { initactive = true; _active = bllObj.Active; }
                return _active;
            }
            set
            {
                _active = value;
                initactive = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 500, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Additional Portal Info", Hint = "If specified, this information will be displayed when the Patient selects the Reason.", Required = false, Scale = 0)]
        public virtual System.String AdditonalPortalInfo
        {
            get
            {
                // The attribute allows up to 500 characters and marks the field optional. The
                // value is copied from bllObj's AdditonalPortalInfo on first read like the other
                // fields, with no length check.
                if ((bllObj != null) && (!initadditonalportalinfo)) { initadditonalportalinfo = true; _additonalportalinfo = bllObj.AdditonalPortalInfo; }
                return _additonalportalinfo;
            }
            set
            {
                _additonalportalinfo = value;
                initadditonalportalinfo = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual System.String CreateUser
        {
            get
            {
                if ((bllObj != null) && (!initcreateuser)) { initcreateuser = true; _createuser = bllObj.CreateUser; }
                return _createuser;
            }
            set
            {
                _createuser = value;
                initcreateuser = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                // Audit dates follow the same copy-once rule and stay null when bllObj is null and
                // nothing was assigned.
                if ((bllObj != null) && (!initcreatedate)) { initcreatedate = true; _createdate = bllObj.CreateDate; }
                return _createdate;
            }
            set
            {
                _createdate = value;
                initcreatedate = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual System.String UpdateUser
        {
            get
            {
                if ((bllObj != null) && (!initupdateuser)) { initupdateuser = true; _updateuser = bllObj.UpdateUser; }
                return _updateuser;
            }
            set
            {
                _updateuser = value;
                initupdateuser = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                if ((bllObj != null) && (!initupdatedate)) { initupdatedate = true; _updatedate = bllObj.UpdateDate; }
                return _updatedate;
            }
            set
            {
                _updatedate = value;
                initupdatedate = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual System.String DeleteUser
        {
            get
            {
                if ((bllObj != null) && (!initdeleteuser)) { initdeleteuser = true; _deleteuser = bllObj.DeleteUser; }
                return _deleteuser;
            }
            set
            {
                _deleteuser = value;
                initdeleteuser = true;
            }
        }

        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Unknown, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> DeleteDate
        {
            get
            {
                if ((bllObj != null) && (!initdeletedate)) { initdeletedate = true; _deletedate = bllObj.DeleteDate; }
                return _deletedate;
            }
            set
            {
                _deletedate = value;
                initdeletedate = true;
            }
        }

        /// <summary>
        /// With no business object, each property is just a field plus its flag, filled only
        /// through setters.
        /// </summary>
        protected ReasonForAppointmentModelBase() {}

        /// <summary>
        /// Keeps its own reference to bllObj for the getters, besides passing it to the base
        /// constructor. Only derived classes can call either constructor.
        /// </summary>
        protected ReasonForAppointmentModelBase(SelveMex.Common.BLL.Lookup.ReasonForAppointmentBLL bllObj): base(bllObj)
        {
            this.bllObj = bllObj;
        }

        /// <summary>
        /// Reads ReasonForAppointmentId through its getter, so the lazy copy and any assigned id
        /// both apply here.
        /// </summary>
        public override int? UniqueNumber => ReasonForAppointmentId;

    }
}
