/*
 * Wraps a PpdBLL record as a web model of twenty-eight nullable properties, each filled from the
 * wrapped object on its first read and then held in a private field. Every getter copies from
 * bllObj only when bllObj is non-null and that property's bool flag is still false, raising the
 * flag first. Every setter stores its value and raises the flag, which stops any later read of
 * bllObj for that property. Properties load independently of one another, values are never written
 * back into bllObj, and UniqueNumber reports ImmTbInfoId as the record's key.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    #region using
    using System;
    using SelveMex.Common.BLL;
    using SelveMex.Common.Shared;
    #endregion using

    /// <summary>
    /// Base class for the Ppd Model object.
    /// </summary>
    public class PpdModelBase : EntityModelBase<SelveMex.Common.BLL.Immunization.PpdBLL>
    {

        #region Fields

        #region _immtbinfoid
        /// <summary>
        /// The record's key. It starts null and is filled from bllObj.ImmTbInfoId on the first read
        /// or by the setter, and UniqueNumber returns whatever this getter yields.
        /// </summary>
        private int? _immtbinfoid;

        /// <summary>
        /// Gets or sets the value of the ImmTbInfoId property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Imm TB Info ID",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual int? ImmTbInfoId
        {
            get
            {
                // bllObj is read at most once per property per model. After the first read the
                // flag is true, and the BLL property is not consulted again even if its value has
                // since changed.
                if ((bllObj != null) && (!this.initimmtbinfoid))
                {
                    // Because the flag is raised before the read, an exception from
                    // bllObj.ImmTbInfoId leaves the flag set. The next read then returns the
                    // field's current value (null here) rather than retrying.
                    this.initimmtbinfoid = true;
                    this._immtbinfoid = bllObj.ImmTbInfoId;
                }

                return _immtbinfoid;
            }
            set
            {
                // A set before any read takes precedence permanently. If ImmTbInfoId = 5 is
                // assigned first, the flag goes true, the getter skips bllObj, and 5 is returned
                // whatever bllObj holds.
                _immtbinfoid = value;
                this.initimmtbinfoid = true;
            }
        }
        #endregion _immtbinfoid

        #region _patientid
        private int? _patientid;

        /// <summary>
        /// Gets or sets the value of the PatientId property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Patient",
        Hint = "",
        Required = true,
        Scale = 0
        )]
        public virtual int? PatientId
        {
            get
            {
                // PatientId has its own flag, so loading ImmTbInfoId or any other property does
                // not load it. Each property reaches bllObj separately, on its own first read.
                if ((bllObj != null) && (!this.initpatientid))
                {
                    this.initpatientid = true;
                    this._patientid = bllObj.PatientId;
                }

                return _patientid;
            }
            set
            {
                _patientid = value;
                this.initpatientid = true;
            }
        }
        #endregion _patientid

        #region _immtbinfotype
        /// <summary>
        /// A nullable ImmTbInfoType, so the model can report no value at all. Required = true on
        /// the attribute is not enforced by this getter or setter.
        /// </summary>
        private ImmTbInfoType? _immtbinfotype;

        /// <summary>
        /// Gets or sets the value of the ImmTbInfoType property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "TB Information Type",
        Hint = "",
        Required = true,
        Scale = 0
        )]
        public virtual ImmTbInfoType? ImmTbInfoType
        {
            get
            {
                // A null bllObj short-circuits the condition before bllObj.ImmTbInfoType is
                // touched. A model from the parameterless constructor therefore returns null here
                // until something is set.
                if ((bllObj != null) && (!this.initimmtbinfotype))
                {
                    this.initimmtbinfotype = true;
                    this._immtbinfotype = bllObj.ImmTbInfoType;
                }

                return _immtbinfotype;
            }
            set
            {
                _immtbinfotype = value;
                this.initimmtbinfotype = true;
            }
        }
        #endregion _immtbinfotype

        #region _inhstartdate
        /// <summary>
        /// Once InhStartDate is loaded, the field keeps that value, so later changes to the same
        /// property on bllObj are not seen by this model.
        /// </summary>
        private DateTime? _inhstartdate;

        /// <summary>
        /// Gets or sets the value of the InhStartDate property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Start Date",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual DateTime? InhStartDate
        {
            get
            {
                if ((bllObj != null) && (!this.initinhstartdate))
                {
                    this.initinhstartdate = true;
                    this._inhstartdate = bllObj.InhStartDate;
                }

                return _inhstartdate;
            }
            set
            {
                _inhstartdate = value;
                this.initinhstartdate = true;
            }
        }
        #endregion _inhstartdate

        #region _note
        /// <summary>
        /// Note's attribute gives MaxLength 0, unlike the other strings, and the setter checks no
        /// length. Any string, empty or null, is stored as given.
        /// </summary>
        private string _note;

        /// <summary>
        /// Gets or sets the value of the Note property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Note",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string Note
        {
            get
            {
                if ((bllObj != null) && (!this.initnote))
                {
                    this.initnote = true;
                    this._note = bllObj.Note;
                }

                return _note;
            }
            set
            {
                _note = value;
                this.initnote = true;
            }
        }
        #endregion _note

        #region _reason
        /// <summary>
        /// The MaxLength of 30 is only declared in the attribute; this setter stores longer strings
        /// unchanged.
        /// </summary>
        private string _reason;

        /// <summary>
        /// Gets or sets the value of the Reason property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 30,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Reason",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string Reason
        {
            get
            {
                if ((bllObj != null) && (!this.initreason))
                {
                    this.initreason = true;
                    this._reason = bllObj.Reason;
                }

                return _reason;
            }
            set
            {
                _reason = value;
                this.initreason = true;
            }
        }
        #endregion _reason

        #region _dose
        /// <summary>
        /// Dose is kept as a string, not a number, so whatever text the BLL property returns is
        /// passed through without parsing.
        /// </summary>
        private string _dose;

        /// <summary>
        /// Gets or sets the value of the Dose property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 20,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Dose",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string Dose
        {
            get
            {
                if ((bllObj != null) && (!this.initdose))
                {
                    this.initdose = true;
                    this._dose = bllObj.Dose;
                }

                return _dose;
            }
            set
            {
                _dose = value;
                this.initdose = true;
            }
        }
        #endregion _dose

        #region _units
        /// <summary>
        /// Units, Route and Site each keep their own field and flag. Setting one of them never
        /// changes the wrapped BLL object or any of the others.
        /// </summary>
        private string _units;

        /// <summary>
        /// Gets or sets the value of the Units property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 30,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Units",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string Units
        {
            get
            {
                if ((bllObj != null) && (!this.initunits))
                {
                    this.initunits = true;
                    this._units = bllObj.Units;
                }

                return _units;
            }
            set
            {
                _units = value;
                this.initunits = true;
            }
        }
        #endregion _units

        #region _route
        private string _route;

        /// <summary>
        /// Gets or sets the value of the Route property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 30,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Route",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string Route
        {
            get
            {
                if ((bllObj != null) && (!this.initroute))
                {
                    this.initroute = true;
                    this._route = bllObj.Route;
                }

                return _route;
            }
            set
            {
                _route = value;
                this.initroute = true;
            }
        }
        #endregion _route

        #region _site
        private string _site;

        /// <summary>
        /// Gets or sets the value of the Site property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 30,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Site",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string Site
        {
            get
            {
                if ((bllObj != null) && (!this.initsite))
                {
                    this.initsite = true;
                    this._site = bllObj.Site;
                }

                return _site;
            }
            set
            {
                _site = value;
                this.initsite = true;
            }
        }
        #endregion _site

        #region _manufacturer
        /// <summary>
        /// Manufacturer and Lot declare MaxLength 40 in the attribute. As with the other strings,
        /// the setter accepts any length.
        /// </summary>
        private string _manufacturer;

        /// <summary>
        /// Gets or sets the value of the Manufacturer property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 40,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Manufacturer",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string Manufacturer
        {
            get
            {
                if ((bllObj != null) && (!this.initmanufacturer))
                {
                    this.initmanufacturer = true;
                    this._manufacturer = bllObj.Manufacturer;
                }

                return _manufacturer;
            }
            set
            {
                _manufacturer = value;
                this.initmanufacturer = true;
            }
        }
        #endregion _manufacturer

        #region _lot
        private string _lot;

        /// <summary>
        /// Gets or sets the value of the Lot property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 40,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Lot",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string Lot
        {
            get
            {
                if ((bllObj != null) && (!this.initlot))
                {
                    this.initlot = true;
                    this._lot = bllObj.Lot;
                }

                return _lot;
            }
            set
            {
                _lot = value;
                this.initlot = true;
            }
        }
        #endregion _lot

        #region _expirationdate
        /// <summary>
        /// The value is returned exactly as read or set; no comparison against the current date
        /// happens here.
        /// </summary>
        private DateTime? _expirationdate;

        /// <summary>
        /// Gets or sets the value of the ExpirationDate property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Expiration Date",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual DateTime? ExpirationDate
        {
            get
            {
                if ((bllObj != null) && (!this.initexpirationdate))
                {
                    this.initexpirationdate = true;
                    this._expirationdate = bllObj.ExpirationDate;
                }

                return _expirationdate;
            }
            set
            {
                _expirationdate = value;
                this.initexpirationdate = true;
            }
        }
        #endregion _expirationdate

        #region _testdate
        /// <summary>
        /// Test date and test time are separate DateTime? properties with separate flags, and
        /// nothing here combines them. One can be loaded or set while the other is still null.
        /// </summary>
        private DateTime? _testdate;

        /// <summary>
        /// Gets or sets the value of the TestDate property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Test Date",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual DateTime? TestDate
        {
            get
            {
                if ((bllObj != null) && (!this.inittestdate))
                {
                    this.inittestdate = true;
                    this._testdate = bllObj.TestDate;
                }

                return _testdate;
            }
            set
            {
                _testdate = value;
                this.inittestdate = true;
            }
        }
        #endregion _testdate

        #region _testtime
        /// <summary>
        /// Example: bllObj.TestDate holds a date and bllObj.TestTime is null, so the first reads
        /// return that date and null. Setting TestTime afterwards changes only this model's
        /// TestTime field.
        /// </summary>
        private DateTime? _testtime;

        /// <summary>
        /// Gets or sets the value of the TestTime property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Test Time",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual DateTime? TestTime
        {
            get
            {
                if ((bllObj != null) && (!this.inittesttime))
                {
                    this.inittesttime = true;
                    this._testtime = bllObj.TestTime;
                }

                return _testtime;
            }
            set
            {
                _testtime = value;
                this.inittesttime = true;
            }
        }
        #endregion _testtime

        #region _induration
        /// <summary>
        /// Induration is a decimal?, and the attribute's Scale of 0 is not applied. A value such as
        /// 12.5, whether from bllObj or the setter, is returned as 12.5 without rounding.
        /// </summary>
        private decimal? _induration;

        /// <summary>
        /// Gets or sets the value of the Induration property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Induration",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual decimal? Induration
        {
            get
            {
                // Reading Induration never loads or changes PpdResult. The measurement and the
                // result are held independently, and this class does not derive one from the
                // other.
                if ((bllObj != null) && (!this.initinduration))
                {
                    this.initinduration = true;
                    this._induration = bllObj.Induration;
                }

                return _induration;
            }
            set
            {
                _induration = value;
                this.initinduration = true;
            }
        }
        #endregion _induration

        #region _resultdate
        /// <summary>
        /// ResultDate and ResultTime mirror the test pair: two fields and two flags, each loaded on
        /// its own first read.
        /// </summary>
        private DateTime? _resultdate;

        /// <summary>
        /// Gets or sets the value of the ResultDate property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Result Date",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual DateTime? ResultDate
        {
            get
            {
                if ((bllObj != null) && (!this.initresultdate))
                {
                    this.initresultdate = true;
                    this._resultdate = bllObj.ResultDate;
                }

                return _resultdate;
            }
            set
            {
                _resultdate = value;
                this.initresultdate = true;
            }
        }
        #endregion _resultdate

        #region _resulttime
        private DateTime? _resulttime;

        /// <summary>
        /// Gets or sets the value of the ResultTime property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Result Time",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual DateTime? ResultTime
        {
            get
            {
                if ((bllObj != null) && (!this.initresulttime))
                {
                    this.initresulttime = true;
                    this._resulttime = bllObj.ResultTime;
                }

                return _resulttime;
            }
            set
            {
                _resulttime = value;
                this.initresulttime = true;
            }
        }
        #endregion _resulttime

        #region _ppdresult
        /// <summary>
        /// A nullable PPDResult, so an unread or unset result is null rather than the enum's
        /// default member.
        /// </summary>
        private PPDResult? _ppdresult;

        /// <summary>
        /// Gets or sets the value of the PpdResult property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "PPD Result",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual PPDResult? PpdResult
        {
            get
            {
                // Once this getter has run with a non-null bllObj, changes to bllObj's PpdResult
                // no longer reach this model. Only the setter can change the value returned here.
                if ((bllObj != null) && (!this.initppdresult))
                {
                    this.initppdresult = true;
                    this._ppdresult = bllObj.PpdResult;
                }

                return _ppdresult;
            }
            set
            {
                _ppdresult = value;
                this.initppdresult = true;
            }
        }
        #endregion _ppdresult

        #region _readby
        /// <summary>
        /// ReadBy holds a number and ReadByName a string, and they load and set independently.
        /// Assigning ReadBy = 3 leaves ReadByName at whatever it already held.
        /// </summary>
        private int? _readby;

        /// <summary>
        /// Gets or sets the value of the ReadBy property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Read By ID",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual int? ReadBy
        {
            get
            {
                if ((bllObj != null) && (!this.initreadby))
                {
                    this.initreadby = true;
                    this._readby = bllObj.ReadBy;
                }

                return _readby;
            }
            set
            {
                _readby = value;
                this.initreadby = true;
            }
        }
        #endregion _readby

        #region _readbyname
        private string _readbyname;

        /// <summary>
        /// Gets or sets the value of the ReadByName property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Read By",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string ReadByName
        {
            get
            {
                // If ReadByName is read before ReadBy, only initreadbyname becomes true. ReadBy is
                // fetched later, on its own first read.
                if ((bllObj != null) && (!this.initreadbyname))
                {
                    this.initreadbyname = true;
                    this._readbyname = bllObj.ReadByName;
                }

                return _readbyname;
            }
            set
            {
                _readbyname = value;
                this.initreadbyname = true;
            }
        }
        #endregion _readbyname

        #region _stepnumber
        /// <summary>
        /// StepNumber is passed through as an int? with no range check, so zero, negative or null
        /// values are returned as given.
        /// </summary>
        private int? _stepnumber;

        /// <summary>
        /// Gets or sets the value of the StepNumber property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Step Number",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual int? StepNumber
        {
            get
            {
                if ((bllObj != null) && (!this.initstepnumber))
                {
                    this.initstepnumber = true;
                    this._stepnumber = bllObj.StepNumber;
                }

                return _stepnumber;
            }
            set
            {
                _stepnumber = value;
                this.initstepnumber = true;
            }
        }
        #endregion _stepnumber

        #region _createuser
        /// <summary>
        /// The create, update and delete user and date pairs below repeat the load-once pattern.
        /// Their string MaxLength of 60 is attribute metadata and is not checked by the setters.
        /// </summary>
        private string _createuser;

        /// <summary>
        /// Gets or sets the value of the CreateUser property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 60,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Create User",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string CreateUser
        {
            get
            {
                if ((bllObj != null) && (!this.initcreateuser))
                {
                    this.initcreateuser = true;
                    this._createuser = bllObj.CreateUser;
                }

                return _createuser;
            }
            set
            {
                _createuser = value;
                this.initcreateuser = true;
            }
        }
        #endregion _createuser

        #region _createdate
        private DateTime? _createdate;

        /// <summary>
        /// Gets or sets the value of the CreateDate property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Create Date",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual DateTime? CreateDate
        {
            get
            {
                if ((bllObj != null) && (!this.initcreatedate))
                {
                    this.initcreatedate = true;
                    this._createdate = bllObj.CreateDate;
                }

                return _createdate;
            }
            set
            {
                _createdate = value;
                this.initcreatedate = true;
            }
        }
        #endregion _createdate

        #region _updateuser
        private string _updateuser;

        /// <summary>
        /// Gets or sets the value of the UpdateUser property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 60,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Update User",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string UpdateUser
        {
            get
            {
                if ((bllObj != null) && (!this.initupdateuser))
                {
                    this.initupdateuser = true;
                    this._updateuser = bllObj.UpdateUser;
                }

                return _updateuser;
            }
            set
            {
                _updateuser = value;
                this.initupdateuser = true;
            }
        }
        #endregion _updateuser

        #region _updatedate
        /// <summary>
        /// Setting UpdateDate changes only this field. No other property in this class updates it
        /// when values are set.
        /// </summary>
        private DateTime? _updatedate;

        /// <summary>
        /// Gets or sets the value of the UpdateDate property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Update Date",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if ((bllObj != null) && (!this.initupdatedate))
                {
                    this.initupdatedate = true;
                    this._updatedate = bllObj.UpdateDate;
                }

                return _updatedate;
            }
            set
            {
                _updatedate = value;
                this.initupdatedate = true;
            }
        }
        #endregion _updatedate

        #region _deleteuser
        private string _deleteuser;

        /// <summary>
        /// Gets or sets the value of the DeleteUser property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 60,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Delete User",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual string DeleteUser
        {
            get
            {
                if ((bllObj != null) && (!this.initdeleteuser))
                {
                    this.initdeleteuser = true;
                    this._deleteuser = bllObj.DeleteUser;
                }

                return _deleteuser;
            }
            set
            {
                _deleteuser = value;
                this.initdeleteuser = true;
            }
        }
        #endregion _deleteuser

        #region _deletedate
        /// <summary>
        /// A non-null DeleteDate does not change how any other getter behaves; each still reads
        /// bllObj or returns its own field in the same way.
        /// </summary>
        private DateTime? _deletedate;

        /// <summary>
        /// Gets or sets the value of the DeleteDate property.
        /// </summary>
        [PropertyDescription(
        MaxLength = 0,
        LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.NotSet,
        Label = "Delete Date",
        Hint = "",
        Required = false,
        Scale = 0
        )]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if ((bllObj != null) && (!this.initdeletedate))
                {
                    this.initdeletedate = true;
                    this._deletedate = bllObj.DeleteDate;
                }

                return _deletedate;
            }
            set
            {
                _deletedate = value;
                this.initdeletedate = true;
            }
        }
        #endregion _deletedate

        #endregion Fields

        #region Attributes
        /// <summary>
        /// The wrapped BLL object, readonly and set only by the second constructor. When it is
        /// null, every getter just returns its field, so the model holds only values given through
        /// the setters.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Immunization.PpdBLL bllObj;
        #endregion Attributes

        #region Constructors
        /// <summary>
        /// Leaves bllObj null, so all twenty-eight properties start null and change only through
        /// their setters.
        /// </summary>
        protected PpdModelBase()
        {
        }

        /// <summary>
        /// Hands the object to the base class and also keeps it in this class's typed field, which
        /// the getters use to read PpdBLL members directly.
        /// </summary>
        protected PpdModelBase(SelveMex.Common.BLL.Immunization.PpdBLL bllObj)
            : base(bllObj)
        {
            // This is the only place bllObj is assigned, and the field is readonly, so the wrapped
            // object cannot be swapped after construction. Because no flag is ever reset, fresh
            // BLL values need a new model.
            this.bllObj = bllObj;
        }

        #endregion Constructors

        #region Properties
        /// <summary>
        /// Reports the key from ImmTbInfoId, not PatientId.
        /// </summary>
        public override int? UniqueNumber
        {
            // Goes through ImmTbInfoId's getter, so the first use loads it from bllObj. A value
            // set through ImmTbInfoId's setter is what this reports.
            get { return ImmTbInfoId; }
        }
        #endregion Properties

        #region Range Inits
        /// <summary>
        /// Twenty-eight flags, one per property, all false at construction. Each becomes true on
        /// its property's first read with a non-null bllObj, or on any set, and no code here resets
        /// them.
        /// </summary>
        private bool initimmtbinfoid;
        private bool initpatientid;
        private bool initimmtbinfotype;
        private bool initinhstartdate;
        private bool initnote;
        private bool initreason;
        private bool initdose;
        private bool initunits;
        private bool initroute;
        private bool initsite;
        private bool initmanufacturer;
        private bool initlot;
        private bool initexpirationdate;
        private bool inittestdate;
        private bool inittesttime;
        private bool initinduration;
        private bool initresultdate;
        private bool initresulttime;
        private bool initppdresult;
        private bool initreadby;
        private bool initreadbyname;
        private bool initstepnumber;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;
        #endregion Range Inits
    }
}
