using System;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.Shared.Enums;

namespace EvmeTra.WebAPI.Common.Models
{
    ///<summary>
    /// Defines the <see cref="ChestXRayModelBase"/> class.
    ///</summary>
    public class ChestXRayModelBase : EntityModelBase<ChestXRayBLL>
    {
        //declare private variables for each field, for late initialization
        private DateTime? _testdate;
        /// <summary>
        /// Each nullable field stays null until its property is first read or set. Null alone
        /// cannot mean "not loaded yet", because the business object may hold null, so a separate
        /// flag per field records that.
        /// </summary>
        private DateTime? _resultdate;
        private ChestXrayResult? _chestxrayresult;
        private Int32? _immtbinfoid;
        private Int32? _patientid;
        private ImmTbInfoType? _immtbinfotype;
        private DateTime? _inhstartdate;
        private String _note;
        private String _reason;
        private String _dose;
        private String _units;
        private String _route;
        private String _site;
        private String _manufacturer;
        private String _lot;
        private DateTime? _expirationdate;
        private String _createuser;
        private DateTime? _createdate;
        private String _updateuser;
        private DateTime? _updatedate;
        private String _deleteuser;
        private DateTime? _deletedate;
        
        // Object to perform BLL actions on
        protected readonly ChestXRayBLL bllObj = null;
        
		//declare late init variables, keyed on tablename/fieldname
		private bool inittestdate = false;
		/// <summary>
		/// One flag per field, set on the first read or on any write. Once true, the business
		/// object is no longer consulted for that field, so later changes made to the business
		/// object do not show through this model.
		/// </summary>
		private bool initresultdate = false;
		private bool initchestxrayresult = false;
		private bool initimmtbinfoid = false;
		private bool initpatientid = false;
		private bool initimmtbinfotype = false;
		private bool initinhstartdate = false;
		private bool initnote = false;
		private bool initreason = false;
		private bool initdose = false;
		private bool initunits = false;
		private bool initroute = false;
		private bool initsite = false;
		private bool initmanufacturer = false;
		private bool initlot = false;
		private bool initexpirationdate = false;
		private bool initcreateuser = false;
		private bool initcreatedate = false;
		private bool initupdateuser = false;
		private bool initupdatedate = false;
		private bool initdeleteuser = false;
		private bool initdeletedate = false;
		
        /// <summary>
        /// Default Constructor for <see cref="ChestXRayModelBase"/>
        /// </summary>
        protected ChestXRayModelBase()
        {
        }

        /// <summary>
        /// Constructor for <see cref="ChestXRayModelBase"/> that takes a corresponding <see cref="ChestXRayBLL"/> object.
        /// </summary>
        /// <param name="bllObj">The  <see cref="ChestXRayBLL"/> object.</param>
        protected ChestXRayModelBase(ChestXRayBLL bllObj) : base(bllObj)
        {
            // Kept next to the base copy so the getters can read field values lazily. It is
            // readonly, so the source of the late-loaded values cannot change after construction.
            this.bllObj = bllObj;
        }

        #region Properties

		/// <summary>
		/// Gets or sets the TestDate as a <see cref="DateTime?"/>.
		/// </summary>

        [PropertyDescription(Label = "Test Date", Hint = "The date related to the a test being entered for TB for a Patient.", MaxLength = -1, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual DateTime? TestDate
        {
            // With no business object, as after the default constructor, this only returns what
            // was set, or null.
            get 
            {
				//late init properties
                if (bllObj != null && !inittestdate) {
                    // The flag is set before the business object is read. If that read throws,
                    // later reads do not retry and return the backing field, which is still null.
                    // Keep this order in mind when changing any getter in this class.
                    inittestdate = true;
                    _testdate = bllObj.TestDate;
                }
                return _testdate;
            }
            set 
            {
                // A value set here wins for good. Because the flag is raised, the getter never
                // reads the business object for this field afterwards, even if the value set was
                // null.
                _testdate = value;
				
				//set init property
				inittestdate = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the ResultDate as a <see cref="DateTime?"/>.
		/// </summary>

        [PropertyDescription(Label = "Result Date", Hint = "The date of the result related to Tests related to TB.", MaxLength = -1, Required = false, LogicalFieldType = LogicalFieldType.DateTime, Scale = 0)]
        public virtual DateTime? ResultDate
        {
            // Loads ResultDate from the business object on first read, unless a value was set
            // first. Later reads return the cached value.
            get 
            {
				//late init properties
                if (bllObj != null && !initresultdate) {
                    initresultdate = true;
                    _resultdate = bllObj.ResultDate;
                }
                return _resultdate;
            }
            set 
            {
                _resultdate = value;
				
				//set init property
				initresultdate = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the ChestXrayResult as a <see cref="ChestXrayResult?"/>.
		/// </summary>

        [PropertyDescription(Label = "Chest Xray Result", Hint = "The result of the Chest Xray taken for a patient following a positive PPD or QFT-G test.", MaxLength = 9, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual ChestXrayResult? ChestXrayResult
        {
            // Same one-time load as the other fields. A null enum value means that neither the
            // business object nor a caller supplied a result.
            get 
            {
				//late init properties
                if (bllObj != null && !initchestxrayresult) {
                    initchestxrayresult = true;
                    _chestxrayresult = bllObj.ChestXrayResult;
                }
                return _chestxrayresult;
            }
            set 
            {
                _chestxrayresult = value;
				
				//set init property
				initchestxrayresult = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the ImmTbInfoId as a <see cref="Int32?"/>.
		/// </summary>

        [PropertyDescription(Label = "Imm TB Info ID", Hint = "The unique number of the Imm TB Info record.", MaxLength = 9, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual Int32? ImmTbInfoId
        {
            // The value read here also feeds UniqueNumber.
            get 
            {
				//late init properties
                if (bllObj != null && !initimmtbinfoid) {
                    initimmtbinfoid = true;
                    _immtbinfoid = bllObj.ImmTbInfoId;
                }
                return _immtbinfoid;
            }
            set 
            {
                _immtbinfoid = value;
				
				//set init property
				initimmtbinfoid = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the PatientId as a <see cref="Int32?"/>.
		/// </summary>

        [PropertyDescription(Label = "Patient", Hint = "The Patient that Tuberculose Information is associated with.", MaxLength = 9, Required = true, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual Int32? PatientId
        {
            // Marked Required in its description, but this getter still returns null when nothing
            // was loaded or set. Enforcing Required is left to whatever reads the attribute.
            get 
            {
				//late init properties
                if (bllObj != null && !initpatientid) {
                    initpatientid = true;
                    _patientid = bllObj.PatientId;
                }
                return _patientid;
            }
            set 
            {
                _patientid = value;
				
				//set init property
				initpatientid = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the ImmTbInfoType as a <see cref="ImmTbInfoType?"/>.
		/// </summary>

        [PropertyDescription(Label = "TB Information Type", Hint = "The type of TB Information being entered for a Patient.", MaxLength = 9, Required = true, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual ImmTbInfoType? ImmTbInfoType
        {
            // Also marked Required. Like PatientId, it may still come back null from this getter.
            get 
            {
				//late init properties
                if (bllObj != null && !initimmtbinfotype) {
                    initimmtbinfotype = true;
                    _immtbinfotype = bllObj.ImmTbInfoType;
                }
                return _immtbinfotype;
            }
            set 
            {
                _immtbinfotype = value;
				
				//set init property
				initimmtbinfotype = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the InhStartDate as a <see cref="DateTime?"/>.
		/// </summary>

        [PropertyDescription(Label = "Start Date", Hint = "Start Date of INH Treatment.", MaxLength = -1, Required = false, LogicalFieldType = LogicalFieldType.DateTime, Scale = 0)]
        public virtual DateTime? InhStartDate
        {
            // Loaded once from the business object, then cached.
            get 
            {
				//late init properties
                if (bllObj != null && !initinhstartdate) {
                    initinhstartdate = true;
                    _inhstartdate = bllObj.InhStartDate;
                }
                return _inhstartdate;
            }
            set 
            {
                _inhstartdate = value;
				
				//set init property
				initinhstartdate = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the Note as a <see cref="String"/>.
		/// </summary>

        [PropertyDescription(Label = "Note", Hint = "A general note related to information entered related to Tuberculosis Screening.", MaxLength = -1, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual String Note
        {
            // No length limit is declared for Note (MaxLength is -1), unlike the other text
            // fields.
            get 
            {
				//late init properties
                if (bllObj != null && !initnote) {
                    initnote = true;
                    _note = bllObj.Note;
                }
                return _note;
            }
            set 
            {
                _note = value;
				
				//set init property
				initnote = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the Reason as a <see cref="String"/>.
		/// </summary>

        [PropertyDescription(Label = "Reason", Hint = "The Reason the PPD was received.", MaxLength = 30, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual String Reason
        {
            // The declared MaxLength of 30 is metadata only. A longer value set here is stored as
            // given.
            get 
            {
				//late init properties
                if (bllObj != null && !initreason) {
                    initreason = true;
                    _reason = bllObj.Reason;
                }
                return _reason;
            }
            set 
            {
                _reason = value;
				
				//set init property
				initreason = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the Dose as a <see cref="String"/>.
		/// </summary>

        [PropertyDescription(Label = "Dose", Hint = "The PPD Dose.", MaxLength = 20, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual String Dose
        {
            // The declared MaxLength of 20 is not checked by this setter or by the getter.
            get 
            {
				//late init properties
                if (bllObj != null && !initdose) {
                    initdose = true;
                    _dose = bllObj.Dose;
                }
                return _dose;
            }
            set 
            {
                _dose = value;
				
				//set init property
				initdose = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the Units as a <see cref="String"/>.
		/// </summary>

        [PropertyDescription(Label = "Units", Hint = "The Units of the PPD being administered.", MaxLength = 30, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual String Units
        {
            // Loaded once, then cached. The declared MaxLength of 30 is not enforced here.
            get 
            {
				//late init properties
                if (bllObj != null && !initunits) {
                    initunits = true;
                    _units = bllObj.Units;
                }
                return _units;
            }
            set 
            {
                _units = value;
				
				//set init property
				initunits = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the Route as a <see cref="String"/>.
		/// </summary>

        [PropertyDescription(Label = "Route", Hint = "The PPD Route.", MaxLength = 30, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual String Route
        {
            // Loaded once, then cached. The declared MaxLength of 30 is not enforced here.
            get 
            {
				//late init properties
                if (bllObj != null && !initroute) {
                    initroute = true;
                    _route = bllObj.Route;
                }
                return _route;
            }
            set 
            {
                _route = value;
				
				//set init property
				initroute = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the Site as a <see cref="String"/>.
		/// </summary>

        [PropertyDescription(Label = "Site", Hint = "The Site where the PPD was applied.", MaxLength = 30, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual String Site
        {
            // Loaded once, then cached. The declared MaxLength of 30 is not enforced here.
            get 
            {
				//late init properties
                if (bllObj != null && !initsite) {
                    initsite = true;
                    _site = bllObj.Site;
                }
                return _site;
            }
            set 
            {
                _site = value;
				
				//set init property
				initsite = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the Manufacturer as a <see cref="String"/>.
		/// </summary>

        [PropertyDescription(Label = "Manufacturer", Hint = "The Manufacturer of the PPD administered.", MaxLength = 40, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual String Manufacturer
        {
            // The declared MaxLength of 40 is only described by the attribute. This class does not
            // truncate or reject longer values.
            get 
            {
				//late init properties
                if (bllObj != null && !initmanufacturer) {
                    initmanufacturer = true;
                    _manufacturer = bllObj.Manufacturer;
                }
                return _manufacturer;
            }
            set 
            {
                _manufacturer = value;
				
				//set init property
				initmanufacturer = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the Lot as a <see cref="String"/>.
		/// </summary>

        [PropertyDescription(Label = "Lot", Hint = "The Lot for the PPD.", MaxLength = 40, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual String Lot
        {
            // Loaded once, then cached. The declared MaxLength of 40 is not enforced here.
            get 
            {
				//late init properties
                if (bllObj != null && !initlot) {
                    initlot = true;
                    _lot = bllObj.Lot;
                }
                return _lot;
            }
            set 
            {
                _lot = value;
				
				//set init property
				initlot = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the ExpirationDate as a <see cref="DateTime?"/>.
		/// </summary>

        [PropertyDescription(Label = "Expiration Date", Hint = "The Expiration Date for the PPD administered.", MaxLength = -1, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual DateTime? ExpirationDate
        {
            // Loaded once, then cached like the other dates.
            get 
            {
				//late init properties
                if (bllObj != null && !initexpirationdate) {
                    initexpirationdate = true;
                    _expirationdate = bllObj.ExpirationDate;
                }
                return _expirationdate;
            }
            set 
            {
                _expirationdate = value;
				
				//set init property
				initexpirationdate = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the CreateUser as a <see cref="String"/>.
		/// </summary>

        [PropertyDescription(Label = "Create User", Hint = "", MaxLength = 60, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual String CreateUser
        {
            // The audit fields follow the same rule. A value set on the model replaces the stored
            // value for every later read of this model.
            get 
            {
				//late init properties
                if (bllObj != null && !initcreateuser) {
                    initcreateuser = true;
                    _createuser = bllObj.CreateUser;
                }
                return _createuser;
            }
            set 
            {
                _createuser = value;
				
				//set init property
				initcreateuser = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the CreateDate as a <see cref="DateTime?"/>.
		/// </summary>

        [PropertyDescription(Label = "Create Date", Hint = "", MaxLength = 0, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual DateTime? CreateDate
        {
            // Loaded once, then cached. A set value overrides the business object value.
            get 
            {
				//late init properties
                if (bllObj != null && !initcreatedate) {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return _createdate;
            }
            set 
            {
                _createdate = value;
				
				//set init property
				initcreatedate = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the UpdateUser as a <see cref="String"/>.
		/// </summary>

        [PropertyDescription(Label = "Update User", Hint = "", MaxLength = 60, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual String UpdateUser
        {
            // Loaded once, then cached. A set value overrides the business object value.
            get 
            {
				//late init properties
                if (bllObj != null && !initupdateuser) {
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
                }
                return _updateuser;
            }
            set 
            {
                _updateuser = value;
				
				//set init property
				initupdateuser = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the UpdateDate as a <see cref="DateTime?"/>.
		/// </summary>

        [PropertyDescription(Label = "Update Date", Hint = "", MaxLength = 0, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            // Loaded once, then cached. A set value overrides the business object value.
            get 
            {
				//late init properties
                if (bllObj != null && !initupdatedate) {
                    initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }
                return _updatedate;
            }
            set 
            {
                _updatedate = value;
				
				//set init property
				initupdatedate = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the DeleteUser as a <see cref="String"/>.
		/// </summary>

        [PropertyDescription(Label = "Delete User", Hint = "", MaxLength = 60, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual String DeleteUser
        {
            // Loaded once, then cached. A set value overrides the business object value.
            get 
            {
				//late init properties
                if (bllObj != null && !initdeleteuser) {
                    initdeleteuser = true;
                    _deleteuser = bllObj.DeleteUser;
                }
                return _deleteuser;
            }
            set 
            {
                _deleteuser = value;
				
				//set init property
				initdeleteuser = true;
            }
        }
        
		/// <summary>
		/// Gets or sets the DeleteDate as a <see cref="DateTime?"/>.
		/// </summary>

        [PropertyDescription(Label = "Delete Date", Hint = "", MaxLength = 0, Required = false, LogicalFieldType = LogicalFieldType.Text, Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            // Loaded once, then cached. A set value overrides the business object value.
            get 
            {
				//late init properties
                if (bllObj != null && !initdeletedate) {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
                }
                return _deletedate;
            }
            set 
            {
                _deletedate = value;
				
				//set init property
				initdeletedate = true;
            }
        }
        
    	/// <summary>
    	/// The key reported for this entry is the ImmTbInfoId property, not its backing field, so
    	/// reading UniqueNumber triggers the same one-time load from the business object, and any
    	/// value a caller has set for ImmTbInfoId becomes the key.
    	/// </summary>
    	public override Int32? UniqueNumber
		{
		    // Null whenever no ImmTbInfoId was loaded or set, for example on a model built with
		    // the default constructor and never assigned one.
		    get { return this.ImmTbInfoId; }
		}

	    #endregion
    }
}
