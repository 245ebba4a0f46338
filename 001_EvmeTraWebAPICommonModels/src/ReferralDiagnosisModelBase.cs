/*
 * Holds a referral diagnosis record for the web API layer as nullable properties that read from
 * the wrapped ReferralDiagnosisBLL on first access and then keep the value locally. A private init
 * flag per property records whether its backing field is loaded. The getter copies the BLL value
 * only while the flag is false and a BLL object exists, and the setter stores its value and sets
 * the flag, so assigned values are never overwritten by a later load. The BLL object is fixed at
 * construction and is only read here. UniqueNumber forwards to ReferralDiagnosisId.
 */
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json.Linq;

namespace EvmeTra.WebAPI.Common.Models
{
    public class ReferralDiagnosisModelBase : EntityModelBase<ReferralDiagnosisBLL>
	{
		#region Fields
		
				/// <summary>
				/// Each backing field stays at null until its first load or set, and its init flag
				/// is what records which of these has happened.
				/// </summary>
				private int? _referraldiagnosisid;
				
				private int? _referraloutboundid;
				
				private int? _diagnosticcodeid;
				
				/// <summary>
				/// Stored as given; nothing here checks the order or uniqueness of sequences among
				/// diagnoses of the same referral.
				/// </summary>
				private int? _sequence;
				
				/// <summary>
				/// Code, Description and ShortDescription are held as text alongside
				/// DiagnosticCodeId. Setting DiagnosticCodeId does not refresh them, because each
				/// property loads and sets independently.
				/// </summary>
				private string _code;
				
				private string _description;
				
				private string _shortdescription;
				
				private string _createuser;
				
				private DateTime? _createdate;
				
				private string _updateuser;
				
				private DateTime? _updatedate;
				
				private string _deleteuser;
				
				private DateTime? _deletedate;
				
		#endregion
		
		#region Constructors

		/// <summary>
		/// Without a BLL object, every getter returns only what its setter stored, or null.
		/// </summary>
		protected ReferralDiagnosisModelBase() {} 

		/// <summary>
		/// Stores the BLL object in bllObj for the lazy getters. A null argument makes them behave
		/// as with the parameterless constructor.
		/// </summary>
		protected ReferralDiagnosisModelBase(ReferralDiagnosisBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
		}
		#endregion
		
	    #region Properties

	    /// <summary>
	    /// Readonly, so the source of every one-time load is fixed for the life of this model.
	    /// </summary>
	    protected readonly ReferralDiagnosisBLL bllObj;


	    [PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Referral Diagnosis ID", Hint = "The unique number of the Referral Diagnosis record.", Required = false, Scale = 0)]	    
		public virtual int? ReferralDiagnosisId
		{
			get
			{
				// The value loads only once. For example, if the first read returns 12 and the BLL
				// id later changes to 15, this getter still returns 12, because the flag stays
				// true.
				if (bllObj != null && !initreferraldiagnosisid) 
				{
					// The flag is set before the BLL read, so if that read throws, later gets
					// return the unloaded null instead of retrying.
					initreferraldiagnosisid = true; 
					_referraldiagnosisid = bllObj.ReferralDiagnosisId; 
				}
			
				return _referraldiagnosisid;
			}
			set
			{
				// Assigning an id here also changes what UniqueNumber reports, but the BLL object
				// keeps its own id.
				_referraldiagnosisid = value;
				initreferraldiagnosisid = true;
			}
		}
			    
	    /// <summary>
	    /// The attribute marks this property Required, but neither accessor enforces that, so null
	    /// can be stored and returned.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Outbound Referral ID", Hint = "The Outbound Referral that the Diagnosis is related to.", Required = true, Scale = 0)]	    
		public virtual int? ReferralOutboundId
		{
			get
			{
				if (bllObj != null && !initreferraloutboundid) 
				{
					initreferraloutboundid = true; 
					_referraloutboundid = bllObj.ReferralOutboundId; 
				}
			
				return _referraloutboundid;
			}
			set
			{
				_referraloutboundid = value;
				initreferraloutboundid = true;
			}
		}
			    
	    /// <summary>
	    /// Only the numeric id is kept; setting it does not check or load the diagnostic code
	    /// record.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Diagnostic Code ID", Hint = "The Diagnosis associated with an Outbound Referral.", Required = true, Scale = 0)]	    
		public virtual int? DiagnosticCodeId
		{
			get
			{
				if (bllObj != null && !initdiagnosticcodeid) 
				{
					initdiagnosticcodeid = true; 
					_diagnosticcodeid = bllObj.DiagnosticCodeId; 
				}
			
				return _diagnosticcodeid;
			}
			set
			{
				_diagnosticcodeid = value;
				initdiagnosticcodeid = true;
			}
		}
			    
	    [PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Sequence", Hint = "The sequence of the Diagnosis associated with an Outbound Referral.", Required = true, Scale = 0)]	    
		public virtual int? Sequence
		{
			get
			{
				if (bllObj != null && !initsequence) 
				{
					initsequence = true; 
					_sequence = bllObj.Sequence; 
				}
			
				return _sequence;
			}
			set
			{
				_sequence = value;
				initsequence = true;
			}
		}
			    
	    /// <summary>
	    /// The attribute's MaxLength of 8 is metadata only; the setter stores a longer string
	    /// unchanged.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 8, LogicalFieldType = default(LogicalFieldType), Label = "Code", Hint = "The Diagnosis or DSM-IV code assigned to an Outbound Referral at the time the Referral was created.", Required = true, Scale = 0)]	    
		public virtual string Code
		{
			get
			{
				if (bllObj != null && !initcode) 
				{
					initcode = true; 
					// Keeps the string the BLL returned on the first read. Later changes on the
					// BLL are not seen unless the value is set again here.
					_code = bllObj.Code; 
				}
			
				return _code;
			}
			set
			{
				_code = value;
				initcode = true;
			}
		}
			    
	    /// <summary>
	    /// Marked Required with a MaxLength of 2000, but the accessors check neither; null or a
	    /// longer string is kept as given.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 2000, LogicalFieldType = default(LogicalFieldType), Label = "Description", Hint = "The Description of the Diagnosis or DSM-IV code assigned to an Outbound Referral at the time the Referral was created.", Required = true, Scale = 0)]	    
		public virtual string Description
		{
			get
			{
				if (bllObj != null && !initdescription) 
				{
					initdescription = true; 
					_description = bllObj.Description; 
				}
			
				return _description;
			}
			set
			{
				_description = value;
				initdescription = true;
			}
		}
			    
	    /// <summary>
	    /// Not required, so null is an expected value. It is loaded and set independently of
	    /// Description.
	    /// </summary>
	    [PropertyDescriptionAttribute(MaxLength = 255, LogicalFieldType = default(LogicalFieldType), Label = "Short Description", Hint = "The Short Description of the Diagnosis or DSM-IV code assigned to an Outbound Referral at the time the Referral was created.", Required = false, Scale = 0)]	    
		public virtual string ShortDescription
		{
			get
			{
				if (bllObj != null && !initshortdescription) 
				{
					initshortdescription = true; 
					_shortdescription = bllObj.ShortDescription; 
				}
			
				return _shortdescription;
			}
			set
			{
				_shortdescription = value;
				initshortdescription = true;
			}
		}
			    
	    /// <summary>
	    /// CreateUser and the audit properties after it follow the same one-time load. Setting them
	    /// changes only this model's copy.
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
	    /// The audit date attributes give MaxLength = 0 and the default LogicalFieldType.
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
				if (bllObj != null && !initdeletedate) 
				{
					initdeletedate = true; 
					_deletedate = bllObj.DeleteDate; 
				}
			
				return _deletedate;
			}
			set
			{
				// Setting marks the property as loaded, so a null assigned here is never replaced
				// by the BLL's delete date.
				_deletedate = value;
				initdeletedate = true;
			}
		}
			
		#endregion
		
		#region Virtual Properties

		/// <summary>
		/// Has no setter and returns ReferralDiagnosisId through its getter, so it triggers the
		/// same one-time load and reflects any id set on the model. With no BLL object and no id
		/// set, it returns null.
		/// </summary>
		public override int? UniqueNumber
        {
            get { return ReferralDiagnosisId; }
        }
		#endregion
		
		#region Private Properties
		
		#region ReferralDiagnosisId (Property)
		/// <summary>
		/// Indicates whether or not the _referraldiagnosisid member variable has been initialized.
		/// </summary>
		private bool initreferraldiagnosisid;
		#endregion
				
		#region ReferralOutboundId (Property)
		/// <summary>
		/// Indicates whether or not the _referraloutboundid member variable has been initialized.
		/// </summary>
		private bool initreferraloutboundid;
		#endregion
				
		#region DiagnosticCodeId (Property)
		/// <summary>
		/// Indicates whether or not the _diagnosticcodeid member variable has been initialized.
		/// </summary>
		private bool initdiagnosticcodeid;
		#endregion
				
		#region Sequence (Property)
		/// <summary>
		/// Indicates whether or not the _sequence member variable has been initialized.
		/// </summary>
		private bool initsequence;
		#endregion
				
		#region Code (Property)
		/// <summary>
		/// Indicates whether or not the _code member variable has been initialized.
		/// </summary>
		private bool initcode;
		#endregion
				
		#region Description (Property)
		/// <summary>
		/// Indicates whether or not the _description member variable has been initialized.
		/// </summary>
		private bool initdescription;
		#endregion
				
		#region ShortDescription (Property)
		/// <summary>
		/// Indicates whether or not the _shortdescription member variable has been initialized.
		/// </summary>
		private bool initshortdescription;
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
