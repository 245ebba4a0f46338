/*
 * Wraps an MtbRifBLL record as a model whose public properties read from that object lazily and
 * can be overwritten without changing it. Each property pairs a private backing field with an init
 * flag. The first get copies the value from bllObj and raises the flag, while a set stores the
 * value and raises the flag without touching bllObj. Once a flag is raised, only the backing field
 * is used. With the protected default constructor, bllObj stays null and each property just
 * returns its backing field. UniqueNumber, overriding EntityModelBase, is answered through
 * ImmTbInfoId.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Models;


#pragma warning disable 1591

namespace EvmeTra.WebAPI.Common.Models
{
    ///<summary>
    ///A strongly typed model for the MtbRifBLL class which 
    ///represents a record in the MtbRif table in the PT database.
    ///</summary>
	public class MtbRifModelBase : EntityModelBase<MtbRifBLL> 
	{
        //private fields
        private System.Nullable<System.DateTime> _testdate;
        /// <summary>
        /// Each backing field holds either the value copied from bllObj on first read or the value
        /// last assigned. The matching init flag below decides which one applies, not whether the
        /// field is null.
        /// </summary>
        private System.Nullable<System.DateTime> _resultdate;
        private System.Nullable<MTBRIFResult> _mtbrifresult;
        /// <summary>
        /// This is also the value behind UniqueNumber, because that override reads ImmTbInfoId.
        /// </summary>
        private System.Nullable<int> _immtbinfoid;
        private System.Nullable<int> _patientid;
        /// <summary>
        /// Nullable enum. Null can mean nothing has been loaded yet or that the source itself had
        /// no value, and only initimmtbinfotype tells these two apart.
        /// </summary>
        private System.Nullable<ImmTbInfoType> _immtbinfotype;
        private System.Nullable<System.DateTime> _inhstartdate;
        /// <summary>
        /// String fields default to null, so a null here is ambiguous in the same way as it is for
        /// the nullable value fields.
        /// </summary>
        private string _note;
        private string _reason;
        private string _dose;
        private string _units;
        private string _route;
        private string _site;
        private string _manufacturer;
        private string _lot;
        private System.Nullable<System.DateTime> _expirationdate;
        /// <summary>
        /// Audit fields are loaded and overwritten in the same way as the data fields. Nothing in
        /// this class fills them in automatically.
        /// </summary>
        private string _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private string _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private string _deleteuser;
        /// <summary>
        /// Delete fields are plain values here; no accessor in this class gives a non-null
        /// DeleteDate any special meaning.
        /// </summary>
        private System.Nullable<System.DateTime> _deletedate;

        /// <summary>
		///Default constructor.
		///</summary>
		protected MtbRifModelBase()
        {
        }

        /// <summary>
        ///Initialization constructor.
        ///</summary>
		protected MtbRifModelBase(MtbRifBLL bllObj) : base(bllObj)
        {
            // Keeps a strongly typed reference that every getter tests. Because the field is
            // readonly, a constructor is the only place it can be set, so passing null leaves the
            // model in the same detached state as the default constructor.
            this.bllObj = bllObj;
        }

        /// <summary>
        ///The BLL object that is used to lazy load properties
        ///that are not already set by specifically setting the object's property.
        ///</summary>
		protected readonly MtbRifBLL bllObj;

        /// <summary>
        ///Used to determine if the property has been initializd already from the BLL object.
        ///</summary>
        private bool inittestdate = false;
        /// <summary>
        /// There is one flag per backing field, and all start false, so the first get on a model
        /// built from a BLL object is the one that reads from it.
        /// </summary>
        private bool initresultdate = false;
        private bool initmtbrifresult = false;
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
        /// <summary>
        /// No code in this class resets a flag to false, so each property is read from bllObj at
        /// most once for the lifetime of the model.
        /// </summary>
        private bool initdeletedate = false;
		
        /// <summary>
        ///The Test Date of the MTB/RIF test.
        ///Maximum length = -1
        ///</summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Test Date", Hint = "The date related to the a test being entered for TB for a Patient.", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> TestDate 
        {
            // Example: with bllObj.TestDate holding a date and no prior set, the first get copies
            // that date into _testdate and returns it. A second get returns _testdate even if
            // bllObj.TestDate has changed since.
            get 
            {
                // Both conditions are needed. Without the null check, a detached model would
                // dereference a null bllObj. Without the flag, every read would re-copy from
                // bllObj and discard any value assigned through the setter.
                if (bllObj != null && inittestdate == false)
                {
                    // The flag is raised before the copy and stays raised even when the BLL value
                    // is null, so a null source is not re-read on every get. If reading
                    // bllObj.TestDate throws, later gets return the unloaded field instead of
                    // retrying.
                    inittestdate = true;
                    _testdate = bllObj.TestDate;
                }
                return _testdate;
            }
            // Assigning any value, including null, marks the property as initialized, so a later
            // get returns what was set and never falls back to bllObj.
            set
            {
                _testdate = value;
                // Without this line, a set made before the first get would be overwritten by the
                // lazy load. Example: setting TestDate to null before ever reading it and then
                // reading it yields null rather than the BLL date.
                inittestdate = true;
            }
        }
        
        
        /// <summary>
        ///The result date of the MTB/RIF test.
        ///Maximum length = -1
        ///</summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Result Date", Hint = "The date of the result related to Tests related to TB.", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> ResultDate 
        {
            get 
            {
                // Same lazy pattern as TestDate. Each property loads independently, so reading
                // ResultDate does not load TestDate or any other property.
                if (bllObj != null && initresultdate == false)
                {
                    initresultdate = true;
                    _resultdate = bllObj.ResultDate;
                }
                return _resultdate;
            }
            set
            {
                _resultdate = value;
                initresultdate = true;
            }
        }
        
        
        /// <summary>
        ///The ENUM result of the MTB/RIF test.
        ///Maximum length = 9
        ///</summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "MTB/RIF Result", Hint = "The result for a MTB/RIF test performed for a Patient.  A MTBC Detected result indicates TB Exposure. ", Required = false, Scale = 0)]
        public virtual System.Nullable<MTBRIFResult> MtbrifResult 
        {
            get 
            {
                // Copies the nullable MTBRIFResult from bllObj as it is; no mapping or validation
                // of the enum value happens in this accessor.
                if (bllObj != null && initmtbrifresult == false)
                {
                    initmtbrifresult = true;
                    _mtbrifresult = bllObj.MtbrifResult;
                }
                return _mtbrifresult;
            }
            set
            {
                _mtbrifresult = value;
                initmtbrifresult = true;
            }
        }
        
        
        /// <summary>
        ///The Foreign Key, this is the same number as the ImmTbInfoId and needs to have the same value in both tables to work.
        ///Maximum length = 9
        ///</summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Imm TB Info ID", Hint = "The unique number of the Imm TB Info record.", Required = false, Scale = 0)]
        public virtual System.Nullable<int> ImmTbInfoId 
        {
            get 
            {
                // Reading this property, directly or through UniqueNumber, triggers the one-time
                // load of _immtbinfoid.
                if (bllObj != null && initimmtbinfoid == false)
                {
                    initimmtbinfoid = true;
                    _immtbinfoid = bllObj.ImmTbInfoId;
                }
                return _immtbinfoid;
            }
            // Setting this also changes UniqueNumber. For example, after ImmTbInfoId = 42,
            // UniqueNumber returns 42 without consulting bllObj.
            set
            {
                _immtbinfoid = value;
                initimmtbinfoid = true;
            }
        }
        
        
        /// <summary>
        ///The Foreign Key, this is the same number as the PatientId and needs to have the same value in both tables to work.
        ///Maximum length = 9
        ///</summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Patient", Hint = "The Patient that Tuberculose Information is associated with.", Required = true, Scale = 0)]
        public virtual System.Nullable<int> PatientId 
        {
            get 
            {
                // The Required setting in the attribute is metadata only. Neither accessor here
                // checks it, so null can be loaded or assigned.
                if (bllObj != null && initpatientid == false)
                {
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
        
        
        /// <summary>
        ///The type of information that was entered for the Patient.
        ///Maximum length = 9
        ///</summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "TB Information Type", Hint = "The type of TB Information being entered for a Patient.", Required = true, Scale = 0)]
        public virtual System.Nullable<ImmTbInfoType> ImmTbInfoType 
        {
            get 
            {
                // On a detached model this returns null until a value is set, even though the
                // attribute marks the field as required.
                if (bllObj != null && initimmtbinfotype == false)
                {
                    initimmtbinfotype = true;
                    _immtbinfotype = bllObj.ImmTbInfoType;
                }
                return _immtbinfotype;
            }
            // The setter stores only this field and its flag. No other property, such as
            // MtbrifResult, is adjusted when the information type changes.
            set
            {
                _immtbinfotype = value;
                initimmtbinfotype = true;
            }
        }
        
        
        /// <summary>
        ///The start date of the INH treatment.
        ///Maximum length = -1
        ///</summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Start Date", Hint = "Start Date of INH Treatment.", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> InhStartDate 
        {
            get 
            {
                // Loaded independently of TestDate and ResultDate; this class applies no ordering
                // rule between the dates.
                if (bllObj != null && initinhstartdate == false)
                {
                    initinhstartdate = true;
                    _inhstartdate = bllObj.InhStartDate;
                }
                return _inhstartdate;
            }
            set
            {
                _inhstartdate = value;
                initinhstartdate = true;
            }
        }
        
        
        /// <summary>
        ///A note related to the information being entered.
        ///Maximum length = -1
        ///</summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Note", Hint = "A general note related to information entered related to Tuberculosis Screening.", Required = false, Scale = 0)]
        public virtual string Note 
        {
            get 
            {
                // Strings are returned as obtained from bllObj on first read. This class does not
                // trim, truncate or otherwise normalize them.
                if (bllObj != null && initnote == false)
                {
                    initnote = true;
                    _note = bllObj.Note;
                }
                return _note;
            }
            set
            {
                _note = value;
                initnote = true;
            }
        }
        
        
        /// <summary>
        ///The Reason the PPD was entered.
        ///Maximum length = 30
        ///</summary>
        [PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.String, Label = "Reason", Hint = "The Reason the PPD was received.", Required = false, Scale = 0)]
        public virtual string Reason 
        {
            get 
            {
                if (bllObj != null && initreason == false)
                {
                    initreason = true;
                    _reason = bllObj.Reason;
                }
                return _reason;
            }
            // The MaxLength in the attribute is not enforced by this setter, so a string longer
            // than 30 characters is stored unchanged.
            set
            {
                _reason = value;
                initreason = true;
            }
        }
        
        
        /// <summary>
        ///The PPD dose.
        ///Maximum length = 20
        ///</summary>
        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.String, Label = "Dose", Hint = "The PPD Dose.", Required = false, Scale = 0)]
        public virtual string Dose 
        {
            get 
            {
                if (bllObj != null && initdose == false)
                {
                    initdose = true;
                    _dose = bllObj.Dose;
                }
                return _dose;
            }
            // As with Reason, the 20-character limit in the attribute is not applied here, and an
            // empty string is stored as given rather than treated as null.
            set
            {
                _dose = value;
                initdose = true;
            }
        }
        
        
        /// <summary>
        ///The PPD dose units.
        ///Maximum length = 30
        ///</summary>
        [PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.String, Label = "Units", Hint = "The Units of the PPD being administered.", Required = false, Scale = 0)]
        public virtual string Units 
        {
            get 
            {
                if (bllObj != null && initunits == false)
                {
                    initunits = true;
                    _units = bllObj.Units;
                }
                return _units;
            }
            set
            {
                _units = value;
                initunits = true;
            }
        }
        
        
        /// <summary>
        ///The PPD route.
        ///Maximum length = 30
        ///</summary>
        [PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.String, Label = "Route", Hint = "The PPD Route.", Required = false, Scale = 0)]
        public virtual string Route 
        {
            get 
            {
                if (bllObj != null && initroute == false)
                {
                    initroute = true;
                    _route = bllObj.Route;
                }
                return _route;
            }
            set
            {
                _route = value;
                initroute = true;
            }
        }
        
        
        /// <summary>
        ///The PPD site.
        ///Maximum length = 30
        ///</summary>
        [PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.String, Label = "Site", Hint = "The Site where the PPD was applied.", Required = false, Scale = 0)]
        public virtual string Site 
        {
            get 
            {
                if (bllObj != null && initsite == false)
                {
                    initsite = true;
                    _site = bllObj.Site;
                }
                return _site;
            }
            set
            {
                _site = value;
                initsite = true;
            }
        }
        
        
        /// <summary>
        ///The PPD Tuberculin Unit Test Manufacturer.
        ///Maximum length = 40
        ///</summary>
        [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.String, Label = "Manufacturer", Hint = "The Manufacturer of the PPD administered.", Required = false, Scale = 0)]
        public virtual string Manufacturer 
        {
            get 
            {
                if (bllObj != null && initmanufacturer == false)
                {
                    initmanufacturer = true;
                    _manufacturer = bllObj.Manufacturer;
                }
                return _manufacturer;
            }
            set
            {
                _manufacturer = value;
                initmanufacturer = true;
            }
        }
        
        
        /// <summary>
        ///The PPD Tuberculin Unit Test LOT.
        ///Maximum length = 40
        ///</summary>
        [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.String, Label = "Lot", Hint = "The Lot for the PPD.", Required = false, Scale = 0)]
        public virtual string Lot 
        {
            get 
            {
                if (bllObj != null && initlot == false)
                {
                    initlot = true;
                    _lot = bllObj.Lot;
                }
                return _lot;
            }
            set
            {
                _lot = value;
                initlot = true;
            }
        }
        
        
        /// <summary>
        ///The PPD Tuberculin Unit Test Expiration Date.
        ///Maximum length = -1
        ///</summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Expiration Date", Hint = "The Expiration Date for the PPD administered.", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> ExpirationDate 
        {
            get 
            {
                // Like every date property here, this keeps the Nullable<DateTime> taken from
                // bllObj exactly as copied, with no conversion or rounding.
                if (bllObj != null && initexpirationdate == false)
                {
                    initexpirationdate = true;
                    _expirationdate = bllObj.ExpirationDate;
                }
                return _expirationdate;
            }
            set
            {
                _expirationdate = value;
                initexpirationdate = true;
            }
        }
        
        
        /// <summary>
        ///The CreateUser
        ///Maximum length = 60
        ///</summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser 
        {
            get 
            {
                // Audit values follow the same one-time load. If bllObj's audit fields change
                // after this model has read them, the model keeps the earlier values.
                if (bllObj != null && initcreateuser == false)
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
        
        
        /// <summary>
        ///The CreateDate
        ///Maximum length = 0
        ///</summary>
        [PropertyDescription(MaxLength =     0, LogicalFieldType = LogicalFieldType.String, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> CreateDate 
        {
            get 
            {
                if (bllObj != null && initcreatedate == false)
                {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return _createdate;
            }
            // Assigning here changes only the model; bllObj.CreateDate is left as it was.
            set
            {
                _createdate = value;
                initcreatedate = true;
            }
        }
        
        
        /// <summary>
        ///The UpdateUser
        ///Maximum length = 60
        ///</summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser 
        {
            get 
            {
                if (bllObj != null && initupdateuser == false)
                {
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
                }
                return _updateuser;
            }
            // Assigning UpdateUser does not touch UpdateDate or any other audit field; each has to
            // be set on its own.
            set
            {
                _updateuser = value;
                initupdateuser = true;
            }
        }
        
        
        /// <summary>
        ///The UpdateDate
        ///Maximum length = 0
        ///</summary>
        [PropertyDescription(MaxLength =     0, LogicalFieldType = LogicalFieldType.String, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> UpdateDate 
        {
            get 
            {
                if (bllObj != null && initupdatedate == false)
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
        
        
        /// <summary>
        ///The DeleteUser
        ///Maximum length = 60
        ///</summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.String, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser 
        {
            get 
            {
                if (bllObj != null && initdeleteuser == false)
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
        
        
        /// <summary>
        ///The DeleteDate
        ///Maximum length = 0
        ///</summary>
        [PropertyDescription(MaxLength =     0, LogicalFieldType = LogicalFieldType.String, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> DeleteDate 
        {
            get 
            {
                // This is the last lazily loaded property, with the same null check and flag as
                // the others. A detached model returns null here until a value is set.
                if (bllObj != null && initdeletedate == false)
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
        ///This property overrides the UniqueNumber property defined in the superclass EntityModelBase
        ///</summary>
        public override System.Nullable<int> UniqueNumber
        {
            get
            {
                // Read-only override with no backing field or flag of its own. It delegates to the
                // ImmTbInfoId getter, so reading it on an unloaded model performs that property's
                // one-time load from bllObj.
                return this.ImmTbInfoId;
            }
        }
    }
}

#pragma warning restore 1591
