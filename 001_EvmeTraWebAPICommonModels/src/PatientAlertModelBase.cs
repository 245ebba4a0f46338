/*
 * Wraps a PatientAlertBLL as an API model exposing the alert's type, tag, patient, text, start and
 * end dates, criticality and audit fields. Each property reads its value from the wrapped object
 * the first time it is requested, caches it in a private field and raises a matching flag. A
 * setter call stores its value and raises the flag as well, so from then on the wrapped object is
 * ignored for that property. Without a wrapped object every property is a plain nullable slot.
 * UniqueNumber returns PatientAlertId through the same lazy path.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    using System;
    using SelveMex.Common.BLL;
    using SelveMex.Common.BLL.Patient;
    using SelveMex.Common.BLL.ORMapping;
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Enums;

    /// <summary>
    /// The properties are virtual, so a derived model can override any one of them. The lazy copy
    /// logic lives inside each getter rather than in a shared helper.
    /// </summary>
    public class PatientAlertModelBase : EntityModelBase<PatientAlertBLL>
    {
        #region Constructors

        /// <summary>
        /// No business object is attached. Every getter skips the copy step and returns its backing
        /// field, which is null until set.
        /// </summary>
        protected PatientAlertModelBase()
        {
        }

        /// <summary>
        /// The object goes to the base constructor and to this class's own field. The getters read
        /// only that field, so a null argument behaves like the parameterless constructor.
        /// </summary>
        protected PatientAlertModelBase(PatientAlertBLL bllObj)
            : base(bllObj)
        {
            // Without this assignment the lazy getters would never see the business object, and
            // every property would read as null.
            this.bllObj = bllObj;
        }

        #endregion

        #region BLLObject with Lazy Loading

        /// <summary>
        /// Readonly, so the wrapped alert is fixed for the model's lifetime. Pointing at another
        /// alert takes a new model.
        /// </summary>
        protected readonly PatientAlertBLL bllObj;

        #endregion

        #region Properties with PropertyDescriptionAttribute
        /// Type of Alert  - predefined list.
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Alert Type", Hint = "Type of Alert  - predefined list.", Required = true, Scale = 0)]
        public virtual PatientAlertType? AlertType
        {
            get
            {
                // The enum is copied as a nullable value. A missing type reads as null even though
                // the attribute marks the property Required.
                if (bllObj != null && !initalerttype ) {
                	initalerttype = true;
                    _alerttype = bllObj.AlertType;
                }

                return _alerttype;
            }
            set
            {
                _alerttype = value;
                initalerttype = true;
            }
        }
        /// The Institution defined Patient Alert Tag.
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Alert Tag", Hint = "The Institution defined Patient Alert Tag.", Required = false, Scale = 0)]
        public virtual Int32? PatientAlertTagId
        {
            get
            {
                if (bllObj != null && !initpatientalerttagid ) {
                	initpatientalerttagid = true;
                    // The tag id is cached as a bare number. Nothing here loads or checks the tag
                    // it refers to.
                    _patientalerttagid = bllObj.PatientAlertTagId;
                }

                return _patientalerttagid;
            }
            set
            {
                _patientalerttagid = value;
                initpatientalerttagid = true;
            }
        }
        /// Unique Number for the Patient Alert.
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Patient Alert ID", Hint = "Unique Number for the Patient Alert.", Required = false, Scale = 0)]
        public virtual Int32? PatientAlertId
        {
            get
            {
                if (bllObj != null && !initpatientalertid ) {
                	// Also feeds UniqueNumber, so the first read of either property triggers this
                	// copy.
                	initpatientalertid = true;
                    _patientalertid = bllObj.PatientAlertId;
                }

                return _patientalertid;
            }
            set
            {
                _patientalertid = value;
                initpatientalertid = true;
            }
        }
        /// The Patient that the Alert is associated with.
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Patient", Hint = "The Patient that the Alert is associated with.", Required = true, Scale = 0)]
        public virtual Int32? PatientId
        {
            get
            {
                // Required in the attribute only. A null patient id is cached and returned without
                // complaint.
                if (bllObj != null && !initpatientid ) {
                	initpatientid = true;
                    _patientid = bllObj.PatientId;
                }

                return _patientid;
            }
            set
            {
                _patientid = value;
                initpatientid = true;
            }
        }
        /// Alert Detail.
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Alert", Hint = "Alert Detail.", Required = false, Scale = 0)]
        public virtual String Alert
        {
            get
            {
                if (bllObj != null && !initalert ) {
                	initalert = true;
                    // The alert text is copied once and not re-read. A later change on the wrapped
                    // object is not reflected.
                    _alert = bllObj.Alert;
                }

                return _alert;
            }
            set
            {
                _alert = value;
                initalert = true;
            }
        }
        /// Date that the alert is in effect.
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateEdit, Label = "Start Date", Hint = "Date that the alert is in effect.", Required = false, Scale = 0)]
        public virtual DateTime? StartDate
        {
            get
            {
                if (bllObj != null && !initstartdate ) {
                	initstartdate = true;
                    // Nothing here ties StartDate to EndDate. Each is cached on its own, so
                    // setting one never touches the other, and an end before the start is stored
                    // as given.
                    _startdate = bllObj.StartDate;
                }

                return _startdate;
            }
            set
            {
                _startdate = value;
                initstartdate = true;
            }
        }
        /// Date that the alert expires.
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateEdit, Label = "Stop Date", Hint = "Date that the alert expires.", Required = false, Scale = 0)]
        public virtual DateTime? EndDate
        {
            get
            {
                if (bllObj != null && !initenddate ) {
                	initenddate = true;
                    _enddate = bllObj.EndDate;
                }

                return _enddate;
            }
            set
            {
                _enddate = value;
                initenddate = true;
            }
        }
        /// The Criticality of the Alert.  Values include Critical, Warning and Informational.
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Criticality", Hint = "The Criticality of the Alert.  Values include Critical, Warning and Informational.", Required = true, Scale = 0)]
        public virtual PatientAlertCriticality? Criticality
        {
            get
            {
                // The flag is raised before bllObj.Criticality is read. If that read throws, later
                // reads return the cached null without retrying.
                if (bllObj != null && !initcriticality ) {
                	initcriticality = true;
                    _criticality = bllObj.Criticality;
                }

                return _criticality;
            }
            set
            {
                _criticality = value;
                initcriticality = true;
            }
        }
        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual String CreateUser
        {
            get
            {
                // Audit values are copied from the wrapped alert as they stand. This class never
                // stamps a user or time itself.
                if (bllObj != null && !initcreateuser ) {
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
                if (bllObj != null && !initcreatedate ) {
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
        public virtual String UpdateUser
        {
            get
            {
                if (bllObj != null && !initupdateuser ) {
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
                if (bllObj != null && !initupdatedate ) {
                	initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }

                return _updatedate;
            }
            set
            {
                // Setting this changes only the model's copy. The wrapped alert is not written
                // back.
                _updatedate = value;
                initupdatedate = true;
            }
        }
        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual String DeleteUser
        {
            get
            {
                if (bllObj != null && !initdeleteuser ) {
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
                if (bllObj != null && !initdeletedate ) {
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

        #endregion

        #region Instance Variables

        /// <summary>
        /// Backing fields, one per property, each null until filled by the first lazy read or by a
        /// setter.
        /// </summary>
        private PatientAlertType? _alerttype;
        private Int32? _patientalerttagid;
        private Int32? _patientalertid;
        private Int32? _patientid;
        private String _alert;
        private DateTime? _startdate;
        private DateTime? _enddate;
        private PatientAlertCriticality? _criticality;
        private String _createuser;
        private DateTime? _createdate;
        private String _updateuser;
        private DateTime? _updatedate;
        private String _deleteuser;
        private DateTime? _deletedate;

        /// <summary>
        /// Each flag starts false and only ever becomes true. The corresponding field is therefore
        /// copied from bllObj at most once per instance.
        /// </summary>
        private Boolean initalerttype;
        private Boolean initpatientalerttagid;
        private Boolean initpatientalertid;
        private Boolean initpatientid;
        private Boolean initalert;
        private Boolean initstartdate;
        private Boolean initenddate;
        private Boolean initcriticality;
        private Boolean initcreateuser;
        private Boolean initcreatedate;
        private Boolean initupdateuser;
        private Boolean initupdatedate;
        private Boolean initdeleteuser;
        private Boolean initdeletedate;

        #endregion
        /// Unique Number for the object.
        public override Int32? UniqueNumber
        {
            get
            {
                // Goes through the PatientAlertId property so the lazy copy runs. With a wrapped
                // alert whose id is 15, the first read returns 15. After PatientAlertId is
                // assigned 3, it returns 3.
                return PatientAlertId;
            }
        }
    }
}
