/*
 * Adapts a WebAppointmentFormBLL into a model of fourteen properties: a form id and name, the
 * record id, a reason-for-appointment id, three display texts, a signature flag, and audit users
 * and dates. Each property reads the wrapped BLL object once, on first access when one exists,
 * then returns its own cached field. Assigning a property overrides the cache and blocks any later
 * load. The setters never write back to the BLL object. UniqueNumber yields WebAppointmentFormId.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
namespace EvmeTra.WebAPI.Common.Models
{
    public class WebAppointmentFormModelBase : EntityModelBase<WebAppointmentFormBLL>
    {
        private int? _frmid;
        private string _formname;
        private int? _webappointmentformid;
        private int? _reasonforappointmentid;
        private string _instructions;
        private string _submitmessage;
        private string _aftersubmitmessage;
        private bool? _signaturerequired;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;
        /// <summary>
        /// Readonly and set only through the second constructor, so the wrapped object cannot be
        /// swapped after construction; a model needing a different BLL object must be created anew.
        /// </summary>
        protected readonly WebAppointmentFormBLL bllObj;
        /// <summary>
        /// The flags record per property whether the cache is settled; after a property's first
        /// read or write, its flag stays true for the life of the model.
        /// </summary>
        private bool initfrmid;
        private bool initformname;
        private bool initwebappointmentformid;
        private bool initreasonforappointmentid;
        private bool initinstructions;
        private bool initsubmitmessage;
        private bool initaftersubmitmessage;
        private bool initsignaturerequired;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;
        /// <summary>
        /// Leaves bllObj null, so all fourteen properties return null until assigned.
        /// </summary>
        protected WebAppointmentFormModelBase(){
        }
        /// <summary>
        /// Keeps a reference to the BLL object and copies no values yet, so reading properties on a
        /// long-lived model can return values captured well after construction.
        /// </summary>
        protected WebAppointmentFormModelBase(WebAppointmentFormBLL bllObj)
            : base(bllObj){
            this.bllObj = bllObj;
        }
        /// <summary>
        /// FrmId and FormName both carry the label "Form" but are cached separately; setting FrmId
        /// to a different form leaves FormName at its old or loaded value, so callers must update
        /// both.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = "Form", Hint = "The form that the Reason For Appointment is associated with.", Required = true, Scale = 0)]
        public virtual int? FrmId{
            get {
                // The flag is set before the BLL read, so if that read throws, the field stays
                // null and is not loaded on later reads.
                if ((bllObj != null && !initfrmid)) {
                    initfrmid = true;
                    _frmid = bllObj.FrmId;
                }
                return _frmid;
            }
            set {
                _frmid = value;
                initfrmid = true;
            }
        }
        [PropertyDescription(MaxLength = - 1, LogicalFieldType = LogicalFieldType.Other, Label = "Form", Hint = "", Required = false, Scale = 0)]
        public virtual string FormName{
            get {
                if ((bllObj != null && !initformname)) {
                    initformname = true;
                    _formname = bllObj.FormName;
                }
                return _formname;
            }
            set {
                _formname = value;
                initformname = true;
            }
        }
        /// <summary>
        /// Not marked Required; it is null for a record the BLL object has no id for, and
        /// UniqueNumber returns the same value.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = "Web Appointment Form Id", Hint = "The uniquenumber of the Web Appointment Form record.", Required = false, Scale = 0)]
        public virtual int? WebAppointmentFormId{
            get {
                if ((bllObj != null && !initwebappointmentformid)) {
                    initwebappointmentformid = true;
                    _webappointmentformid = bllObj.WebAppointmentFormId;
                }
                return _webappointmentformid;
            }
            set {
                _webappointmentformid = value;
                initwebappointmentformid = true;
            }
        }
        /// <summary>
        /// Marked Required in metadata only; this setter accepts null, and nothing in this class
        /// rejects it.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = "Reason for Appointment Id", Hint = "The Reason for Appointment that the Web Appointment Form is related to.", Required = true, Scale = 0)]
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
        /// Instructions, SubmitMessage and AfterSubmitMessage have negative MaxLength values, which
        /// this class records but does not apply to assigned text.
        /// </summary>
        [PropertyDescription(MaxLength = - 1, LogicalFieldType = LogicalFieldType.Other, Label = "Instructions", Hint = "Instructions that are displayed with the form in the Web Portal.", Required = false, Scale = 0)]
        public virtual string Instructions{
            get {
                if ((bllObj != null && !initinstructions)) {
                    initinstructions = true;
                    _instructions = bllObj.Instructions;
                }
                return _instructions;
            }
            set {
                _instructions = value;
                initinstructions = true;
            }
        }
        [PropertyDescription(MaxLength = - 1, LogicalFieldType = LogicalFieldType.Other, Label = "Submit Message", Hint = "Submission message that is displayed with the form in the Web Portal.", Required = false, Scale = 0)]
        public virtual string SubmitMessage{
            get {
                if ((bllObj != null && !initsubmitmessage)) {
                    initsubmitmessage = true;
                    _submitmessage = bllObj.SubmitMessage;
                }
                return _submitmessage;
            }
            set {
                _submitmessage = value;
                initsubmitmessage = true;
            }
        }
        [PropertyDescription(MaxLength = - 1, LogicalFieldType = LogicalFieldType.Other, Label = "After Submit Message", Hint = " A message to display once the form has been successfully submitted.", Required = false, Scale = 0)]
        public virtual string AfterSubmitMessage{
            get {
                if ((bllObj != null && !initaftersubmitmessage)) {
                    initaftersubmitmessage = true;
                    _aftersubmitmessage = bllObj.AfterSubmitMessage;
                }
                return _aftersubmitmessage;
            }
            set {
                _aftersubmitmessage = value;
                initaftersubmitmessage = true;
            }
        }
        /// <summary>
        /// Nullable and not Required, so null is a possible result distinct from false; code that
        /// treats a missing value as false must convert it itself.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Other, Label = "Signature Required", Hint = "When true, patient must sign form.", Required = false, Scale = 0)]
        public virtual bool? SignatureRequired{
            get {
                if ((bllObj != null && !initsignaturerequired)) {
                    initsignaturerequired = true;
                    _signaturerequired = bllObj.SignatureRequired;
                }
                return _signaturerequired;
            }
            set {
                // Writing false or null marks the property settled, so the value in bllObj is then
                // ignored for the rest of this model's life.
                _signaturerequired = value;
                initsignaturerequired = true;
            }
        }
        /// <summary>
        /// Audit users and dates follow the same load-once pattern; changing them alters only this
        /// model, leaving the BLL object as it was.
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
        /// Reads WebAppointmentFormId through its getter, so the first call may load the id from
        /// bllObj. Example: bllObj's id is 8 and no id was assigned, so this returns 8; after
        /// setting the id to null it returns null.
        /// </summary>
        public override Int32? UniqueNumber{
            get {
                return WebAppointmentFormId;
            }
        }
    }
}
