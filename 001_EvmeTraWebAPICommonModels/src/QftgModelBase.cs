/*
 * Holds one TB screening entry as a model over a QftgBLL object. The entry covers test and result
 * dates, a QFT-G result, patient and type links, INH start date, PPD details such as dose, route,
 * site and lot, and audit users and dates. Every property is lazy and independent: its first get
 * copies the matching BLL value into a private field and sets that property's own flag, and later
 * gets return the cached field. A set stores the value and sets the same flag, so the BLL value
 * for that property is never read afterward. Without a BLL object, properties behave as plain
 * nullable fields, and UniqueNumber is taken from ImmTbInfoId.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using System;

/***************************************
 * 
 * Entity model surfaces the information stored within the QFTG table of the Database as defined in the Data Model.
 * 
 * This component serves as the structure container for a QFTG Item within the system per the Data Model.
 * 
 ****************************************/
namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// The base type is closed over QftgBLL, and both constructors are protected, so only derived
    /// classes create instances.
    /// </summary>
    public class QftgModelBase : EntityModelBase<QftgBLL>
    {
        /// <summary>
        /// There is one backing field per property, each paired with its own init flag declared
        /// beside the property. A field holds a real value only after its flag becomes true.
        /// </summary>
        private System.DateTime? _testdate;
        private System.DateTime? _resultdate;
        /// <summary>
        /// The result is a nullable enum, so null means no result has been copied or set, which is
        /// distinct from every member of the enum.
        /// </summary>
        private QFTGResult? _qftresult;
        private int? _immtbinfoid;
        private int? _patientid;
        private ImmTbInfoType? _immtbinfotype;
        private System.DateTime? _inhstartdate;
        private string _note;
        private string _reason;
        private string _dose;
        private string _units;
        private string _route;
        private string _site;
        private string _manufacturer;
        private string _lot;
        private System.DateTime? _expirationdate;
        /// <summary>
        /// System.String is the same type as the string used for the fields above; the difference
        /// is only in spelling.
        /// </summary>
        private System.String _createuser;
        private System.DateTime? _createdate;
        private System.String _updateuser;
        private System.DateTime? _updatedate;
        private System.String _deleteuser;
        private System.DateTime? _deletedate;

        /// <summary>
        /// When no BLL object is given, bllObj stays null, so every getter skips its copy step and
        /// each property starts as null until assigned.
        /// </summary>
        protected QftgModelBase() : base()
        {
        }

        /// <summary>
        /// This is the single BLL source shared by all the lazy getters. It is readonly, so it
        /// cannot be replaced after construction, and protected, so derived models can read it.
        /// </summary>
        protected readonly QftgBLL bllObj;

        /// <summary>
        /// The BLL reference is kept here, in addition to being handed to the base constructor,
        /// because only this field is read by the property getters.
        /// </summary>
        protected QftgModelBase(QftgBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        /// <summary>
        /// The flag records that the backing field now holds the value to return, either copied
        /// from the BLL object on the first read or assigned by a caller.
        /// </summary>
        private bool inittestdate;
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Default, Label = "Test Date", Hint = "The date related to the a test being entered for TB for a Patient.", Required = false, Scale = 0)]
        public virtual System.DateTime? TestDate
        {
            get
            {
                // The copy happens at most once per instance. If the BLL TestDate is null at the
                // first read, null is cached and the flag turns true, so a date the BLL object
                // receives afterward is not seen through this model.
                if (this.bllObj != null && !inittestdate)
                {
                    // The flag is set before the BLL property is read, so if that read throws,
                    // later reads return the backing field without retrying the BLL.
                    this.inittestdate = true;
                    _testdate = this.bllObj.TestDate;
                }
                return _testdate;
            }
            set
            {
                // Assigning TestDate before any read means the BLL TestDate is never consulted for
                // this instance. Assigning null works the same way and pins the value to null.
                _testdate = value;
                this.inittestdate = true;
            }
        }

        private bool initresultdate;
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Result Date", Hint = "The date of the result related to Tests related to TB.", Required = false, Scale = 0)]
        public virtual System.DateTime? ResultDate
        {
            get
            {
                if (this.bllObj != null && !initresultdate)
                {
                    this.initresultdate = true;
                    _resultdate = this.bllObj.ResultDate;
                }
                return _resultdate;
            }
            set
            {
                _resultdate = value;
                this.initresultdate = true;
            }
        }

        private bool initqftresult;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "QFT-G Result", Hint = "The result for a QFT-G test performed for a Patient.  A positive result indicates TB Exposure. ", Required = false, Scale = 0)]
        public virtual QFTGResult? QftResult
        {
            get
            {
                if (this.bllObj != null && !initqftresult)
                {
                    this.initqftresult = true;
                    // The enum value is cached exactly as the BLL object returns it; nothing here
                    // maps or validates it.
                    _qftresult = this.bllObj.QftResult;
                }
                return _qftresult;
            }
            set
            {
                _qftresult = value;
                this.initqftresult = true;
            }
        }

        /// <summary>
        /// This ID is also what UniqueNumber returns, so reading either property performs the same
        /// one-time copy from the BLL object.
        /// </summary>
        private bool initimmtbinfoid;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "Imm TB Info ID", Hint = "The unique number of the Imm TB Info record.", Required = false, Scale = 0)]
        public virtual int? ImmTbInfoId
        {
            get
            {
                if (this.bllObj != null && !initimmtbinfoid)
                {
                    this.initimmtbinfoid = true;
                    _immtbinfoid = this.bllObj.ImmTbInfoId;
                }

                return _immtbinfoid;
            }

            set
            {
                _immtbinfoid = value;
                this.initimmtbinfoid = true;
            }
        }

        private bool initpatientid;
        /// <summary>
        /// The getter and setter do not enforce the Required = true declared in the attribute. Null
        /// can be assigned and read back, and a null from the BLL object is cached like any other
        /// value.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "Patient", Hint = "The Patient that Tuberculose Information is associated with.", Required = true, Scale = 0)]
        public virtual int? PatientId
        {
            get
            {
                if (this.bllObj != null && !initpatientid)
                {
                    this.initpatientid = true;
                    _patientid = this.bllObj.PatientId;
                }

                return _patientid;
            }

            set
            {
                _patientid = value;
                this.initpatientid = true;
            }
        }

        private bool initimmtbinfotype;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "TB Information Type", Hint = "The type of TB Information being entered for a Patient.", Required = true, Scale = 0)]
        public virtual ImmTbInfoType? ImmTbInfoType
        {
            get
            {
                if (this.bllObj != null && !initimmtbinfotype)
                {
                    this.initimmtbinfotype = true;
                    // The TB information type is copied once like the other fields. Setting it
                    // does not change any other property's flag or value.
                    _immtbinfotype = this.bllObj.ImmTbInfoType;
                }

                return _immtbinfotype;
            }

            set
            {
                _immtbinfotype = value;
                this.initimmtbinfotype = true;
            }
        }

        private bool initinhstartdate;
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Start Date", Hint = "Start Date of INH Treatment.", Required = false, Scale = 0)]
        public virtual System.DateTime? InhStartDate
        {
            get
            {
                if (this.bllObj != null && !initinhstartdate)
                {
                    this.initinhstartdate = true;
                    _inhstartdate = this.bllObj.InhStartDate;
                }
                // If this date is first read while the BLL object has none, null stays cached for
                // the life of this model instance, even if the BLL object is updated later.
                return _inhstartdate;
            }
            set
            {
                _inhstartdate = value;
                this.initinhstartdate = true;
            }
        }

        private bool initnote;
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Default, Label = "Note", Hint = "A general note related to information entered related to Tuberculosis Screening.", Required = false, Scale = 0)]
        public virtual string Note
        {
            get
            {
                if (this.bllObj != null && !initnote)
                {
                    this.initnote = true;
                    // The note text is cached as returned. The attribute's MaxLength is declared
                    // metadata, and this getter applies no length limit.
                    _note = this.bllObj.Note;
                }
                return _note;
            }
            set
            {
                _note = value;
                this.initnote = true;
            }
        }
        private bool initreason;
        /// <summary>
        /// Reason through ExpirationDate each keep their own flag, so the flags are independent.
        /// For example, after Dose = "x", a first read of Units still copies Units from the BLL
        /// object, because only Dose's flag was set.
        /// </summary>
        [PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Default, Label = "Reason", Hint = "The Reason the PPD was received.", Required = false, Scale = 0)]
        public virtual string Reason
        {
            get
            {
                if (this.bllObj != null && !initreason)
                {
                    this.initreason = true;
                    _reason = this.bllObj.Reason;
                }
                return _reason;
            }
            set
            {
                _reason = value;
                this.initreason = true;
            }
        }

        private bool initdose;
        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.Default, Label = "Dose", Hint = "The PPD Dose.", Required = false, Scale = 0)]
        public virtual string Dose
        {
            get
            {
                if (this.bllObj != null && !initdose)
                {
                    this.initdose = true;
                    // Dose is held as text rather than a number, so whatever string the BLL object
                    // returns, including null or an empty string, is cached unchanged.
                    _dose = this.bllObj.Dose;
                }
                return _dose;
            }
            set
            {
                _dose = value;
                this.initdose = true;
            }
        }

        private bool initunits;
        [PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Default, Label = "Units", Hint = "The Units of the PPD being administered.", Required = false, Scale = 0)]
        public virtual string Units
        {
            get
            {
                if (this.bllObj != null && !initunits)
                {
                    this.initunits = true;
                    _units = this.bllObj.Units;
                }
                return _units;
            }
            set
            {
                _units = value;
                this.initunits = true;
            }
        }

        private bool initroute;
        [PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Default, Label = "Route", Hint = "The PPD Route.", Required = false, Scale = 0)]
        public virtual string Route
        {
            get
            {
                if (this.bllObj != null && !initroute)
                {
                    this.initroute = true;
                    _route = this.bllObj.Route;
                }
                return _route;
            }
            set
            {
                _route = value;
                this.initroute = true;
            }
        }

        private bool initsite;
        [PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Default, Label = "Site", Hint = "The Site where the PPD was applied.", Required = false, Scale = 0)]
        public virtual string Site
        {
            get
            {
                if (this.bllObj != null && !initsite)
                {
                    this.initsite = true;
                    _site = this.bllObj.Site;
                }
                return _site;
            }
            set
            {
                _site = value;
                this.initsite = true;
            }
        }

        private bool initmanufacturer;
        [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.Default, Label = "Manufacturer", Hint = "The Manufacturer of the PPD administered.", Required = false, Scale = 0)]
        public virtual string Manufacturer
        {
            get
            {
                if (this.bllObj != null && !initmanufacturer)
                {
                    this.initmanufacturer = true;
                    _manufacturer = this.bllObj.Manufacturer;
                }
                return _manufacturer;
            }
            set
            {
                // Like the other setters, this one only stores the value and marks it loaded.
                // Nothing is written back to the BLL object from this class.
                _manufacturer = value;
                this.initmanufacturer = true;
            }
        }

        private bool initlot;
        [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.Default, Label = "Lot", Hint = "The Lot for the PPD.", Required = false, Scale = 0)]
        public virtual string Lot
        {
            get
            {
                if (this.bllObj != null && !initlot)
                {
                    this.initlot = true;
                    _lot = this.bllObj.Lot;
                }
                return _lot;
            }
            set
            {
                _lot = value;
                this.initlot = true;
            }
        }

        private bool initexpirationdate;
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Default, Label = "Expiration Date", Hint = "The Expiration Date for the PPD administered.", Required = false, Scale = 0)]
        public virtual System.DateTime? ExpirationDate
        {
            get
            {
                if (this.bllObj != null && !initexpirationdate)
                {
                    this.initexpirationdate = true;
                    // The expiration date is copied once from the BLL object and then frozen for
                    // this instance unless a caller assigns a new value.
                    _expirationdate = this.bllObj.ExpirationDate;
                }
                return _expirationdate;
            }
            set
            {
                _expirationdate = value;
                this.initexpirationdate = true;
            }
        }

        /// <summary>
        /// The audit users and dates use the same pattern. Nothing in this class fills them in, so
        /// they carry only the BLL values seen at first read or values a caller assigned.
        /// </summary>
        private bool initcreateuser;
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual System.String CreateUser
        {
            get
            {
                if (this.bllObj != null && !initcreateuser)
                {
                    this.initcreateuser = true;
                    _createuser = this.bllObj.CreateUser;
                }

                return _createuser;
            }

            set
            {
                _createuser = value;
                this.initcreateuser = true;
            }
        }

        private bool initcreatedate;
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.DateTime? CreateDate
        {
            get
            {
                if (this.bllObj != null && !initcreatedate)
                {
                    this.initcreatedate = true;
                    _createdate = this.bllObj.CreateDate;
                }

                return _createdate;
            }

            set
            {
                _createdate = value;
                this.initcreatedate = true;
            }
        }

        private bool initupdateuser;
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual System.String UpdateUser
        {
            get
            {
                if (this.bllObj != null && !initupdateuser)
                {
                    this.initupdateuser = true;
                    _updateuser = this.bllObj.UpdateUser;
                }

                return _updateuser;
            }

            set
            {
                _updateuser = value;
                this.initupdateuser = true;
            }
        }

        private bool initupdatedate;
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.DateTime? UpdateDate
        {
            get
            {
                if (this.bllObj != null && !initupdatedate)
                {
                    this.initupdatedate = true;
                    _updatedate = this.bllObj.UpdateDate;
                }

                return _updatedate;
            }

            set
            {
                _updatedate = value;
                this.initupdatedate = true;
            }
        }

        private bool initdeleteuser;
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual System.String DeleteUser
        {
            get
            {
                if (this.bllObj != null && !initdeleteuser)
                {
                    this.initdeleteuser = true;
                    _deleteuser = this.bllObj.DeleteUser;
                }

                return _deleteuser;
            }

            set
            {
                _deleteuser = value;
                this.initdeleteuser = true;
            }
        }

        private bool initdeletedate;
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.DateTime? DeleteDate
        {
            get
            {
                if (this.bllObj != null && !initdeletedate)
                {
                    // A later change to the BLL DeleteDate shows up here only if this property had
                    // not been read or set on this instance before that change.
                    this.initdeletedate = true;
                    _deletedate = this.bllObj.DeleteDate;
                }

                return _deletedate;
            }

            set
            {
                _deletedate = value;
                this.initdeletedate = true;
            }
        }


        /// <summary>
        /// The record's unique number is the Imm TB Info ID, read through its lazy getter. Reading
        /// UniqueNumber therefore triggers that one-time copy, and assigning ImmTbInfoId changes
        /// the value returned here.
        /// </summary>
        public override int? UniqueNumber => ImmTbInfoId;
    }
}
