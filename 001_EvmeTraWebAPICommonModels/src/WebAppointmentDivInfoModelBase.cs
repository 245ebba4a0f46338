/*
 * Presents a WebAppointmentDivInfoBLL as a model of eleven properties covering a record id,
 * reason-for-appointment, division and appointment-type ids, a message, and audit users and dates.
 * Each property loads from the wrapped BLL object on its first read, if one was supplied, and then
 * serves its own cached copy. A setter replaces the cached copy and stops any later load for that
 * property. UniqueNumber returns WebAppointmentDivInfoId as the key.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
namespace EvmeTra.WebAPI.Common.Models
{
    public class WebAppointmentDivInfoModelBase : EntityModelBase<WebAppointmentDivInfoBLL>
    {
        private int? _webappointmentdivinfoid;
        private int? _reasonforappointmentid;
        private int? _divisionid;
        private int? _appointmenttypeid;
        private string _appointmentmessage;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;
        /// <summary>
        /// Null when the parameterless constructor was used; every getter tests it before touching
        /// it, so such a model never dereferences a BLL object.
        /// </summary>
        protected readonly WebAppointmentDivInfoBLL bllObj;
        /// <summary>
        /// Each flag becomes true on the first read or write of its property and is never reset, so
        /// each property loads from bllObj at most once per model instance.
        /// </summary>
        private bool initwebappointmentdivinfoid;
        private bool initreasonforappointmentid;
        private bool initdivisionid;
        private bool initappointmenttypeid;
        private bool initappointmentmessage;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;
        /// <summary>
        /// With no BLL object, each property starts as null and returns only what a caller assigns.
        /// </summary>
        protected WebAppointmentDivInfoModelBase(){
        }
        /// <summary>
        /// The same object goes to the base constructor and to this class's own field; the getters
        /// below read only the field.
        /// </summary>
        protected WebAppointmentDivInfoModelBase(WebAppointmentDivInfoBLL bllObj)
            : base(bllObj){
            this.bllObj = bllObj;
        }
        /// <summary>
        /// Not marked Required, so a record without an id yet yields null here and through
        /// UniqueNumber.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = "Web Appointment Div Info ID", Hint = "The unique number of the Web Appointment Div Info Record.", Required = false, Scale = 0)]
        public virtual int? WebAppointmentDivInfoId{
            get {
                // The flag is set before bllObj is read, so a throwing read leaves the field at
                // null and no later read retries.
                if ((bllObj != null && !initwebappointmentdivinfoid)) {
                    initwebappointmentdivinfoid = true;
                    _webappointmentdivinfoid = bllObj.WebAppointmentDivInfoId;
                }
                return _webappointmentdivinfoid;
            }
            set {
                _webappointmentdivinfoid = value;
                initwebappointmentdivinfoid = true;
            }
        }
        /// <summary>
        /// Required is metadata only; the setter stores null or any integer unchanged, so checks
        /// must happen wherever the attribute is read.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = "Reason for Appointment ID", Hint = "The unique number of the Reason for Appointment.", Required = true, Scale = 0)]
        public virtual int? ReasonForAppointmentId{
            get {
                if ((bllObj != null && !initreasonforappointmentid)) {
                    initreasonforappointmentid = true;
                    _reasonforappointmentid = bllObj.ReasonForAppointmentId;
                }
                return _reasonforappointmentid;
            }
            set {
                _reasonforappointmentid = value;
                initreasonforappointmentid = true;
            }
        }
        /// <summary>
        /// Setting DivisionId does not touch ReasonForAppointmentId or AppointmentTypeId; each id
        /// is cached and loaded independently.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = "Division", Hint = "The Division that the Reason for Appointment is associated with for Web Appointment Scheduling.", Required = true, Scale = 0)]
        public virtual int? DivisionId{
            get {
                if ((bllObj != null && !initdivisionid)) {
                    initdivisionid = true;
                    _divisionid = bllObj.DivisionId;
                }
                return _divisionid;
            }
            set {
                _divisionid = value;
                initdivisionid = true;
            }
        }
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = "Appointment Type", Hint = "The Appointment Type associated with the Division that determines the length of a Web Appointment.", Required = true, Scale = 0)]
        public virtual int? AppointmentTypeId{
            get {
                if ((bllObj != null && !initappointmenttypeid)) {
                    initappointmenttypeid = true;
                    _appointmenttypeid = bllObj.AppointmentTypeId;
                }
                return _appointmenttypeid;
            }
            set {
                _appointmenttypeid = value;
                initappointmenttypeid = true;
            }
        }
        /// <summary>
        /// MaxLength is negative here, while the audit user names carry 60; no length is enforced
        /// in this class.
        /// </summary>
        [PropertyDescription(MaxLength = - 1, LogicalFieldType = LogicalFieldType.Other, Label = "Appointment Message", Hint = "A message that is specific to the Reason for Appointment for the Division selected that is presented to the Patient upon appointment confirmation.", Required = false, Scale = 0)]
        public virtual string AppointmentMessage{
            get {
                if ((bllObj != null && !initappointmentmessage)) {
                    initappointmentmessage = true;
                    _appointmentmessage = bllObj.AppointmentMessage;
                }
                return _appointmentmessage;
            }
            set {
                // Assigning null still sets the flag, so the model then reports null even if
                // bllObj holds a message.
                _appointmentmessage = value;
                initappointmentmessage = true;
            }
        }
        /// <summary>
        /// Audit values load lazily like the other properties; writing one changes only the model's
        /// copy, not bllObj.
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
        /// Returns the id through its getter, so the lazy load runs or an assigned id wins.
        /// Example: bllObj has id 15 and nothing was set, so this gives 15; after
        /// WebAppointmentDivInfoId is set to 3, it gives 3.
        /// </summary>
        public override Int32? UniqueNumber{
            get {
                return WebAppointmentDivInfoId;
            }
        }
    }
}
