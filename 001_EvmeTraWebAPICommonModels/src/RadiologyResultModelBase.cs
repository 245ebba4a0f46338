/*
 * Holds a radiology result record for the web API layer as a set of nullable properties. Each
 * property reads its value from the wrapped RadiologyResultBLL on first access and then keeps it
 * locally. Each property pairs a backing field with a private init flag. The getter copies the BLL
 * value only while that flag is false and a BLL object is present. The setter stores its value and
 * sets the flag, so a value assigned before the first read takes precedence over the BLL's, and
 * this class never writes anything back to the BLL object.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json.Linq;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Every property is virtual, so a derived model can override it; an override that does not
    /// call the base getter also skips the one-time load from bllObj.
    /// </summary>
    public class RadiologyResultModelBase : EntityModelBase<RadiologyResultBLL>
	{
		#region Fields
		
				/// <summary>
				/// These fields cache one value per property. A null here can mean the BLL value
				/// was null or that nothing has been loaded yet, and only the matching init flag
				/// tells the two apart.
				/// </summary>
				private bool? _publishedtoportal;
				
				private int? _radiologyresultid;
				
				private int? _radiologyid;
				
				private string _ordernote;
				
				private string _radresultstatus;
				
				private DateTime? _resultdate;
				
				/// <summary>
				/// Holds the array reference exactly as the BLL getter or the setter supplied it;
				/// this class makes no copy of it.
				/// </summary>
				private byte[] _otherdata;
				
				/// <summary>
				/// Kept apart from _otherdata with its own flag, so setting or loading one never
				/// changes the other, and nothing here checks that they agree.
				/// </summary>
				private LabResultOtherDataType? _otherdatatype;
				
				private int? _interfacetaskid;
				
				private string _donotpublishreason;
				
				private string _createuser;
				
				private DateTime? _createdate;
				
				private string _updateuser;
				
				private DateTime? _updatedate;
				
				private string _deleteuser;
				
				private DateTime? _deletedate;
				
		#endregion
		
		#region Constructors

		/// <summary>
		/// Without a BLL object, bllObj stays null, so every getter skips the load and returns only
		/// what a setter stored, or null if nothing was set.
		/// </summary>
		protected RadiologyResultModelBase() {} 

		/// <summary>
		/// Keeps the same BLL object in bllObj for the lazy getters below. If null is passed, the
		/// properties in this class behave as with the parameterless constructor.
		/// </summary>
		protected RadiologyResultModelBase(RadiologyResultBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
		}
		#endregion
		
	    #region Properties

	    /// <summary>
	    /// Readonly, so the source of every lazy load is fixed at construction and cannot be
	    /// swapped for another record afterwards.
	    /// </summary>
	    protected readonly RadiologyResultBLL bllObj;


	    /// <summary>
	    /// Nullable and not required, so null here means no value was given, which is distinct from
	    /// false.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Published To Portal", Hint = "When true, the Radiology Results are visible on the Patient Portal.", Required = false, Scale = 0)]	    
		public virtual bool? PublishedToPortal
		{
			get
			{
				// The value loads only once: after the first read, later changes to
				// bllObj.PublishedToPortal are not seen, because the flag stays true for the life
				// of this model. For example, if the first read returns null and the BLL value
				// later becomes true, this getter still returns null.
				if (bllObj != null && !initpublishedtoportal) 
				{
					// The flag is set before the BLL read, so if that read throws, the next get
					// returns the unloaded field (null) instead of trying again.
					initpublishedtoportal = true; 
					_publishedtoportal = bllObj.PublishedToPortal; 
				}
			
				return _publishedtoportal;
			}
			set
			{
				// Setting marks the property as loaded, so a value assigned before any get, even
				// null, is never replaced by the BLL value. For example, if the BLL holds true and
				// the model is set to false, get returns false, and bllObj itself still holds
				// true.
				_publishedtoportal = value;
				initpublishedtoportal = true;
			}
		}
			    
	    [PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Radiology Results ID", Hint = "The unique number of the Radiology Result record.", Required = false, Scale = 0)]	    
		public virtual int? RadiologyResultId
		{
			// This getter also backs UniqueNumber, so the first read through either property
			// performs the single load from bllObj.
			get
			{
				if (bllObj != null && !initradiologyresultid) 
				{
					initradiologyresultid = true; 
					_radiologyresultid = bllObj.RadiologyResultId; 
				}
			
				return _radiologyresultid;
			}
			set
			{
				// Assigning an id here also changes what UniqueNumber reports, while the BLL
				// object keeps its own id.
				_radiologyresultid = value;
				initradiologyresultid = true;
			}
		}
			    
	    /// <summary>
	    /// The attribute marks this property Required, but neither accessor enforces that: null can
	    /// be stored and returned.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Radiology Order", Hint = "The unique number of the Radiology Order that the results are associated with.", Required = true, Scale = 0)]	    
		public virtual int? RadiologyId
		{
			get
			{
				// Same load-once rule as the other properties; each flag is independent, so
				// reading RadiologyId does not load any other field.
				if (bllObj != null && !initradiologyid) 
				{
					initradiologyid = true; 
					_radiologyid = bllObj.RadiologyId; 
				}
			
				return _radiologyid;
			}
			set
			{
				_radiologyid = value;
				initradiologyid = true;
			}
		}
			    
	    /// <summary>
	    /// The property name and the attribute's Label differ, so code that shows the Label
	    /// presents this value as Results.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Results", Hint = "The Radiology Results report.", Required = false, Scale = 0)]	    
		public virtual string OrderNote
		{
			get
			{
				if (bllObj != null && !initordernote) 
				{
					initordernote = true; 
					// Keeps the string reference returned by the BLL; an empty string and null
					// stay distinct here because no conversion is applied.
					_ordernote = bllObj.OrderNote; 
				}
			
				return _ordernote;
			}
			set
			{
				_ordernote = value;
				initordernote = true;
			}
		}
			    
	    /// <summary>
	    /// The allowed status values are not checked here; any string, of any length, is stored as
	    /// given.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 20, LogicalFieldType = default(LogicalFieldType), Label = "Result Status", Hint = "The Radiology Result Status for a set of Radiology Results e.g. Preliminary, Final, Corrected etc.", Required = false, Scale = 0)]	    
		public virtual string RadResultStatus
		{
			get
			{
				if (bllObj != null && !initradresultstatus) 
				{
					initradresultstatus = true; 
					_radresultstatus = bllObj.RadResultStatus; 
				}
			
				return _radresultstatus;
			}
			set
			{
				_radresultstatus = value;
				initradresultstatus = true;
			}
		}
			    
	    /// <summary>
	    /// The attribute gives this date a DateTimeWithoutTimezone field type, while the audit
	    /// dates below use the default. The accessors store the DateTime as given, without changing
	    /// its Kind or value.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTimeWithoutTimezone, Label = "Result Date", Hint = "The date of the Radiology Results.", Required = true, Scale = 0)]	    
		public virtual DateTime? ResultDate
		{
			get
			{
				if (bllObj != null && !initresultdate) 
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
			    
	    [PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Other Data", Hint = "Additional Data related to the Radiology Results.", Required = false, Scale = 0)]	    
		public virtual byte[] OtherData
		{
			get
			{
				// Loads the array reference on the first read only. If the BLL later returns a
				// different array, this model keeps the first one until the setter replaces it.
				if (bllObj != null && !initotherdata) 
				{
					initotherdata = true; 
					_otherdata = bllObj.OtherData; 
				}
			
				return _otherdata;
			}
			set
			{
				// Assigning null clears the data for this model and blocks any later load from the
				// BLL.
				_otherdata = value;
				initotherdata = true;
			}
		}
			    
	    [PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Other Data Type", Hint = "The format of the additional data related to Radiology Results.", Required = false, Scale = 0)]	    
		public virtual LabResultOtherDataType? OtherDataType
		{
			get
			{
				if (bllObj != null && !initotherdatatype) 
				{
					initotherdatatype = true; 
					// The enum value is copied as read; an undefined numeric enum value would pass
					// through unchanged, since nothing here validates it.
					_otherdatatype = bllObj.OtherDataType; 
				}
			
				return _otherdatatype;
			}
			set
			{
				_otherdatatype = value;
				initotherdatatype = true;
			}
		}
			    
	    [PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Interface Task ID", Hint = "The unique number of the Interface Task record associated with the Radiology Results.", Required = false, Scale = 0)]	    
		public virtual int? InterfaceTaskId
		{
			get
			{
				if (bllObj != null && !initinterfacetaskid) 
				{
					initinterfacetaskid = true; 
					_interfacetaskid = bllObj.InterfaceTaskId; 
				}
			
				return _interfacetaskid;
			}
			set
			{
				// The setter does not check that the id refers to an existing record; it only
				// stores the value and sets the flag.
				_interfacetaskid = value;
				initinterfacetaskid = true;
			}
		}
			    
	    [PropertyDescriptionAttribute(MaxLength = 250, LogicalFieldType = default(LogicalFieldType), Label = "Do Not Publish Reason", Hint = "The reason that a Radiology Result is not published to the Portal.", Required = false, Scale = 0)]	    
		public virtual string DoNotPublishReason
		{
			get
			{
				if (bllObj != null && !initdonotpublishreason) 
				{
					initdonotpublishreason = true; 
					_donotpublishreason = bllObj.DoNotPublishReason; 
				}
			
				return _donotpublishreason;
			}
			set
			{
				_donotpublishreason = value;
				// No rule here ties this value to PublishedToPortal; each is loaded and set on its
				// own.
				initdonotpublishreason = true;
			}
		}
			    
	    /// <summary>
	    /// CreateUser and the other audit properties after it follow the same one-time load.
	    /// Setting them changes only this model's value, not the BLL object's.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Create User", Hint = "", Required = false, Scale = 0)]	    
		public virtual string CreateUser
		{
			get
			{
				if (bllObj != null && !initcreateuser) 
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
	    /// The audit date attributes give MaxLength = 0 and a default LogicalFieldType, unlike
	    /// ResultDate.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Create Date", Hint = "", Required = false, Scale = 0)]	    
		public virtual DateTime? CreateDate
		{
			get
			{
				if (bllObj != null && !initcreatedate) 
				{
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
			    
	    [PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Update User", Hint = "", Required = false, Scale = 0)]	    
		public virtual string UpdateUser
		{
			get
			{
				if (bllObj != null && !initupdateuser) 
				{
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
			    
	    [PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Update Date", Hint = "", Required = false, Scale = 0)]	    
		public virtual DateTime? UpdateDate
		{
			get
			{
				if (bllObj != null && !initupdatedate) 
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
			    
	    [PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Delete User", Hint = "", Required = false, Scale = 0)]	    
		public virtual string DeleteUser
		{
			get
			{
				if (bllObj != null && !initdeleteuser) 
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
			    
	    [PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Delete Date", Hint = "", Required = false, Scale = 0)]	    
		public virtual DateTime? DeleteDate
		{
			get
			{
				// As with every other getter here, a model built without a BLL object returns null
				// until a value is set.
				if (bllObj != null && !initdeletedate) 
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
			
		#endregion
		
		#region Virtual Properties

		/// <summary>
		/// Has no setter and returns RadiologyResultId through its getter, so it triggers the same
		/// one-time load and reflects any value set on RadiologyResultId. With no BLL object and no
		/// id set, it returns null.
		/// </summary>
		public override int? UniqueNumber
        {
            get { return RadiologyResultId; }
        }
		#endregion
		
		#region Private Properties
		
		#region PublishedToPortal (Property)
		/// <summary>
		/// Indicates whether or not the _publishedtoportal member variable has been initialized.
		/// </summary>
		private bool initpublishedtoportal;
		#endregion
				
		#region RadiologyResultId (Property)
		/// <summary>
		/// Indicates whether or not the _radiologyresultid member variable has been initialized.
		/// </summary>
		private bool initradiologyresultid;
		#endregion
				
		#region RadiologyId (Property)
		/// <summary>
		/// Indicates whether or not the _radiologyid member variable has been initialized.
		/// </summary>
		private bool initradiologyid;
		#endregion
				
		#region OrderNote (Property)
		/// <summary>
		/// Indicates whether or not the _ordernote member variable has been initialized.
		/// </summary>
		private bool initordernote;
		#endregion
				
		#region RadResultStatus (Property)
		/// <summary>
		/// Indicates whether or not the _radresultstatus member variable has been initialized.
		/// </summary>
		private bool initradresultstatus;
		#endregion
				
		#region ResultDate (Property)
		/// <summary>
		/// Indicates whether or not the _resultdate member variable has been initialized.
		/// </summary>
		private bool initresultdate;
		#endregion
				
		#region OtherData (Property)
		/// <summary>
		/// Indicates whether or not the _otherdata member variable has been initialized.
		/// </summary>
		private bool initotherdata;
		#endregion
				
		#region OtherDataType (Property)
		/// <summary>
		/// Indicates whether or not the _otherdatatype member variable has been initialized.
		/// </summary>
		private bool initotherdatatype;
		#endregion
				
		#region InterfaceTaskId (Property)
		/// <summary>
		/// Indicates whether or not the _interfacetaskid member variable has been initialized.
		/// </summary>
		private bool initinterfacetaskid;
		#endregion
				
		#region DoNotPublishReason (Property)
		/// <summary>
		/// Indicates whether or not the _donotpublishreason member variable has been initialized.
		/// </summary>
		private bool initdonotpublishreason;
		#endregion
				
		#region CreateUser (Property)
		/// <summary>
		/// Indicates whether or not the _createuser member variable has been initialized.
		/// </summary>
		private bool initcreateuser;
		#endregion
				
		#region CreateDate (Property)
		/// <summary>
		/// Indicates whether or not the _createdate member variable has been initialized.
		/// </summary>
		private bool initcreatedate;
		#endregion
				
		#region UpdateUser (Property)
		/// <summary>
		/// Indicates whether or not the _updateuser member variable has been initialized.
		/// </summary>
		private bool initupdateuser;
		#endregion
				
		#region UpdateDate (Property)
		/// <summary>
		/// Indicates whether or not the _updatedate member variable has been initialized.
		/// </summary>
		private bool initupdatedate;
		#endregion
				
		#region DeleteUser (Property)
		/// <summary>
		/// Indicates whether or not the _deleteuser member variable has been initialized.
		/// </summary>
		private bool initdeleteuser;
		#endregion
				
		#region DeleteDate (Property)
		/// <summary>
		/// Indicates whether or not the _deletedate member variable has been initialized.
		/// </summary>
		private bool initdeletedate;
		#endregion
				
		#endregion
	}
}
